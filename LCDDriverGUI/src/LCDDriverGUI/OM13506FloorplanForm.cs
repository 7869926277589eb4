using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace LCDDriverGUI
{
	/// <summary>
	/// Floorplan of the kit's LCD glass: one picture per segment, lit while its bit is set in the
	/// display RAM of the PCF8553 (registers 4 to 23). Clicking a segment toggles its bit.
	/// </summary>
	public partial class OM13506FloorplanForm : System.Windows.Forms.Form
	{
		MainForm _MainForm;
		List<SegmentHandler> Segments = new List<SegmentHandler>();

		// Register and bit of segments A to G, as MainForm's BigDigitUnit, BigDigitTen and
		// ArrayDigit tables set them.
		static readonly byte[,] BigDigitUnit = { { 16, 7 }, { 16, 6 }, { 11, 6 }, { 6, 7 }, { 12, 0 }, { 17, 0 }, { 11, 7 } };
		static readonly byte[,] BigDigitTen = { { 18, 0 }, { 17, 7 }, { 12, 7 }, { 8, 0 }, { 13, 1 }, { 18, 1 }, { 13, 0 } };
		static readonly byte[,] MediumDigit = { { 15, 6 }, { 15, 5 }, { 10, 5 }, { 5, 6 }, { 10, 7 }, { 15, 7 }, { 10, 6 } };
		// Bars 1 to 7, as showvalue lights them.
		static readonly byte[,] Bars = { { 8, 7 }, { 15, 2 }, { 10, 2 }, { 5, 2 }, { 6, 6 }, { 7, 0 }, { 8, 1 } };

		public OM13506FloorplanForm(MainForm MainForm)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			_MainForm = MainForm;

			Image[] BigSegments = { Properties.Resources.FPBigSegA, Properties.Resources.FPBigSegB, Properties.Resources.FPBigSegC, Properties.Resources.FPBigSegD, Properties.Resources.FPBigSegE, Properties.Resources.FPBigSegF, Properties.Resources.FPBigSegG };
			Image[] MediumSegments = { Properties.Resources.FPMedSegA, Properties.Resources.FPMedSegB, Properties.Resources.FPMedSegC, Properties.Resources.FPMedSegD, Properties.Resources.FPMedSegE, Properties.Resources.FPMedSegF, Properties.Resources.FPMedSegG };
			Image[] BarSegments = { Properties.Resources.FPBar1, Properties.Resources.FPBar2, Properties.Resources.FPBar3, Properties.Resources.FPBar4, Properties.Resources.FPBar5, Properties.Resources.FPBar6, Properties.Resources.FPBar7 };

			AddDigit(BigDigitTen, BigSegments, new Rectangle(40, 30, 100, 180), 16);
			AddDigit(BigDigitUnit, BigSegments, new Rectangle(160, 30, 100, 180), 16);
			AddDigit(MediumDigit, MediumSegments, new Rectangle(300, 90, 66, 120), 11);
			for (int i = 0; i < 7; i++)
				AddSegment(Bars, i, BarSegments[i], new Rectangle(40 + 34 * i, 236, 24, 40));
		}

		/// <summary>
		/// Seven segments in the usual figure: A top, B top right, C bottom right, D bottom,
		/// E bottom left, F top left, G middle.
		/// </summary>
		private void AddDigit(byte[,] Table, Image[] Art, Rectangle Digit, int Thickness)
		{
			int Half = Digit.Height / 2;
			Rectangle[] Places = {
				new Rectangle(Digit.Left + Thickness, Digit.Top, Digit.Width - 2 * Thickness, Thickness),
				new Rectangle(Digit.Right - Thickness, Digit.Top + Thickness, Thickness, Half - Thickness),
				new Rectangle(Digit.Right - Thickness, Digit.Top + Half, Thickness, Half - Thickness),
				new Rectangle(Digit.Left + Thickness, Digit.Bottom - Thickness, Digit.Width - 2 * Thickness, Thickness),
				new Rectangle(Digit.Left, Digit.Top + Half, Thickness, Half - Thickness),
				new Rectangle(Digit.Left, Digit.Top + Thickness, Thickness, Half - Thickness),
				new Rectangle(Digit.Left + Thickness, Digit.Top + Half - Thickness / 2, Digit.Width - 2 * Thickness, Thickness) };

			for (int i = 0; i < 7; i++)
				AddSegment(Table, i, Art[i], Places[i]);
		}

		private void AddSegment(byte[,] Table, int Row, Image Art, Rectangle Place)
		{
			PictureBox Picture = new PictureBox();
			// A faint ghost of the segment shows where to click while it is off.
			Picture.BackColor = Color.FromArgb(32, Color.Black);
			Picture.Bounds = Place;
			Picture.InitialImage = Art;
			Picture.SizeMode = PictureBoxSizeMode.StretchImage;
			Picture.Cursor = Cursors.Hand;
			Controls.Add(Picture);

			SegmentHandler Segment = new SegmentHandler(ref Picture, Table[Row, 0], Table[Row, 1]);
			Segment.OnSegmentChange += Segment_OnSegmentChange;
			Segments.Add(Segment);
		}

		/// <summary>
		/// Sets or clears the segment's bit in its register, keeping the register's other bits.
		/// </summary>
		private void Segment_OnSegmentChange(byte Register, byte Bit, bool Status)
		{
			byte[] Value = new byte[1];

			if (_MainForm.OM13506Board.IsOpen())
			{
				_MainForm.OM13506Board.I2CWrite(new byte[] { Register });
				_MainForm.OM13506Board.I2CRead(ref Value, 1);
				if (Status)
					Value[0] |= (byte)(1 << Bit);
				else
					Value[0] &= (byte)~(1 << Bit);
				_MainForm.OM13506Board.I2CWrite(new byte[] { Register, Value[0] });
			}
		}

		/// <summary>
		/// Shows every segment as the display RAM holds it; does nothing while the board is not open.
		/// </summary>
		public void UpdateFloorplan()
		{
			byte[] DisplayRAM = new byte[20];

			if (_MainForm.OM13506Board.IsOpen())
			{
				_MainForm.OM13506Board.I2CWrite(new byte[] { 4 });
				_MainForm.OM13506Board.I2CRead(ref DisplayRAM, 20);
				foreach (SegmentHandler Segment in Segments)
					Segment.UpdateState((DisplayRAM[Segment.Register - 4] & (1 << Segment.Bit)) != 0);
			}
		}

		/// <summary>
		/// Closing is cancelled and the form is only hidden, so the same instance can be shown again.
		/// </summary>
		private void OM13506FloorplanForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.Visible=false;
			e.Cancel=true;
		}
	}
}
