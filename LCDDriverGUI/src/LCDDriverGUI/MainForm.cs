/*
 * Main MDI window of a desktop tool that talks to an LCD driver demo board through a USB interface
 * board and I2C. A 3-second timer polls the interface: when the board appears it is opened and
 * identified by its serial-number string, which reveals the OM13506 menu; when it disappears it is
 * closed and the child windows are hidden. The four child forms are built once in the constructor
 * and only toggled between visible and hidden afterwards. Hidden test controls drive a buzzer and
 * redraw digits by reading display bytes over I2C, changing bits and writing them back. A menu
 * item saves the register form's summary text as a C source file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using VeldaVex;
using LCDDriverGUI;

namespace LCDDriverGUI
{
	public class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Shared connection object: the OM13506 board wrapper receives it by reference, and the
		/// polling timer, the slider handler and the closing handler all test or change its open
		/// state directly.
		/// </summary>
		public DB1 BoardInterface = new DB1(0x1FC9, 0x00FA); //Default OEM VID and PID
		
		public OM13506 OM13506Board;

		public OM13506RegForm OM13506RegForm;
		public OM13506FloorplanForm OM13506FloorplanForm;
		public OM13506DBControlForm OM13506DBControlForm;
		public OM13506ConsumptionForm OM13506ConsumptionForm;

		/// <summary>
		/// Which demo board is active. It stays None until EnableComponents sees the matching
		/// serial string, and DisableComponents returns it to None.
		/// </summary>
		public TDemoboard Demoboard;

		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Button button1;
		private NationalInstruments.UI.WindowsForms.Slide slide1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.Timer timerDeviceAvailable;
		private System.Windows.Forms.ToolStripMenuItem oM13506ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem controlsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem consumptioToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem registersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dFZYDTRYToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem daToolStripMenuItem;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem codeGeneratorToolStripMenuItem;

		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Order matters here: controls must exist before the child forms are created, and the
		/// board wrapper must exist before any form that reads from it is shown.
		/// </summary>
		public MainForm()
		{
    		

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Create instances of the control board classes 
			OM13506Board = new OM13506(ref BoardInterface);
			Demoboard = TDemoboard.None;				//Indicates no control board connected

			OM13506DBControlForm = new OM13506DBControlForm(this);
			this.OM13506DBControlForm.MdiParent = this;
			OM13506FloorplanForm = new OM13506FloorplanForm(this);
			this.OM13506FloorplanForm.MdiParent = this;
			OM13506RegForm = new OM13506RegForm(this);
			this.OM13506RegForm.MdiParent = this;
			OM13506ConsumptionForm = new OM13506ConsumptionForm(this);
			this.OM13506ConsumptionForm.MdiParent = this;

			// Setting IsMdiContainer creates an MdiClient control that fills the client area
			// behind the child windows. The background image is set on that control, because an
			// image on the form itself would stay hidden under it; the loop stops at the first
			// match.
			foreach (Control ctrl in this.Controls)
			{
				if(ctrl is MdiClient)
				{
					ctrl.BackgroundImage = Properties.Resources.nxp;
					ctrl.BackgroundImageLayout = ImageLayout.Stretch;
					break;
				}
			}
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the timers and the tooltip,
		/// before the base form releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds every control, timer and menu item and wires their events. The device timer
		/// starts enabled at 3000 ms, so polling begins as soon as the message loop runs. button1,
		/// button2, slide1 and the OM13506 menu all start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.timerDeviceAvailable = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.button1 = new System.Windows.Forms.Button();
			this.slide1 = new NationalInstruments.UI.WindowsForms.Slide();
			this.button2 = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.oM13506ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.controlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.consumptioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.codeGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dFZYDTRYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.daToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.slide1)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerDeviceAvailable
			// 
			this.timerDeviceAvailable.Enabled = true;
			this.timerDeviceAvailable.Interval = 3000;
			this.timerDeviceAvailable.Tick += new System.EventHandler(this.timerDeviceAvailable_Tick);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(737, 68);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// slide1
			// 
			this.slide1.Enabled = false;
			this.slide1.Location = new System.Drawing.Point(718, 97);
			this.slide1.Name = "slide1";
			this.slide1.Range = new NationalInstruments.UI.Range(100D, 10000D);
			this.slide1.Size = new System.Drawing.Size(94, 318);
			this.slide1.TabIndex = 8;
			this.slide1.Value = 100D;
			this.slide1.Visible = false;
			this.slide1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.slide1_AfterChangeValue);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(737, 484);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 10;
			this.button2.Text = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.oM13506ToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(859, 28);
			this.menuStrip1.TabIndex = 14;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// oM13506ToolStripMenuItem
			// 
			this.oM13506ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolsToolStripMenuItem,
			this.toolStripMenuItem1,
			this.codeGeneratorToolStripMenuItem});
			this.oM13506ToolStripMenuItem.Image = Properties.Resources.DemoboardIcon;
			this.oM13506ToolStripMenuItem.Name = "oM13506ToolStripMenuItem";
			this.oM13506ToolStripMenuItem.Size = new System.Drawing.Size(101, 24);
			this.oM13506ToolStripMenuItem.Text = "OM13506";
			this.oM13506ToolStripMenuItem.Visible = false;
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.controlsToolStripMenuItem,
			this.displayToolStripMenuItem,
			this.consumptioToolStripMenuItem,
			this.registersToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// controlsToolStripMenuItem
			// 
			this.controlsToolStripMenuItem.Image = Properties.Resources.ControlPanelIcon;
			this.controlsToolStripMenuItem.Name = "controlsToolStripMenuItem";
			this.controlsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.controlsToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
			this.controlsToolStripMenuItem.Text = "Controls";
			this.controlsToolStripMenuItem.Click += new System.EventHandler(this.controlsToolStripMenuItem_Click_1);
			// 
			// displayToolStripMenuItem
			// 
			this.displayToolStripMenuItem.Image = Properties.Resources.FloorplanIcon;
			this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
			this.displayToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.displayToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
			this.displayToolStripMenuItem.Text = "Display";
			this.displayToolStripMenuItem.Click += new System.EventHandler(this.displayToolStripMenuItem_Click_1);
			// 
			// consumptioToolStripMenuItem
			// 
			this.consumptioToolStripMenuItem.Image = Properties.Resources.ConsumptionIcon;
			this.consumptioToolStripMenuItem.Name = "consumptioToolStripMenuItem";
			this.consumptioToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.consumptioToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
			this.consumptioToolStripMenuItem.Text = "Consumption";
			this.consumptioToolStripMenuItem.Click += new System.EventHandler(this.consumptioToolStripMenuItem_Click);
			// 
			// registersToolStripMenuItem
			// 
			this.registersToolStripMenuItem.Image = Properties.Resources.RegistryIcon;
			this.registersToolStripMenuItem.Name = "registersToolStripMenuItem";
			this.registersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.registersToolStripMenuItem.Size = new System.Drawing.Size(217, 24);
			this.registersToolStripMenuItem.Text = "Register Map";
			this.registersToolStripMenuItem.Click += new System.EventHandler(this.registersToolStripMenuItem_Click_2);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 6);
			// 
			// codeGeneratorToolStripMenuItem
			// 
			this.codeGeneratorToolStripMenuItem.Name = "codeGeneratorToolStripMenuItem";
			this.codeGeneratorToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
			this.codeGeneratorToolStripMenuItem.Text = "Code Generator";
			this.codeGeneratorToolStripMenuItem.Click += new System.EventHandler(this.codeGeneratorToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = Properties.Resources.ExitIcon;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(61, 24);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click_1);
			// 
			// dFZYDTRYToolStripMenuItem
			// 
			this.dFZYDTRYToolStripMenuItem.Name = "dFZYDTRYToolStripMenuItem";
			this.dFZYDTRYToolStripMenuItem.Size = new System.Drawing.Size(92, 24);
			this.dFZYDTRYToolStripMenuItem.Text = "DFZYDTRY";
			// 
			// daToolStripMenuItem
			// 
			this.daToolStripMenuItem.Name = "daToolStripMenuItem";
			this.daToolStripMenuItem.Size = new System.Drawing.Size(152, 24);
			this.daToolStripMenuItem.Text = "da";
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage_1);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "c";
			this.saveFileDialog1.FileName = "PCF8553.c";
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Gray;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(859, 582);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.slide1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Disconnected - Demoboard: None";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.slide1)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Sends one of eight fixed 12-byte I2C frames, chosen by value. Any value above 7 hits the
		/// default branch and nothing is sent.
		/// </summary>
		public void showvalue(byte value)
		{
			switch (value)
			{
				case 0:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00 });
					break;
				}
				case 1:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x00,0x00,0x00,0x80,0x00,0x00,0x00,0x00,0x00,0x00,0x00 });
					break;
				}
				case 2:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x00,0x00,0x00,0x80,0x00,0x00,0x00,0x00,0x00,0x00,0x04 });
					break;
				}
				case 3:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x00,0x00,0x00,0x80,0x00,0x04,0x00,0x00,0x00,0x00,0x04 });
					break;
				}
				case 4:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x04,0x00,0x00,0x80,0x00,0x04,0x00,0x00,0x00,0x00,0x04 });
					break;
				}
				case 5:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x04,0x40,0x00,0x80,0x00,0x04,0x00,0x00,0x00,0x00,0x04 });
					break;
				}
				case 6:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x04,0x40,0x01,0x80,0x00,0x04,0x00,0x00,0x00,0x00,0x04 });
					break;
				}
				case 7:
				{
					this.OM13506Board.I2CWrite(new byte[] {0x05,0x04,0x40,0x01,0x82,0x00,0x04,0x00,0x00,0x00,0x00,0x04 });
					break;
				}
				default:break;
			}
		}
		
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs right after the interface is opened. The serial string read from the device decides
		/// the board type, and only "OM13506" sets it. For any other string Demoboard is left as it
		/// was, so the title and menu change only when it already equals OM13506.
		/// </summary>
		private void EnableComponents()
		{
			string PresentDemoboard = "";
			BoardInterface.GetDeviceSerialNumberString(ref PresentDemoboard);
			
			if (PresentDemoboard == "OM13506") {Demoboard = TDemoboard.OM13506;}
			

			if (Demoboard == TDemoboard.OM13506)
			{
				Text = "Connected - Demoboard: " + PresentDemoboard;
				this.OM13506RegForm.Update();
				this.OM13506DBControlForm.Update();
				//Enable menui item
				oM13506ToolStripMenuItem.Visible = true;
			}
		}

		/// <summary>
		/// The title is reset for every board type. Child forms are hidden, the menu is removed and
		/// Demoboard is cleared only when OM13506 was active, so a later reconnect runs
		/// EnableComponents from a clean state.
		/// </summary>
		private void DisableComponents()
		{
			Text = "Disconnected - Demoboard: None";
			
			if (Demoboard == TDemoboard.OM13506)
			{
				this.OM13506DBControlForm.Visible = false;
				this.OM13506RegForm.Visible = false;
				this.OM13506FloorplanForm.Visible = false;
				this.OM13506ConsumptionForm.Visible = false;

				//Disable menu item
				oM13506ToolStripMenuItem.Visible = false;
				Demoboard = TDemoboard.None;
			}
		}

		private void OnDeviceArrived(object sender, EventArgs e)
		{
		}

		private void OnDeviceRemoved(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Polling instead of events: each tick compares presence with open state. Present but
		/// closed opens and enables once; absent but open closes and disables once. The other two
		/// combinations do nothing, so a board that stays connected is not reopened on every tick.
		/// </summary>
		private void timerDeviceAvailable_Tick(object sender, EventArgs e)
		{
			if (BoardInterface.IsPresent())
			{
				if (!BoardInterface.IsOpen())	//Control board has been detected - connect to the control board. 
				{
					BoardInterface.Open();		//Open the device instance for enabling USB communication 
					//EnableComponents
					EnableComponents();

				}
			}
			else	//Control board is not present 
			{
				if (BoardInterface.IsOpen())	//Control board is disconnected  
				{
					BoardInterface.Close();		//Close control board instance
					DisableComponents();
				}
			}
		}

		/// <summary>
		/// The timer is stopped before the interface is closed, so a tick arriving during shutdown
		/// cannot find the board present and reopen it. Answering No sets Cancel and the window
		/// stays open.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Check that user wants to leave application!!!
			if (MessageBox.Show("Do you want to leave the program?", "NXP LCD Drivers Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				timerDeviceAvailable.Enabled = false;
				BoardInterface.Close();
				OM13506ConsumptionForm.Close();
				OM13506DBControlForm.Close();
				OM13506RegForm.Close();
				OM13506FloorplanForm.Close();
				e.Cancel = false;
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Prints the value right-aligned in 10 characters and its bytes as dash-separated hex in
		/// 13. The byte order follows BitConverter, so it depends on the machine's endianness: 258
		/// prints as 02-01 on a little-endian machine.
		/// </summary>
		public static void GetBytesUInt16(ushort argument)
		{
		   // Get the byte array.
		   byte[] bytes = BitConverter.GetBytes(argument);
		   // Display the value and the byte array.
		   Console.WriteLine("{0,10}{1,13}",
			  argument, BitConverter.ToString(bytes));
		}

		/// <summary>
		/// The enabled state of the slider doubles as the buzzer's on/off flag. Each click flips
		/// both, so the two stay in step only while nothing else changes slide1.Enabled.
		/// </summary>
		private void button1_Click_1(object sender, EventArgs e)
		{
			if (slide1.Enabled)
			{
				OM13506Board.SetBuzzerStatus(false);
				slide1.Enabled = false;
			}
			else
			{
				OM13506Board.SetBuzzerStatus(true);
				this.slide1.Enabled = true;
			}

		}

		/// <summary>
		/// The slider's range is 100 to 10000, so the value always fits in a UInt16.
		/// Convert.ToUInt16 rounds the double to the nearest integer rather than truncating it.
		/// Nothing is sent while the interface is closed.
		/// </summary>
		private void slide1_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (BoardInterface.IsOpen())
			{
				OM13506Board.SetBuzzerFrequency(Convert.ToUInt16(slide1.Value));
			}
		}

		/// <summary>
		/// Same toggle as the Register Map menu handler: hide if visible, otherwise refresh the
		/// registers and show, but only when the board is open.
		/// </summary>
		private void registersToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			if (OM13506RegForm.Visible)
			{
				OM13506RegForm.Visible = false;
			}
			else
			{
				if (OM13506Board.IsOpen())
				{
					OM13506RegForm.UpdateRegisters();
					//Show Form
					OM13506RegForm.Visible = true;
				}
				else
				{
					OM13506RegForm.Visible = false;
				}
			}
		}
		// Ejemplo que muestra un numero grande
		public byte[,] BigDigitUnit(byte Digit)
		{
			byte[,] Zero = new byte[,] { { 6, 0x80, 0x00 }, { 11, 0x40, 0x80 }, { 12, 0x01, 0x00 }, { 16, 0xC0, 0x00 }, { 17, 0x01, 0x00 } };
			byte[,] One = new byte[,] { { 6, 0x00, 0x80 }, { 11, 0x40, 0x80 }, { 12, 0x00, 0x01 }, { 16, 0x40, 0x80 }, { 17, 0x00, 0x01 } };
			
			byte[,] Two = new byte[,] { { 6, 0x80, 0x00 }, { 11, 0x80, 0x40 }, { 12, 0x01, 0x00 }, { 16, 0xC0, 0x00 }, { 17, 0x00, 0x01 } };
			byte[,] Three = new byte[,] { { 6, 0x80, 0x00 }, { 11, 0xC0, 0x00 }, { 12, 0x00, 0x01 }, { 16, 0xC0, 0x00 }, { 17, 0x00, 0x01 } };
			byte[,] Four = new byte[,] { { 6, 0x00, 0x80 }, { 11, 0xC0, 0x00 }, { 12, 0x00, 0x01 }, { 16, 0x40, 0x80 }, { 17, 0x01, 0x00 } };
			
			byte[,] Five = new byte[,] { { 6, 0x80, 0x00 }, { 11, 0xC0, 0x00 }, { 12, 0x00, 0x01 }, { 16, 0x80, 0x40 }, { 17, 0x01, 0x00 } };
			byte[,] Six = new byte[,] { { 6, 0x80, 0x00 }, { 11, 0xC0, 0x00 }, { 12, 0x01, 0x00 }, { 16, 0x00, 0xC0 }, { 17, 0x01, 0x00 } };
			byte[,] Seven = new byte[,] { { 6, 0x00, 0x80 }, { 11, 0x40, 0x80 }, { 12, 0x00, 0x01 }, { 16, 0xC0, 0x00 }, { 17, 0x00, 0x01 } };
			byte[,] Eight = new byte[,] { { 6, 0x80, 0x00 }, { 11, 0xC0, 0x00 }, { 12, 0x01, 0x00 }, { 16, 0xC0, 0x00 }, { 17, 0x01, 0x00 } };
			byte[,] Nine = new byte[,] { { 6, 0x00, 0x80 }, { 11, 0xC0, 0x00 }, { 12, 0x00, 0x01 }, { 16, 0xC0, 0x00 }, { 17, 0x01, 0x00 } };
			


			switch (Digit)
			{
				case 0:
					return Zero;
				case 1:
					return One;
				case 2:
					return Two;
				case 3:
					return Three;
				case 4:
					return Four;
				case 5:
					return Five;
				case 6:
					return Six;
				case 7:
					return Seven;
				case 8:
					return Eight;
				case 9:
					return Nine;
				default:
					return null;
			}
		}

		/// <summary>
		/// Tens-digit counterpart of BigDigitUnit, with the same row layout and the same null
		/// result outside 0 to 9.
		/// </summary>
		public byte[,] BigDigitTen(byte Digit)
		{
			byte[,] Zero = new byte[,] { { 8, 0x01, 0x00 }, { 12, 0x80, 0x00 }, { 13, 0x02, 0x01 }, { 17, 0x80, 0x00 }, { 18, 0x03, 0x00 } };
			byte[,] One = new byte[,] { { 8, 0x00, 0x01 }, { 12, 0x80, 0x00 }, { 13, 0x00, 0x03 }, { 17, 0x80, 0x00 }, { 18, 0x00, 0x03 } };

			byte[,] Two = new byte[,] { { 8, 0x01, 0x00 }, { 12, 0x00, 0x80 }, { 13, 0x03, 0x00 }, { 17, 0x80, 0x00 }, { 18, 0x01, 0x02 } };
			byte[,] Three = new byte[,] { { 8, 0x01, 0x00 }, { 12, 0x80, 0x00 }, { 13, 0x01, 0x02 }, { 17, 0x80, 0x00 }, { 18, 0x01, 0x02 } };
			byte[,] Four = new byte[,] { { 8, 0x00, 0x01 }, { 12, 0x80, 0x00 }, { 13, 0x01, 0x02 }, { 17, 0x80, 0x00 }, { 18, 0x02, 0x01 } };
			byte[,] Five = new byte[,] { { 8, 0x01, 0x00 }, { 12, 0x80, 0x00 }, { 13, 0x01, 0x02 }, { 17, 0x00, 0x80 }, { 18, 0x03, 0x00 } };
			byte[,] Six = new byte[,] { { 8, 0x01, 0x00 }, { 12, 0x80, 0x00 }, { 13, 0x03, 0x00 }, { 17, 0x00, 0x80 }, { 18, 0x02, 0x01 } };
			byte[,] Seven = new byte[,] { { 8, 0x00, 0x01 }, { 12, 0x80, 0x00 }, { 13, 0x00, 0x03 }, { 17, 0x80, 0x00 }, { 18, 0x01, 0x02 } };
			byte[,] Eigth = new byte[,] { { 8, 0x01, 0x00 }, { 12, 0x80, 0x00 }, { 13, 0x03, 0x00 }, { 17, 0x80, 0x00 }, { 18, 0x03, 0x00 } };
			byte[,] Nine = new byte[,] { { 8, 0x00, 0x01 }, { 12, 0x80, 0x00 }, { 13, 0x01, 0x02 }, { 17, 0x80, 0x00 }, { 18, 0x03, 0x00 } };





			switch (Digit)
			{
				case 0:
					return Zero;
				case 1:
					return One;
				case 2:
					return Two;
				case 3:
					return Three;
				case 4:
					return Four;
				case 5:
					return Five;
				case 6:
					return Six;
				case 7:
					return Seven;
				case 8:
					return Eigth;
				case 9:
					return Nine;
				default:
					return null;
			}
		}

		/// <summary>
		/// Read-modify-write of display registers starting at address 6. Writing the single byte 6
		/// sets the read position, then 14 bytes are read. Each row's address minus 6 gives the
		/// buffer index, so address 18 lands at index 12, inside the 14 bytes read. For Number 47
		/// the units digit is 47 % 10 = 7 and the tens digit is (47 / 10) % 10 = 4. Values of 100
		/// or more send nothing.
		/// </summary>
		public void ShowBigNumber(byte Number)
		{
			if (Number < 100)
			{
				byte[] LCD = new byte[16];
				byte[] DataToWrite = new byte[15];
				//Read the LCD data
				OM13506Board.I2CWrite(new byte[] { 6 });
				OM13506Board.I2CRead(ref LCD, 14);
				byte Digit = Convert.ToByte(Number % 10);
				//Digit
				byte[,] Segments = BigDigitUnit(Digit);
				//Create the segment changes
				for (int i = 0; i < (Segments.Length / 3); i++)
				{
					LCD[Segments[i, 0] - 6] |= Segments[i, 1];				//Clear the segment
					// Clearing uses the inverted mask. A third column of 0x01 gives 0x01 ^ 0xFF =
					// 0xFE, which clears only bit 0 and keeps the bits just set by the OR unless
					// they overlap.
					LCD[Segments[i, 0] - 6] &= Convert.ToByte(Segments[i, 2] ^ 0xFF);					//Set the segment
				}
				//Ten
				Digit = Convert.ToByte((Number / 10) % 10);
				//Digit
				Segments = BigDigitTen(Digit);
				//Create the segment changes
				for (int i = 0; i < (Segments.Length / 3); i++)
				{
					LCD[Segments[i, 0] - 6] |= Segments[i, 1];				//Clear the segment
					LCD[Segments[i, 0] - 6] &= Convert.ToByte(Segments[i, 2] ^ 0xFF);					//Set the segment
				}
				//Write the LCD data
				DataToWrite[0] = 6;
				// The register address goes in the first byte of the frame, followed by the 14
				// modified bytes, so the write lands on the same registers that were read.
				Buffer.BlockCopy(LCD, 0, DataToWrite, 1, 14);		//Copy the read data to LCD array
				OM13506Board.I2CWrite(DataToWrite);
			}
		}

		/// <summary>
		/// Single-digit table with the same {address, set, clear} rows, using addresses 5, 10 and
		/// 15. These become buffer indices 0, 5 and 10 in button2_Click.
		/// </summary>
		public byte[,] ArrayDigit(byte Digit)
		{
			byte[,] Zero = new byte[,] {{5, 0x40, 0x00 }, { 10, 0xA0, 0x40 }, { 15, 0xE0, 0x00 }};
			byte[,] One = new byte[,] { { 5, 0x00, 0x40 }, { 10, 0x20, 0xC0 }, { 15, 0x20, 0xC0 } };
			
			byte[,] Two = new byte[,] { { 5, 0x40, 0x00 }, { 10, 0xC0, 0x20 }, { 15, 0x60, 0x80 } };
			byte[,] Three = new byte[,] { { 5, 0x40, 0x00 }, { 10, 0x60, 0x80 }, { 15, 0x60, 0x80 } };
			byte[,] Four = new byte[,] { { 5, 0x00, 0x40 }, { 10, 0x60, 0x80 }, { 15, 0xA0, 0x40 } };
			byte[,] Five = new byte[,] { { 5, 0x40, 0x00 }, { 10, 0x60, 0x80 }, { 15, 0xC0, 0x20 } };
			byte[,] Six = new byte[,] { { 5, 0x40, 0x00 }, { 10, 0xE0, 0x00 }, { 15, 0x80, 0x60 } };
			byte[,] Seven = new byte[,] { { 5, 0x00, 0x40 }, { 10, 0x20, 0xC0 }, { 15, 0x60, 0x80 } };
			byte[,] Eigth = new byte[,] { { 5, 0x40, 0x00 }, { 10, 0xE0, 0x00 }, { 15, 0xE0, 0x00 } };
			byte[,] Nine = new byte[,] { { 5, 0x00, 0x40 }, { 10, 0x60, 0x80 }, { 15, 0xE0, 0x00 } };



			switch (Digit)
			{
				case 0:
					return Zero;
				case 1:
					return One;
				case 2:
					return Two;
				case 3:
					return Three;
				case 4:
					return Four;
				case 5:
					return Five;
				case 6:
					return Six;
				case 7:
					return Seven;
				case 8:
					return Eigth;
				case 9:
					return Nine;
				default:
					return null;
			}
		}

		/// <summary>
		/// Test routine: reads 12 display bytes starting at address 5 and draws a random digit into
		/// them. It writes them back, then draws a random two-digit number with ShowBigNumber,
		/// which does its own separate read and write at address 6.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			
			byte[] LCD = new byte[13];
			byte[] DataToWrite = new byte[13];
			//Read the LCD data
			OM13506Board.I2CWrite(new byte[] { 5});
			OM13506Board.I2CRead(ref LCD, 12);
			Random ran = new Random();
			// Next(0, 10) returns 0 to 9, so ArrayDigit never returns null on this path.
			byte Digit = Convert.ToByte(ran.Next(0, 10));
			byte[,] Segments = ArrayDigit(Digit);
			//Create the segment changes
			for (int i = 0; i < (Segments.Length / 3); i++)
			{
				LCD[Segments[i, 0] - 5] |= Segments[i, 1];				//Clear the segment
				LCD[Segments[i, 0] - 5] &= Convert.ToByte(Segments[i, 2] ^ 0xFF);					//Set the segment
			}
			
			//Write the LCD data
			Buffer.BlockCopy(LCD, 0, DataToWrite, 1, 12);
			DataToWrite[0] = 5;
			OM13506Board.I2CWrite(DataToWrite);
			// Next(0, 100) stays below 100, so the range check in ShowBigNumber always passes
			// here.
			ShowBigNumber(Convert.ToByte(ran.Next(0, 100)));
		}

		//Shows the control panel of the device
		private void controlsToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			// Toggle pattern shared by the menu handlers: a visible form is hidden. A hidden form
			// is refreshed and shown only when the board is open; otherwise it stays hidden.
			if (OM13506DBControlForm.Visible)
			{
				OM13506DBControlForm.Visible = false;
			}
			else
			{
				if (OM13506Board.IsOpen())
				{
					OM13506DBControlForm.Update();
					//Show Form
					OM13506DBControlForm.Visible = true;
				}
				else
				{
					OM13506DBControlForm.Visible = false;
				}
			}
		}

		//Shows the consumption form of the device
		private void consumptioToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (OM13506ConsumptionForm.Visible)
			{
				OM13506ConsumptionForm.Visible = false;
			}
			else
			{
				// Unlike the other toggles, this one shows the form without refreshing it first.
				if (OM13506Board.IsOpen())
				{
					OM13506ConsumptionForm.Visible = true;
				}
				else
				{
					OM13506ConsumptionForm.Visible = false;
				}
			}
		}

		/// <summary>
		/// Shows the Register Map form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void registersToolStripMenuItem_Click_2(object sender, EventArgs e)
		{
			if (OM13506RegForm.Visible)
			{
				OM13506RegForm.Visible = false;
			}
			else
			{
				if (OM13506Board.IsOpen())
				{
					OM13506RegForm.UpdateRegisters();
					//Show Form
					OM13506RegForm.Visible = true;
				}
				else
				{
					OM13506RegForm.Visible = false;
				}
			}
		}

		private void displayToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			if (OM13506FloorplanForm.Visible)
			{
				OM13506FloorplanForm.Visible = false;
			}
			else
			{
				if (OM13506Board.IsOpen())
				{
					// The floor plan is redrawn from the board before the form becomes visible, so
					// it never opens showing stale data.
					OM13506FloorplanForm.UpdateFloorplan();
					//Show Form
					OM13506FloorplanForm.Visible = true;
				}
				else
				{
					OM13506FloorplanForm.Visible = false;
				}
			}
		}

		private void exitToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			Close();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Docking fill makes the main window take up all of its container.
			this.Dock = DockStyle.Fill;
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// Opens the print preview modally, with this form as owner.
			printPreviewDialog1.ShowDialog(this);
		}

		private void printDocument1_PrintPage_1(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
	
		}

		private void summaryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
		}

		private void button3_Click_1(object sender, EventArgs e)
		{
			// Asks the register form to re-read its device control values.
			OM13506RegForm.regDeviceCtrlRefresh();
		}

		private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		private void codeGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This local dialog hides the designer's saveFileDialog1 field, so that field's
			// default name and FileOk handler play no part here.
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "C Source Code|*.c";
			saveFileDialog1.Title = "Save PCF8553 Initialization";
			// The name is set empty before the dialog opens. If the user cancels, FileName stays
			// empty and the check below skips the write. ShowDialog's result itself is ignored.
			saveFileDialog1.FileName = "";
			saveFileDialog1.ShowDialog();

			// If the file name is not an empty string open it for saving.  
			if (saveFileDialog1.FileName != "")
			{

				// WriteAllText creates the file or replaces it entirely with the register form's
				// summary text.
				File.WriteAllText(saveFileDialog1.FileName, OM13506RegForm.Summary());

			}
		}

		private void button4_Click(object sender, EventArgs e)
		{

		}

		
		private void timer2_Tick(object sender, EventArgs e)
		{

		}

		private void button5_Click(object sender, EventArgs e)
		{
		}

		private void numericEdit1_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{

		}
	}
}
