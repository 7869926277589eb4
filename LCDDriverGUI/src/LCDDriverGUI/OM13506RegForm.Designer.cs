namespace LCDDriverGUI
{
	partial class OM13506RegForm
	{
		private System.Windows.Forms.GroupBox groupBoxSoftReset;
		private System.Windows.Forms.Button buttonSoftReset;
		private System.Windows.Forms.Label labelSoftResetValue;
		private System.Windows.Forms.GroupBox groupBoxDeviceCtrl;
		private System.Windows.Forms.CheckBox checkBoxClockOutput;
		private System.Windows.Forms.Label labelFrameFrequency;
		private System.Windows.Forms.ComboBox comboBoxFrameFrequency;
		private System.Windows.Forms.CheckBox checkBoxInternalOsc;
		private System.Windows.Forms.Label labelDeviceCtrlValue;
		private System.Windows.Forms.GroupBox groupBoxDisplayCtrl;
		private System.Windows.Forms.CheckBox checkBoxDisplay;
		private System.Windows.Forms.CheckBox checkBoxBoost;
		private System.Windows.Forms.Label labelMux;
		private System.Windows.Forms.ComboBox comboBoxMux;
		private System.Windows.Forms.Label labelBias;
		private System.Windows.Forms.ComboBox comboBoxBias;
		private System.Windows.Forms.Label labelDisplayCtrlValue;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OM13506RegForm));
			this.groupBoxSoftReset = new System.Windows.Forms.GroupBox();
			this.buttonSoftReset = new System.Windows.Forms.Button();
			this.labelSoftResetValue = new System.Windows.Forms.Label();
			this.groupBoxDeviceCtrl = new System.Windows.Forms.GroupBox();
			this.checkBoxClockOutput = new System.Windows.Forms.CheckBox();
			this.labelFrameFrequency = new System.Windows.Forms.Label();
			this.comboBoxFrameFrequency = new System.Windows.Forms.ComboBox();
			this.checkBoxInternalOsc = new System.Windows.Forms.CheckBox();
			this.labelDeviceCtrlValue = new System.Windows.Forms.Label();
			this.groupBoxDisplayCtrl = new System.Windows.Forms.GroupBox();
			this.checkBoxDisplay = new System.Windows.Forms.CheckBox();
			this.checkBoxBoost = new System.Windows.Forms.CheckBox();
			this.labelMux = new System.Windows.Forms.Label();
			this.comboBoxMux = new System.Windows.Forms.ComboBox();
			this.labelBias = new System.Windows.Forms.Label();
			this.comboBoxBias = new System.Windows.Forms.ComboBox();
			this.labelDisplayCtrlValue = new System.Windows.Forms.Label();
			this.groupBoxSoftReset.SuspendLayout();
			this.groupBoxDeviceCtrl.SuspendLayout();
			this.groupBoxDisplayCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSoftReset
			// 
			this.groupBoxSoftReset.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxSoftReset.Controls.Add(this.buttonSoftReset);
			this.groupBoxSoftReset.Controls.Add(this.labelSoftResetValue);
			this.groupBoxSoftReset.Location = new System.Drawing.Point(12, 12);
			this.groupBoxSoftReset.Name = "groupBoxSoftReset";
			this.groupBoxSoftReset.Size = new System.Drawing.Size(336, 56);
			this.groupBoxSoftReset.Text = "Soft reset - address 0x00";
			this.groupBoxSoftReset.TabStop = false;
			// 
			// buttonSoftReset
			// 
			this.buttonSoftReset.UseVisualStyleBackColor = true;
			this.buttonSoftReset.Location = new System.Drawing.Point(10, 22);
			this.buttonSoftReset.Name = "buttonSoftReset";
			this.buttonSoftReset.Size = new System.Drawing.Size(100, 25);
			this.buttonSoftReset.Text = "Soft reset";
			this.buttonSoftReset.Click += new System.EventHandler(this.buttonSoftReset_Click);
			// 
			// labelSoftResetValue
			// 
			this.labelSoftResetValue.Location = new System.Drawing.Point(270, 27);
			this.labelSoftResetValue.Name = "labelSoftResetValue";
			this.labelSoftResetValue.Size = new System.Drawing.Size(50, 17);
			this.labelSoftResetValue.Text = "0x00";
			// 
			// groupBoxDeviceCtrl
			// 
			this.groupBoxDeviceCtrl.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDeviceCtrl.Controls.Add(this.checkBoxClockOutput);
			this.groupBoxDeviceCtrl.Controls.Add(this.labelFrameFrequency);
			this.groupBoxDeviceCtrl.Controls.Add(this.comboBoxFrameFrequency);
			this.groupBoxDeviceCtrl.Controls.Add(this.checkBoxInternalOsc);
			this.groupBoxDeviceCtrl.Controls.Add(this.labelDeviceCtrlValue);
			this.groupBoxDeviceCtrl.Location = new System.Drawing.Point(12, 76);
			this.groupBoxDeviceCtrl.Name = "groupBoxDeviceCtrl";
			this.groupBoxDeviceCtrl.Size = new System.Drawing.Size(336, 110);
			this.groupBoxDeviceCtrl.Text = "Device control - address 0x01";
			this.groupBoxDeviceCtrl.TabStop = false;
			// 
			// checkBoxClockOutput
			// 
			this.checkBoxClockOutput.Location = new System.Drawing.Point(10, 22);
			this.checkBoxClockOutput.Name = "checkBoxClockOutput";
			this.checkBoxClockOutput.Size = new System.Drawing.Size(180, 21);
			this.checkBoxClockOutput.Text = "Clock output";
			this.checkBoxClockOutput.CheckedChanged += new System.EventHandler(this.DeviceCtrl_Changed);
			// 
			// labelFrameFrequency
			// 
			this.labelFrameFrequency.Location = new System.Drawing.Point(10, 51);
			this.labelFrameFrequency.Name = "labelFrameFrequency";
			this.labelFrameFrequency.Size = new System.Drawing.Size(115, 17);
			this.labelFrameFrequency.Text = "Frame frequency";
			// 
			// comboBoxFrameFrequency
			// 
			this.comboBoxFrameFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFrameFrequency.Items.AddRange(new object[] { "32 Hz", "64 Hz", "96 Hz", "128 Hz" });
			this.comboBoxFrameFrequency.Location = new System.Drawing.Point(130, 48);
			this.comboBoxFrameFrequency.Name = "comboBoxFrameFrequency";
			this.comboBoxFrameFrequency.Size = new System.Drawing.Size(100, 24);
			this.comboBoxFrameFrequency.SelectedIndexChanged += new System.EventHandler(this.DeviceCtrl_Changed);
			// 
			// checkBoxInternalOsc
			// 
			this.checkBoxInternalOsc.Location = new System.Drawing.Point(10, 78);
			this.checkBoxInternalOsc.Name = "checkBoxInternalOsc";
			this.checkBoxInternalOsc.Size = new System.Drawing.Size(180, 21);
			this.checkBoxInternalOsc.Text = "Internal oscillator";
			this.checkBoxInternalOsc.CheckedChanged += new System.EventHandler(this.DeviceCtrl_Changed);
			// 
			// labelDeviceCtrlValue
			// 
			this.labelDeviceCtrlValue.Location = new System.Drawing.Point(270, 22);
			this.labelDeviceCtrlValue.Name = "labelDeviceCtrlValue";
			this.labelDeviceCtrlValue.Size = new System.Drawing.Size(50, 17);
			this.labelDeviceCtrlValue.Text = "0x00";
			// 
			// groupBoxDisplayCtrl
			// 
			this.groupBoxDisplayCtrl.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDisplayCtrl.Controls.Add(this.checkBoxDisplay);
			this.groupBoxDisplayCtrl.Controls.Add(this.checkBoxBoost);
			this.groupBoxDisplayCtrl.Controls.Add(this.labelMux);
			this.groupBoxDisplayCtrl.Controls.Add(this.comboBoxMux);
			this.groupBoxDisplayCtrl.Controls.Add(this.labelBias);
			this.groupBoxDisplayCtrl.Controls.Add(this.comboBoxBias);
			this.groupBoxDisplayCtrl.Controls.Add(this.labelDisplayCtrlValue);
			this.groupBoxDisplayCtrl.Location = new System.Drawing.Point(12, 194);
			this.groupBoxDisplayCtrl.Name = "groupBoxDisplayCtrl";
			this.groupBoxDisplayCtrl.Size = new System.Drawing.Size(336, 136);
			this.groupBoxDisplayCtrl.Text = "Display control - address 0x02";
			this.groupBoxDisplayCtrl.TabStop = false;
			// 
			// checkBoxDisplay
			// 
			this.checkBoxDisplay.Location = new System.Drawing.Point(10, 22);
			this.checkBoxDisplay.Name = "checkBoxDisplay";
			this.checkBoxDisplay.Size = new System.Drawing.Size(180, 21);
			this.checkBoxDisplay.Text = "Display";
			this.checkBoxDisplay.CheckedChanged += new System.EventHandler(this.DisplayCtrl_Changed);
			// 
			// checkBoxBoost
			// 
			this.checkBoxBoost.Location = new System.Drawing.Point(10, 48);
			this.checkBoxBoost.Name = "checkBoxBoost";
			this.checkBoxBoost.Size = new System.Drawing.Size(180, 21);
			this.checkBoxBoost.Text = "Boost";
			this.checkBoxBoost.CheckedChanged += new System.EventHandler(this.DisplayCtrl_Changed);
			// 
			// labelMux
			// 
			this.labelMux.Location = new System.Drawing.Point(10, 78);
			this.labelMux.Name = "labelMux";
			this.labelMux.Size = new System.Drawing.Size(115, 17);
			this.labelMux.Text = "Mux";
			// 
			// comboBoxMux
			// 
			this.comboBoxMux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMux.Items.AddRange(new object[] { "1:4", "1:3", "1:2", "Static" });
			this.comboBoxMux.Location = new System.Drawing.Point(130, 75);
			this.comboBoxMux.Name = "comboBoxMux";
			this.comboBoxMux.Size = new System.Drawing.Size(100, 24);
			this.comboBoxMux.SelectedIndexChanged += new System.EventHandler(this.DisplayCtrl_Changed);
			// 
			// labelBias
			// 
			this.labelBias.Location = new System.Drawing.Point(10, 105);
			this.labelBias.Name = "labelBias";
			this.labelBias.Size = new System.Drawing.Size(115, 17);
			this.labelBias.Text = "Bias";
			// 
			// comboBoxBias
			// 
			this.comboBoxBias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBias.Items.AddRange(new object[] { "1/3", "1/2" });
			this.comboBoxBias.Location = new System.Drawing.Point(130, 102);
			this.comboBoxBias.Name = "comboBoxBias";
			this.comboBoxBias.Size = new System.Drawing.Size(100, 24);
			this.comboBoxBias.SelectedIndexChanged += new System.EventHandler(this.DisplayCtrl_Changed);
			// 
			// labelDisplayCtrlValue
			// 
			this.labelDisplayCtrlValue.Location = new System.Drawing.Point(270, 22);
			this.labelDisplayCtrlValue.Name = "labelDisplayCtrlValue";
			this.labelDisplayCtrlValue.Size = new System.Drawing.Size(50, 17);
			this.labelDisplayCtrlValue.Text = "0x00";
			// 
			// OM13506RegForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 342);
			this.Controls.Add(this.groupBoxSoftReset);
			this.Controls.Add(this.groupBoxDeviceCtrl);
			this.Controls.Add(this.groupBoxDisplayCtrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OM13506RegForm";
			this.Text = "PCF8553 Register Map";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OM13506RegForm_FormClosing);
			this.groupBoxSoftReset.ResumeLayout(false);
			this.groupBoxSoftReset.PerformLayout();
			this.groupBoxDeviceCtrl.ResumeLayout(false);
			this.groupBoxDeviceCtrl.PerformLayout();
			this.groupBoxDisplayCtrl.ResumeLayout(false);
			this.groupBoxDisplayCtrl.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
