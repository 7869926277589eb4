namespace LCDDriverGUI
{
    partial class OM13506ConsumptionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OM13506ConsumptionForm));
            this.tankILCD = new NationalInstruments.UI.WindowsForms.Tank();
            this.waveformGraphILCD = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tankIDD = new NationalInstruments.UI.WindowsForms.Tank();
            this.labelIDDVLCD = new System.Windows.Forms.Label();
            this.labelIDDVDD = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.waveformGraphIDD = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.waveformPlot3 = new NationalInstruments.UI.WaveformPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis3 = new NationalInstruments.UI.YAxis();
            this.switchILCD = new NationalInstruments.UI.WindowsForms.Switch();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.switchIDD = new NationalInstruments.UI.WindowsForms.Switch();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tankILCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraphILCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankIDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraphIDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchILCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchIDD)).BeginInit();
            this.SuspendLayout();
            // 
            // tankILCD
            // 
            this.tankILCD.Caption = "IDD(VLCD) [uA]";
            this.tankILCD.CaptionBackColor = System.Drawing.Color.Transparent;
            this.tankILCD.CaptionPosition = NationalInstruments.UI.CaptionPosition.Top;
            this.tankILCD.FillBackColor = System.Drawing.Color.LightSteelBlue;
            this.tankILCD.FillColor = System.Drawing.Color.Blue;
            this.tankILCD.FillStyle = NationalInstruments.UI.FillStyle.VerticalGradient;
            this.tankILCD.Location = new System.Drawing.Point(15, 28);
            this.tankILCD.Name = "tankILCD";
            this.tankILCD.Range = new NationalInstruments.UI.Range(0D, 50D);
            this.tankILCD.ScalePosition = NationalInstruments.UI.NumericScalePosition.Right;
            this.tankILCD.Size = new System.Drawing.Size(100, 183);
            this.tankILCD.TabIndex = 1;
            this.tankILCD.Value = 1.25D;
            // 
            // waveformGraphILCD
            // 
            this.waveformGraphILCD.BackColor = System.Drawing.Color.Transparent;
            this.waveformGraphILCD.Border = NationalInstruments.UI.Border.None;
            this.waveformGraphILCD.Caption = "VLCD Current Consumption";
            this.waveformGraphILCD.CaptionBackColor = System.Drawing.Color.Transparent;
            this.waveformGraphILCD.ForeColor = System.Drawing.Color.Black;
            this.waveformGraphILCD.Location = new System.Drawing.Point(118, 10);
            this.waveformGraphILCD.Name = "waveformGraphILCD";
            this.waveformGraphILCD.PlotAreaBorder = NationalInstruments.UI.Border.None;
            this.waveformGraphILCD.PlotAreaColor = System.Drawing.Color.Transparent;
            this.waveformGraphILCD.PlotAreaImageAlignment = NationalInstruments.UI.ImageAlignment.Stretch;
            this.waveformGraphILCD.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot1});
            this.waveformGraphILCD.SelectionColor = System.Drawing.SystemColors.ControlLight;
            this.waveformGraphILCD.Size = new System.Drawing.Size(517, 221);
            this.waveformGraphILCD.TabIndex = 2;
            this.waveformGraphILCD.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.waveformGraphILCD.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // waveformPlot1
            // 
            this.waveformPlot1.HistoryCapacity = 100;
            this.waveformPlot1.LineColor = System.Drawing.Color.Blue;
            this.waveformPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.waveformPlot1.PointColor = System.Drawing.Color.Blue;
            this.waveformPlot1.XAxis = this.xAxis1;
            this.waveformPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.AutoMinorDivisionFrequency = 5;
            this.xAxis1.Caption = "Time";
            this.xAxis1.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.xAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.Range = new NationalInstruments.UI.Range(0D, 50D);
            this.xAxis1.Visible = false;
            // 
            // yAxis1
            // 
            this.yAxis1.AutoMinorDivisionFrequency = 20;
            this.yAxis1.BaseLineColor = System.Drawing.Color.Black;
            this.yAxis1.Caption = "IDD(VLCD) [uA]";
            this.yAxis1.CaptionForeColor = System.Drawing.Color.Blue;
            this.yAxis1.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MajorDivisions.TickLength = 3F;
            this.yAxis1.MinorDivisions.Interval = 5D;
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Range = new NationalInstruments.UI.Range(0D, 50D);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tankIDD
            // 
            this.tankIDD.Caption = "IDD(VDD) [uA]";
            this.tankIDD.CaptionBackColor = System.Drawing.Color.Transparent;
            this.tankIDD.CaptionPosition = NationalInstruments.UI.CaptionPosition.Top;
            this.tankIDD.FillBackColor = System.Drawing.Color.LightSteelBlue;
            this.tankIDD.FillColor = System.Drawing.Color.Red;
            this.tankIDD.FillStyle = NationalInstruments.UI.FillStyle.VerticalGradient;
            this.tankIDD.Location = new System.Drawing.Point(15, 251);
            this.tankIDD.Name = "tankIDD";
            this.tankIDD.Range = new NationalInstruments.UI.Range(0D, 1D);
            this.tankIDD.ScalePosition = NationalInstruments.UI.NumericScalePosition.Right;
            this.tankIDD.Size = new System.Drawing.Size(100, 183);
            this.tankIDD.TabIndex = 4;
            // 
            // labelIDDVLCD
            // 
            this.labelIDDVLCD.BackColor = System.Drawing.Color.Transparent;
            this.labelIDDVLCD.Location = new System.Drawing.Point(12, 201);
            this.labelIDDVLCD.Name = "labelIDDVLCD";
            this.labelIDDVLCD.Size = new System.Drawing.Size(100, 23);
            this.labelIDDVLCD.TabIndex = 5;
            this.labelIDDVLCD.Text = "label1";
            this.labelIDDVLCD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIDDVDD
            // 
            this.labelIDDVDD.BackColor = System.Drawing.Color.Transparent;
            this.labelIDDVDD.Location = new System.Drawing.Point(15, 424);
            this.labelIDDVDD.Name = "labelIDDVDD";
            this.labelIDDVDD.Size = new System.Drawing.Size(100, 23);
            this.labelIDDVDD.TabIndex = 6;
            this.labelIDDVDD.Text = "label1";
            this.labelIDDVDD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(118, 479);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // waveformGraphIDD
            // 
            this.waveformGraphIDD.BackColor = System.Drawing.Color.Transparent;
            this.waveformGraphIDD.Border = NationalInstruments.UI.Border.None;
            this.waveformGraphIDD.Caption = "VDD Current Consumption";
            this.waveformGraphIDD.CaptionBackColor = System.Drawing.Color.Transparent;
            this.waveformGraphIDD.ForeColor = System.Drawing.Color.Black;
            this.waveformGraphIDD.Location = new System.Drawing.Point(118, 236);
            this.waveformGraphIDD.Name = "waveformGraphIDD";
            this.waveformGraphIDD.PlotAreaBorder = NationalInstruments.UI.Border.None;
            this.waveformGraphIDD.PlotAreaColor = System.Drawing.Color.Transparent;
            this.waveformGraphIDD.PlotAreaImageAlignment = NationalInstruments.UI.ImageAlignment.Stretch;
            this.waveformGraphIDD.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot3});
            this.waveformGraphIDD.SelectionColor = System.Drawing.SystemColors.ControlLight;
            this.waveformGraphIDD.Size = new System.Drawing.Size(517, 221);
            this.waveformGraphIDD.TabIndex = 8;
            this.waveformGraphIDD.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.waveformGraphIDD.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis3});
            this.waveformGraphIDD.PlotDataChanged += new NationalInstruments.UI.XYPlotDataChangedEventHandler(this.waveformGraph2_PlotDataChanged);
            // 
            // waveformPlot3
            // 
            this.waveformPlot3.HistoryCapacity = 100;
            this.waveformPlot3.LineColor = System.Drawing.Color.Red;
            this.waveformPlot3.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.waveformPlot3.PointColor = System.Drawing.Color.Blue;
            this.waveformPlot3.XAxis = this.xAxis2;
            this.waveformPlot3.YAxis = this.yAxis3;
            // 
            // xAxis2
            // 
            this.xAxis2.AutoMinorDivisionFrequency = 5;
            this.xAxis2.Caption = "Time";
            this.xAxis2.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.xAxis2.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.xAxis2.MajorDivisions.GridVisible = true;
            this.xAxis2.Range = new NationalInstruments.UI.Range(0D, 2D);
            this.xAxis2.Visible = false;
            // 
            // yAxis3
            // 
            this.yAxis3.AutoMinorDivisionFrequency = 20;
            this.yAxis3.BaseLineColor = System.Drawing.Color.Black;
            this.yAxis3.Caption = "IDD(VLCD) [uA]";
            this.yAxis3.CaptionForeColor = System.Drawing.Color.Blue;
            this.yAxis3.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxis3.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxis3.MajorDivisions.GridVisible = true;
            this.yAxis3.MajorDivisions.TickLength = 3F;
            this.yAxis3.MinorDivisions.Interval = 5D;
            this.yAxis3.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis3.Range = new NationalInstruments.UI.Range(0D, 1D);
            // 
            // switchILCD
            // 
            this.switchILCD.CaptionVerticalOrientation = NationalInstruments.UI.VerticalCaptionOrientation.BottomToTop;
            this.switchILCD.Location = new System.Drawing.Point(644, 45);
            this.switchILCD.Name = "switchILCD";
            this.switchILCD.OffColor = System.Drawing.Color.DarkGreen;
            this.switchILCD.OnColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.switchILCD.Size = new System.Drawing.Size(57, 45);
            this.switchILCD.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.switchILCD.TabIndex = 10;
            this.toolTip1.SetToolTip(this.switchILCD, "Switch ON/OFF the ILCD datalogging");
            this.switchILCD.Value = true;
            this.switchILCD.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.switchILCD_StateChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(632, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 44);
            this.label1.TabIndex = 12;
            this.label1.Text = "ILCD Log \r\nON/OFF";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(632, 312);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 44);
            this.label2.TabIndex = 14;
            this.label2.Text = "IDD Log \r\nON/OFF";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // switchIDD
            // 
            this.switchIDD.CaptionVerticalOrientation = NationalInstruments.UI.VerticalCaptionOrientation.BottomToTop;
            this.switchIDD.Location = new System.Drawing.Point(644, 271);
            this.switchIDD.Name = "switchIDD";
            this.switchIDD.OffColor = System.Drawing.Color.DarkGreen;
            this.switchIDD.OnColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.switchIDD.Size = new System.Drawing.Size(57, 45);
            this.switchIDD.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.switchIDD.TabIndex = 13;
            this.toolTip1.SetToolTip(this.switchIDD, "Switch ON/OFF the IDD datalogging");
            this.switchIDD.Value = true;
            // 
            // OM13506ConsumptionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(719, 494);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.switchIDD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.switchILCD);
            this.Controls.Add(this.waveformGraphIDD);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelIDDVDD);
            this.Controls.Add(this.labelIDDVLCD);
            this.Controls.Add(this.tankIDD);
            this.Controls.Add(this.waveformGraphILCD);
            this.Controls.Add(this.tankILCD);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OM13506ConsumptionForm";
            this.Text = "Current Consumtion";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OM13506ConsumptionForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tankILCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraphILCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tankIDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraphIDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchILCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchIDD)).EndInit();
            this.ResumeLayout(false);

        }

        public NationalInstruments.UI.WindowsForms.Tank tankILCD;
        public NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraphILCD;
        private NationalInstruments.UI.WaveformPlot waveformPlot1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private System.Windows.Forms.Timer timer1;
        public NationalInstruments.UI.WindowsForms.Tank tankIDD;
        public System.Windows.Forms.Label labelIDDVLCD;
        public System.Windows.Forms.Label labelIDDVDD;
        private System.Windows.Forms.Button button1;
        public NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraphIDD;
        private NationalInstruments.UI.WaveformPlot waveformPlot3;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis3;
        private NationalInstruments.UI.WindowsForms.Switch switchILCD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private NationalInstruments.UI.WindowsForms.Switch switchIDD;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
