/*
 * Lets the user switch a board's supplies and set its backlight color through the board object
 * held by MainForm, and copies the board's state back into the controls. Each slider or switch
 * handler writes its new value to the board only when the board is open and no refresh is under
 * way. Update reads the three duties and three switch states into the controls, raising the shared
 * Updating flag so those assignments are not written back. Closing only hides the form.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;


namespace LCDDriverGUI
{
	public partial class OM13506DBControlForm : System.Windows.Forms.Form
	{
	    /// <summary>
	    /// True only while Update copies board state into the controls; every handler skips writing
	    /// to the board while it is set.
	    /// </summary>
	    bool Updating = false;
		MainForm _MainForm;
		public OM13506DBControlForm(MainForm MainForm)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			_MainForm = MainForm;
			this.Updating = false;
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// fill the form with a vertical gradient brush //
			Brush br;
			// An angle of 90 runs the gradient top to bottom, white to light blue.
			br=new LinearGradientBrush(this.ClientRectangle, Color.White, Color.LightBlue , 90.0f);
			e.Graphics.FillRectangle(br, this.ClientRectangle);
			br.Dispose();
		}

		/// <summary>
		/// Sends the 0–100 slider value as a byte duty; Convert.ToByte rounds to nearest with ties
		/// to even, so 42.5 becomes 42.
		/// </summary>
		private void slide3_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{	 
			if (Updating==false)
				if (_MainForm.OM13506Board.IsOpen())
					_MainForm.OM13506Board.SetLCDBackLightBlueDuty(Convert.ToByte(slideBlue.Value));
		}

		private void slide2_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{	 
			if (Updating==false)
				if (_MainForm.OM13506Board.IsOpen())
					_MainForm.OM13506Board.SetLCDBackLightGreenDuty(Convert.ToByte(slideGreen.Value));
		}

		private void slide1_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{	 
			if (Updating==false)
				if (_MainForm.OM13506Board.IsOpen())
					_MainForm.OM13506Board.SetLCDBackLightRedDuty(Convert.ToByte(slideRed.Value));
		}

		/// <summary>
		/// Cancelling and hiding keeps the form undisposed, so the same instance can be shown again
		/// with its controls intact.
		/// </summary>
		private void BLForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.Visible=false;
			e.Cancel=true;
		}


		/// <summary>
		/// Does nothing when the board is closed, leaving the controls at their previous values.
		/// </summary>
		public  void Update()
		{ 
			byte val=0;
			bool StsSw= false;
			if (_MainForm.OM13506Board.IsOpen())
			{
				Updating = true;
				_MainForm.OM13506Board.GetLCDBackLightBlueDuty(ref val);		
				slideBlue.Value=val;
				_MainForm.OM13506Board.GetLCDBackLightGreenDuty(ref val);		
				slideGreen.Value=val;
				_MainForm.OM13506Board.GetLCDBackLightRedDuty(ref val);		
				slideRed.Value=val;

				_MainForm.OM13506Board.GetVDDSWStatus(ref StsSw);		
				switchVDD.Value=StsSw;	
				_MainForm.OM13506Board.GetVLCDSWStatus(ref StsSw);		
				switchVLCD.Value=StsSw;	
				_MainForm.OM13506Board.GetBackLightSWStatus(ref StsSw);		
				switchBacklight.Value=StsSw;	
				Updating = false;
			}
		}

		private void switchVDD_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if (Updating==false)
				if (_MainForm.OM13506Board.IsOpen())
				{
					// Turning VDD on or off also sets the reset status to the same value.
					_MainForm.OM13506Board.SetVDDSWStatus(switchVDD.Value);
					_MainForm.OM13506Board.SetResetStatus(switchVDD.Value);
				}		
		}

		private void switchVLCD_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if (Updating==false)
				if (_MainForm.OM13506Board.IsOpen())
					_MainForm.OM13506Board.SetVLCDSWStatus(switchVLCD.Value);		
		}

		private void switchBacklight_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if (Updating==false)
				if (_MainForm.OM13506Board.IsOpen())
					_MainForm.OM13506Board.SetBackLightSWStatus(switchBacklight.Value);				
		}

		private void switchReset_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
		}

		private void switchIFS_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
		}

		private void OM13506DBControlForm_Load(object sender, System.EventArgs e)
		{
			this.Dock=System.Windows.Forms.DockStyle.None;
		}

	}
}
