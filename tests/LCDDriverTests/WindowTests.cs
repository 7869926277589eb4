/*
 * Tests the register map and floorplan windows against the PCF8553 driver registers held for the
 * plugged board. The register map tests preset registers 1 and 2 over I2C and check how the form
 * decodes them. They then change controls and check that each change is written at once as a full
 * register value. Last come the generated summary and a soft reset. The display tests read the
 * floorplan's private Segments list, where each entry holds a register, a bit and the PictureBox
 * that is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LCDDriverGUI;
using Xunit;

namespace LCDDriverTests
{
    public class RegisterMapTests
    {
        [Fact]
        public void ShowsTheDriverAndWritesEachChange()
        {
            using (RunningProgram Program = new RunningProgram())
            {
                // Device control: 128 Hz, internal oscillator off; display control: boost, static, bias 1/2.
                Program.Form.OM13506Board.I2CWrite(new byte[] { 0x01, 0x0E, 0x1E });
                RunningProgram.Call(Program.Form, "registersToolStripMenuItem_Click_2", null, EventArgs.Empty);
                OM13506RegForm Map = Program.Form.OM13506RegForm;
                Assert.True(Map.Visible);
                Assert.Equal(3, RunningProgram.Field<ComboBox>(Map, "comboBoxFrameFrequency").SelectedIndex);
                Assert.False(RunningProgram.Field<CheckBox>(Map, "checkBoxInternalOsc").Checked);
                Assert.False(RunningProgram.Field<CheckBox>(Map, "checkBoxDisplay").Checked);
                Assert.True(RunningProgram.Field<CheckBox>(Map, "checkBoxBoost").Checked);
                Assert.Equal(3, RunningProgram.Field<ComboBox>(Map, "comboBoxMux").SelectedIndex);
                Assert.Equal(1, RunningProgram.Field<ComboBox>(Map, "comboBoxBias").SelectedIndex);
                // The label shows the register value in hex with two digits.
                Assert.Equal("0x0E", RunningProgram.Field<Label>(Map, "labelDeviceCtrlValue").Text);
                // Opening the form reads the registers but does not write back a changed value.
                Assert.Equal(0x0E, Program.Plugged.Board.PCF8553[1]);

                // 64 Hz replaces the two-bit field: 0x0E becomes 0x06, not 0x0E | 0x04.
                RunningProgram.Field<ComboBox>(Map, "comboBoxFrameFrequency").SelectedIndex = 1;
                Assert.Equal(0x06, Program.Plugged.Board.PCF8553[1]);
                // The internal oscillator is active low: turning it on clears bit 1.
                RunningProgram.Field<CheckBox>(Map, "checkBoxInternalOsc").Checked = true;
                Assert.Equal(0x04, Program.Plugged.Board.PCF8553[1]);
                RunningProgram.Field<CheckBox>(Map, "checkBoxDisplay").Checked = true;
                // The display checkbox sets bit 0 of register 2: 0x1E becomes 0x1F.
                Assert.Equal(0x1F, Program.Plugged.Board.PCF8553[2]);
                Assert.Equal("0x1F", RunningProgram.Field<Label>(Map, "labelDisplayCtrlValue").Text);

                string Summary = Map.Summary();
                Assert.Contains("= 0x70;", Summary);
                // Summary lists the current register values as { register, value } pairs,
                // including the two writes just made.
                Assert.Contains("{ 0x01, 0x04 },", Summary);
                Assert.Contains("{ 0x02, 0x1F },", Summary);

                RunningProgram.Call(Map, "buttonSoftReset_Click", null, EventArgs.Empty);
                Assert.Equal(new byte[24], Program.Plugged.Board.PCF8553);
                Assert.Equal("0x00", RunningProgram.Field<Label>(Map, "labelDisplayCtrlValue").Text);
                // After the reset the oscillator bit is 0, and because that bit is active low, the
                // checkbox shows the oscillator as on.
                Assert.True(RunningProgram.Field<CheckBox>(Map, "checkBoxInternalOsc").Checked);
            }
        }
    }

    public class DisplayTests
    {
        static List<SegmentHandler> Segments(RunningProgram Program)
        {
            return RunningProgram.Field<List<SegmentHandler>>(Program.Form.OM13506FloorplanForm, "Segments");
        }

        [Fact]
        public void ClickingASegmentTogglesItsBitAlone()
        {
            using (RunningProgram Program = new RunningProgram())
            {
                // Register 16 is preset to 0x01, so toggling bit 7 must keep bit 0: 0x01 becomes
                // 0x81, then 0x01 again.
                Program.Form.OM13506Board.I2CWrite(new byte[] { 16, 0x01 });
                RunningProgram.Call(Program.Form, "displayToolStripMenuItem_Click_1", null, EventArgs.Empty);
                // Segment A of the big units digit.
                PictureBox Picture = Segments(Program).Single(Segment => Segment.Register == 16 && Segment.Bit == 7)._Image;

                // OnClick is invoked directly and raises Click as a mouse click would.
                RunningProgram.Call(Picture, "OnClick", EventArgs.Empty);
                Assert.Equal(0x81, Program.Plugged.Board.PCF8553[16]);
                RunningProgram.Call(Picture, "OnClick", EventArgs.Empty);
                Assert.Equal(0x01, Program.Plugged.Board.PCF8553[16]);
            }
        }

        [Fact]
        public void ShowsTheDigitsAndBarsTheDriverHolds()
        {
            using (RunningProgram Program = new RunningProgram())
            {
                Program.Form.showvalue(2);
                Program.Form.OM13506Board.I2CWrite(new byte[] { 20, 0x5A });
                Program.Form.ShowBigNumber(47);
                // ShowBigNumber leaves register 20, written just before, unchanged.
                Assert.Equal(0x5A, Program.Plugged.Board.PCF8553[20]);
                RunningProgram.Call(Program.Form, "displayToolStripMenuItem_Click_1", null, EventArgs.Empty);

                // Units 7: A B C; tens 4: B C F G; bars 1 and 2.
                var Lit = new[] { "16,7", "16,6", "11,6", "17,7", "12,7", "18,1", "13,0", "8,7", "15,2" };
                // GetSegment must be true for exactly the nine listed register,bit pairs and false
                // for every other one of the 28 segments.
                Assert.Equal(28, Segments(Program).Count);
                foreach (SegmentHandler Segment in Segments(Program))
                    Assert.Equal(Lit.Contains(Segment.Register + "," + Segment.Bit), Segment.GetSegment());
            }
        }
    }
}
