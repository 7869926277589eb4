namespace LCDDriverGUI
{
	partial class OM13506DBControlForm
	{
		private NationalInstruments.UI.WindowsForms.Slide slideRed;
		private NationalInstruments.UI.WindowsForms.Slide slideGreen;
		private NationalInstruments.UI.WindowsForms.Slide slideBlue;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private NationalInstruments.UI.WindowsForms.Switch switchVLCD;
		private NationalInstruments.UI.WindowsForms.Switch switchVDD;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private NationalInstruments.UI.WindowsForms.Switch switchBacklight;
		private System.Windows.Forms.ToolTip toolTip1;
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OM13506DBControlForm));
			this.slideRed = new NationalInstruments.UI.WindowsForms.Slide();
			this.slideGreen = new NationalInstruments.UI.WindowsForms.Slide();
			this.slideBlue = new NationalInstruments.UI.WindowsForms.Slide();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.switchVDD = new NationalInstruments.UI.WindowsForms.Switch();
			this.switchVLCD = new NationalInstruments.UI.WindowsForms.Switch();
			this.switchBacklight = new NationalInstruments.UI.WindowsForms.Switch();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.slideRed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slideGreen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slideBlue)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchVDD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchVLCD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.switchBacklight)).BeginInit();
			this.SuspendLayout();
			// 
			// slideRed
			// 
			this.slideRed.Caption = "Red Color [%]";
			this.slideRed.CaptionBackColor = System.Drawing.Color.Transparent;
			this.slideRed.CaptionForeColor = System.Drawing.Color.Black;
			this.slideRed.CaptionPosition = NationalInstruments.UI.CaptionPosition.Left;
			this.slideRed.FillColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.slideRed.ForeColor = System.Drawing.Color.Black;
			this.slideRed.Location = new System.Drawing.Point(6, 21);
			this.slideRed.Name = "slideRed";
			this.slideRed.Range = new NationalInstruments.UI.Range(0D, 100D);
			this.slideRed.Size = new System.Drawing.Size(96, 194);
			this.slideRed.SlideStyle = NationalInstruments.UI.SlideStyle.SunkenWithGrip;
			this.slideRed.TabIndex = 6;
			this.toolTip1.SetToolTip(this.slideRed, "Controls the backlight red color intensity");
			this.slideRed.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.slide1_AfterChangeValue);
			// 
			// slideGreen
			// 
			this.slideGreen.Caption = "Green Color [%]";
			this.slideGreen.CaptionBackColor = System.Drawing.Color.Transparent;
			this.slideGreen.CaptionForeColor = System.Drawing.Color.Black;
			this.slideGreen.CaptionPosition = NationalInstruments.UI.CaptionPosition.Left;
			this.slideGreen.FillColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.slideGreen.ForeColor = System.Drawing.Color.Black;
			this.slideGreen.Location = new System.Drawing.Point(108, 21);
			this.slideGreen.Name = "slideGreen";
			this.slideGreen.Range = new NationalInstruments.UI.Range(0D, 100D);
			this.slideGreen.Size = new System.Drawing.Size(96, 194);
			this.slideGreen.SlideStyle = NationalInstruments.UI.SlideStyle.SunkenWithGrip;
			this.slideGreen.TabIndex = 7;
			this.toolTip1.SetToolTip(this.slideGreen, "Controls the backlight green color intensity");
			this.slideGreen.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.slide2_AfterChangeValue);
			// 
			// slideBlue
			// 
			this.slideBlue.Caption = "Blue Color [%]";
			this.slideBlue.CaptionBackColor = System.Drawing.Color.Transparent;
			this.slideBlue.CaptionForeColor = System.Drawing.Color.Black;
			this.slideBlue.CaptionPosition = NationalInstruments.UI.CaptionPosition.Left;
			this.slideBlue.FillColor = System.Drawing.Color.RoyalBlue;
			this.slideBlue.ForeColor = System.Drawing.Color.Black;
			this.slideBlue.Location = new System.Drawing.Point(210, 21);
			this.slideBlue.Name = "slideBlue";
			this.slideBlue.Range = new NationalInstruments.UI.Range(0D, 100D);
			this.slideBlue.Size = new System.Drawing.Size(96, 194);
			this.slideBlue.SlideStyle = NationalInstruments.UI.SlideStyle.SunkenWithGrip;
			this.slideBlue.TabIndex = 8;
			this.toolTip1.SetToolTip(this.slideBlue, "Controls the backlight blue color intensity");
			this.slideBlue.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.slide3_AfterChangeValue);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.slideRed);
			this.groupBox1.Controls.Add(this.slideBlue);
			this.groupBox1.Controls.Add(this.slideGreen);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(12, 120);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(322, 224);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Backlight Color Selection";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.switchVDD);
			this.groupBox2.Controls.Add(this.switchVLCD);
			this.groupBox2.Controls.Add(this.switchBacklight);
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(322, 96);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Power ON-OFF";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(150, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(73, 15);
			this.label3.TabIndex = 5;
			this.label3.Text = "BACKLIGHT";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(94, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 15);
			this.label2.TabIndex = 4;
			this.label2.Text = "VLCD";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(27, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 15);
			this.label1.TabIndex = 3;
			this.label1.Text = "VDD";
			// 
			// switchVDD
			// 
			this.switchVDD.Caption = "VDD";
			this.switchVDD.CaptionBackColor = System.Drawing.Color.White;
			this.switchVDD.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.switchVDD.CaptionForeColor = System.Drawing.Color.Black;
			this.switchVDD.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
			this.switchVDD.CaptionVisible = false;
			this.switchVDD.Location = new System.Drawing.Point(17, 14);
			this.switchVDD.Name = "switchVDD";
			this.switchVDD.OffColor = System.Drawing.Color.Green;
			this.switchVDD.OnColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.switchVDD.Size = new System.Drawing.Size(53, 54);
			this.switchVDD.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.switchVDD.TabIndex = 0;
			this.switchVDD.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.switchVDD_StateChanged);
			// 
			// switchVLCD
			// 
			this.switchVLCD.Caption = "VLCD";
			this.switchVLCD.CaptionBackColor = System.Drawing.Color.White;
			this.switchVLCD.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.switchVLCD.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
			this.switchVLCD.CaptionVisible = false;
			this.switchVLCD.Location = new System.Drawing.Point(88, 14);
			this.switchVLCD.Name = "switchVLCD";
			this.switchVLCD.OffColor = System.Drawing.Color.Green;
			this.switchVLCD.OnColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.switchVLCD.Size = new System.Drawing.Size(53, 54);
			this.switchVLCD.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.switchVLCD.TabIndex = 1;
			this.toolTip1.SetToolTip(this.switchVLCD, "Switch ON/OFF the VLCD voltage");
			this.switchVLCD.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.switchVLCD_StateChanged);
			// 
			// switchBacklight
			// 
			this.switchBacklight.Caption = "BACKLIGHT";
			this.switchBacklight.CaptionBackColor = System.Drawing.Color.White;
			this.switchBacklight.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.switchBacklight.CaptionPosition = NationalInstruments.UI.CaptionPosition.Bottom;
			this.switchBacklight.CaptionVisible = false;
			this.switchBacklight.Location = new System.Drawing.Point(160, 14);
			this.switchBacklight.Name = "switchBacklight";
			this.switchBacklight.OffColor = System.Drawing.Color.Green;
			this.switchBacklight.OnColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.switchBacklight.Size = new System.Drawing.Size(53, 54);
			this.switchBacklight.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.switchBacklight.TabIndex = 2;
			this.toolTip1.SetToolTip(this.switchBacklight, "Switch ON/OFF the backlight voltage");
			this.switchBacklight.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.switchBacklight_StateChanged);
			// 
			// OM13506DBControlForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(343, 350);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OM13506DBControlForm";
			this.Text = "Demo Board Control Panel";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BLForm_FormClosing);
			this.Load += new System.EventHandler(this.OM13506DBControlForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.slideRed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slideGreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slideBlue)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.switchVDD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchVLCD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switchBacklight)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
