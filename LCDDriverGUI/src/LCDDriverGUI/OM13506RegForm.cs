using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using LCD;


namespace LCDDriverGUI
{
	/// <summary>
	/// Register map of the PCF8553: every change is written to the driver at once.
	/// </summary>
	public partial class OM13506RegForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// While this is true the control handlers write nothing, so values read from the driver
		/// are not written straight back.
		/// </summary>
		bool Updating = false;
		MainForm _MainForm;
		// The control registers as the window shows them.
		byte DeviceCtrl;
		byte DisplayCtrl;
		// Field values in the order of the combo box items.
		static readonly byte[] FrameFrequencies = { PC8553.DisplayCtrl0.FF.F32Hz, PC8553.DisplayCtrl0.FF.F64Hz, PC8553.DisplayCtrl0.FF.F96Hz, PC8553.DisplayCtrl0.FF.F128Hz };
		static readonly byte[] Muxes = { PC8553.DisplayCtrl1.Mux.M14, PC8553.DisplayCtrl1.Mux.M13, PC8553.DisplayCtrl1.Mux.M12, PC8553.DisplayCtrl1.Mux.Static };
		static readonly byte[] Biases = { PC8553.DisplayCtrl1.BiasMode.B13, PC8553.DisplayCtrl1.BiasMode.B12 };
		// The slave address byte as OM13506 sends it: 0x38 shifted left, write bit clear.
		const byte SlaveAddress = 0x38 * 2;

		public OM13506RegForm(MainForm MainForm)
		{
			InitializeComponent();
			_MainForm = MainForm;
			ShowRegisters();
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// fill the form with a vertical gradient brush //
			Brush br;
			br=new LinearGradientBrush(this.ClientRectangle, Color.White, Color.LightBlue , 90.0f);
			e.Graphics.FillRectangle(br, this.ClientRectangle);
			br.Dispose();
		}

