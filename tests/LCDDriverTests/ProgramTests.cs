/*
 * Runs MainForm through RunningProgram and invokes its private handlers by reflection, always with
 * a null sender. The tests check the window title, menu visibility and the child forms' controls
 * against the board state held in the device file folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace LCDDriverTests
{
    public class ProgramTests
    {
        [Fact]
        public void DetectsTheKitAndItsUnplugging()
        {
            using (RunningProgram Program = new RunningProgram())
            {
                ToolStripMenuItem Menu = RunningProgram.Field<ToolStripMenuItem>(Program.Form, "oM13506ToolStripMenuItem");
                // The constructor has already run one detection tick, so the title already reports
                // the board.
                Assert.Equal("Connected - Demoboard: OM13506", Program.Form.Text);
                Assert.True(Menu.Visible);

                RunningProgram.Call(Program.Form, "controlsToolStripMenuItem_Click_1", null, EventArgs.Empty);
                Assert.True(Program.Form.OM13506DBControlForm.Visible);
                Program.Plugged.Unplug();
                // Unplugging alone changes nothing on screen; the form only notices on the next
                // detection tick, which also hides the menu and closes the control panel.
                Program.Tick();
                Assert.Equal("Disconnected - Demoboard: None", Program.Form.Text);
                Assert.False(Menu.Visible);
                Assert.False(Program.Form.OM13506DBControlForm.Visible);
            }
        }

        [Fact]
        public void AnotherSerialStaysDisconnected()
        {
            // A device with serial OM13502 is present but not accepted as the kit.
            using (RunningProgram Program = new RunningProgram("serial=OM13502\n"))
            {
                Assert.Equal("Disconnected - Demoboard: None", Program.Form.Text);
                Assert.False(RunningProgram.Field<ToolStripMenuItem>(Program.Form, "oM13506ToolStripMenuItem").Visible);
            }
        }

        [Fact]
        public void ControlPanelShowsAndWritesTheBoard()
        {
            using (RunningProgram Program = new RunningProgram())
            {
                byte Duty = 0;
                bool Status = false;
                // These values are written before the panel opens, so the asserts below show that
                // the panel reads the board when it is shown.
                Program.Form.OM13506Board.SetLCDBackLightBlueDuty(30);
                Program.Form.OM13506Board.SetVLCDSWStatus(true);

                RunningProgram.Call(Program.Form, "controlsToolStripMenuItem_Click_1", null, EventArgs.Empty);
                Form Panel = Program.Form.OM13506DBControlForm;
                Assert.Equal(30, RunningProgram.Field<Slide>(Panel, "slideBlue").Value);
                Assert.True(RunningProgram.Field<NationalInstruments.UI.WindowsForms.Switch>(Panel, "switchVLCD").Value);

                // Setting Value from code raises AfterChangeValue just as a drag would, so the
                // panel's handler writes the red duty to the board.
                RunningProgram.Field<Slide>(Panel, "slideRed").Value = 55;
                Assert.True(Program.Form.OM13506Board.GetLCDBackLightRedDuty(ref Duty));
                Assert.Equal(55, Duty);

                RunningProgram.Field<NationalInstruments.UI.WindowsForms.Switch>(Panel, "switchVDD").Value = true;
                Assert.True(Program.Form.OM13506Board.GetVDDSWStatus(ref Status) && Status);
                // Turning VDD on from the panel also sets the Reset status.
                Assert.True(Program.Form.OM13506Board.GetResetStatus(ref Status) && Status);
            }
        }

        [Fact]
        public void ConsumptionShowsTheMeanOfTheLastSamples()
        {
            using (RunningProgram Program = new RunningProgram())
            {
                var Consumption = Program.Form.OM13506ConsumptionForm;
                // Ten ticks fill the sample history, so both labels show the mean of equal
                // samples: 3.0 with one decimal for VLCD, and 0.10 with two for VDD.
                for (int i = 0; i < 10; i++)
                    RunningProgram.Call(Consumption, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("3.0 μA", Consumption.labelIDDVLCD.Text);
                Assert.Equal("0.10 μA", Consumption.labelIDDVDD.Text);
                Assert.Equal(2.99, Consumption.tankILCD.Value, 2);

                // With its switch off a channel stops logging; the other goes on.
                RunningProgram.Field<NationalInstruments.UI.WindowsForms.Switch>(Consumption, "switchILCD").Value = false;
                File.WriteAllText(Program.Plugged.DeviceFile, "serial=OM13506\ni5v0m=1000\ni3v3m=100\n");
                for (int i = 0; i < 10; i++)
                    RunningProgram.Call(Consumption, "timer1_Tick", null, EventArgs.Empty);
                Assert.Equal("3.0 μA", Consumption.labelIDDVLCD.Text);
                // VLCD stays at 3.0 despite the new counts, while VDD follows them to 0.03.
                Assert.Equal("0.03 μA", Consumption.labelIDDVDD.Text);

                RunningProgram.Field<NationalInstruments.UI.WindowsForms.Switch>(Consumption, "switchILCD").Value = true;
                RunningProgram.Call(Consumption, "timer1_Tick", null, EventArgs.Empty);
                // A single tick after re-enabling already moves the VLCD mean, because the one new
                // sample joins the older ones in the mean.
                Assert.Equal("4.1 μA", Consumption.labelIDDVLCD.Text);
            }
        }
        [Fact]
        public void HiddenBuzzerDigitAndCalibrationHandlersRun()
        {
            using (RunningProgram Program = new RunningProgram())
            {
                RunningProgram.Call(Program.Form, "button1_Click_1", null, EventArgs.Empty);
                Assert.Equal(1, Program.Plugged.Board.Values[VeldaVex.DB1.CMD.CMD_SET_BUZZER_ON]);
                RunningProgram.Field<Slide>(Program.Form, "slide1").Value = 440;
                // The hidden slider gives the same divisor for 440 Hz as the library's
                // SetBuzzerFrequency does.
                Assert.Equal(13636u, Program.Plugged.Board.BuzzerDivisor);

                // Every small digit lights segment B (15,5) or C (10,5).
                RunningProgram.Call(Program.Form, "button2_Click", null, EventArgs.Empty);
                Assert.NotEqual(0, (Program.Plugged.Board.PCF8553[10] | Program.Plugged.Board.PCF8553[15]) & 0x20);

                RunningProgram.Call(Program.Form.OM13506ConsumptionForm, "button1_Click", null, EventArgs.Empty);
                // The consumption form's calibration button leaves driver register 4 at zero.
                Assert.Equal(0, Program.Plugged.Board.PCF8553[4]);
            }
        }
    }
}