		/// <summary>
		/// Closing is cancelled and the form is only hidden, so the same instance can be shown again.
		/// </summary>
		private void OM13506RegForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.Visible=false;
			e.Cancel=true;
		}

		/// <summary>
		/// Clears the field Mask and ORs in Value, so a two-bit field never keeps bits of the old one.
		/// </summary>
		static byte SetField(byte Register, byte Mask, byte Value)
		{
			return (byte)((Register & ~Mask) | Value);
		}

		private void DeviceCtrl_Changed(object sender, EventArgs e)
		{
			if (Updating==false)
			{
				DeviceCtrl = SetField(DeviceCtrl, PC8553.DisplayCtrl0.ClockOutput.Enabled, checkBoxClockOutput.Checked ? PC8553.DisplayCtrl0.ClockOutput.Enabled : PC8553.DisplayCtrl0.ClockOutput.Disabled);
				DeviceCtrl = SetField(DeviceCtrl, PC8553.DisplayCtrl0.FF.Mask, FrameFrequencies[comboBoxFrameFrequency.SelectedIndex]);
				// Active low: bit 1 set disables the internal oscillator.
				DeviceCtrl = SetField(DeviceCtrl, PC8553.DisplayCtrl0.InternalOsc.Disabled, checkBoxInternalOsc.Checked ? PC8553.DisplayCtrl0.InternalOsc.Enabled : PC8553.DisplayCtrl0.InternalOsc.Disabled);
				Write(PC8553.DisplayCtrl0.Address, DeviceCtrl);
			}
		}

		private void DisplayCtrl_Changed(object sender, EventArgs e)
		{
			if (Updating==false)
			{
				DisplayCtrl = SetField(DisplayCtrl, PC8553.DisplayCtrl1.Display.Enabled, checkBoxDisplay.Checked ? PC8553.DisplayCtrl1.Display.Enabled : PC8553.DisplayCtrl1.Display.Disabled);
				DisplayCtrl = SetField(DisplayCtrl, PC8553.DisplayCtrl1.Boost.Enabled, checkBoxBoost.Checked ? PC8553.DisplayCtrl1.Boost.Enabled : PC8553.DisplayCtrl1.Boost.Disabled);
				DisplayCtrl = SetField(DisplayCtrl, PC8553.DisplayCtrl1.Mux.Mask, Muxes[comboBoxMux.SelectedIndex]);
				DisplayCtrl = SetField(DisplayCtrl, PC8553.DisplayCtrl1.BiasMode.B12, Biases[comboBoxBias.SelectedIndex]);
				Write(PC8553.DisplayCtrl1.Address, DisplayCtrl);
			}
		}

		private void Write(byte Address, byte Value)
		{
			if (_MainForm.OM13506Board.IsOpen())
				_MainForm.OM13506Board.I2CWrite(new byte[] { Address, Value });
			ShowValues();
		}

		private void buttonSoftReset_Click(object sender, EventArgs e)
		{
			if (_MainForm.OM13506Board.IsOpen())
			{
				_MainForm.OM13506Board.I2CWrite(new byte[] { PC8553.SoftReset.Address, PC8553.SoftReset.ON });
				UpdateRegisters();
			}
		}

		private byte[] ReadRegisters(byte Address, byte Count)
		{
			byte[] Registers = new byte[Count];

			_MainForm.OM13506Board.I2CWrite(new byte[] { Address });
			_MainForm.OM13506Board.I2CRead(ref Registers, Count);
			return Registers;
		}

		/// <summary>
		/// Reads both control registers from the driver into the controls; does nothing while the
		/// board is not open.
		/// </summary>
		public void UpdateRegisters()
		{
			if (_MainForm.OM13506Board.IsOpen())
			{
				byte[] Registers = ReadRegisters(PC8553.DisplayCtrl0.Address, 2);
				DeviceCtrl = Registers[0];
				DisplayCtrl = Registers[1];
				ShowRegisters();
			}
		}

		public void regDeviceCtrlRefresh()
		{
			if (_MainForm.OM13506Board.IsOpen())
			{
				DeviceCtrl = ReadRegisters(PC8553.DisplayCtrl0.Address, 1)[0];
				ShowRegisters();
			}
		}

		private void ShowRegisters()
		{
			Updating = true;
			checkBoxClockOutput.Checked = (DeviceCtrl & PC8553.DisplayCtrl0.ClockOutput.Enabled) != 0;
			comboBoxFrameFrequency.SelectedIndex = Array.IndexOf(FrameFrequencies, (byte)(DeviceCtrl & PC8553.DisplayCtrl0.FF.Mask));
			checkBoxInternalOsc.Checked = (DeviceCtrl & PC8553.DisplayCtrl0.InternalOsc.Disabled) == 0;
			checkBoxDisplay.Checked = (DisplayCtrl & PC8553.DisplayCtrl1.Display.Enabled) != 0;
			checkBoxBoost.Checked = (DisplayCtrl & PC8553.DisplayCtrl1.Boost.Enabled) != 0;
			comboBoxMux.SelectedIndex = Array.IndexOf(Muxes, (byte)(DisplayCtrl & PC8553.DisplayCtrl1.Mux.Mask));
			comboBoxBias.SelectedIndex = Array.IndexOf(Biases, (byte)(DisplayCtrl & PC8553.DisplayCtrl1.BiasMode.B12));
			ShowValues();
			Updating = false;
		}

		private void ShowValues()
		{
			labelDeviceCtrlValue.Text = String.Format("0x{0:X2}", DeviceCtrl);
			labelDisplayCtrlValue.Text = String.Format("0x{0:X2}", DisplayCtrl);
		}

		static string OnOff(bool Status)
		{
			return Status ? "on" : "off";
		}

		/// <summary>
		/// C source that initialises a PCF8553 to what the window shows.
		/// </summary>
		public string Summary()
		{
			return String.Format(
				"/* PCF8553 initialisation: write each {{ register address, value }} pair to the slave address. */\r\n" +
				"const unsigned char PCF8553_SlaveAddress = 0x{0:X2};\r\n" +
				"const unsigned char PCF8553_Init[][2] =\r\n" +
				"{{\r\n" +
				"\t{{ 0x{1:X2}, 0x{2:X2} }},\t/* Device control: clock output {3}, frame frequency {4}, internal oscillator {5} */\r\n" +
				"\t{{ 0x{6:X2}, 0x{7:X2} }},\t/* Display control: display {8}, boost {9}, mux {10}, bias {11} */\r\n" +
				"}};\r\n",
				SlaveAddress,
				PC8553.DisplayCtrl0.Address, DeviceCtrl, OnOff(checkBoxClockOutput.Checked), comboBoxFrameFrequency.Text, OnOff(checkBoxInternalOsc.Checked),
				PC8553.DisplayCtrl1.Address, DisplayCtrl, OnOff(checkBoxDisplay.Checked), OnOff(checkBoxBoost.Checked), comboBoxMux.Text, comboBoxBias.Text);
		}
	}
}
