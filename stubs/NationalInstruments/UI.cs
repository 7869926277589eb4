// Stand-in for National Instruments Measurement Studio (NationalInstruments.UI): only the types
// and members that the program's forms use. Properties that only set looks are kept as plain
// values.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    /// <summary>
    /// Holds the graph types that forms use, mostly as plain settable values. Adding a plot to a
    /// WaveformPlotCollection links it to that collection's graph. PlotY then keeps only the last
    /// HistoryCapacity values, so 1500 values with the default 1000 keep the final 1000, and asks a
    /// linked graph to redraw. Range.Fraction maps a value to its 0 to 1 position within Minimum
    /// and Maximum.
    /// </summary>
    public class Range
    {
        public Range(double Minimum, double Maximum)
        {
            this.Minimum = Minimum;
            this.Maximum = Maximum;
        }

        public double Minimum { get; private set; }
        public double Maximum { get; private set; }

        internal double Fraction(double Value)
        {
            return Math.Max(0, Math.Min(1, (Value - Minimum) / (Maximum - Minimum)));
        }
    }

    public enum CaptionPosition { Left, Top, Bottom }
    public enum SlideStyle { SunkenWithGrip }
    public enum SwitchStyle { PushButton3D }
    public enum FillStyle { VerticalGradient }
    public enum NumericScalePosition { Right }
    public enum Border { None }
    public enum ImageAlignment { Stretch }
    public enum ColorPrecedence { UserDefinedColor }
    public enum ScaleInteractionMode { None }
    public enum LineStyle { Dot }
    public enum AxisMode { Fixed }
    public enum VerticalCaptionOrientation { BottomToTop }

    public class AfterChangeNumericValueEventArgs : EventArgs { }
    public delegate void AfterChangeNumericValueEventHandler(object sender, AfterChangeNumericValueEventArgs e);
    public class ActionEventArgs : EventArgs { }
    public delegate void ActionEventHandler(object sender, ActionEventArgs e);
    public class XYPlotDataChangedEventArgs : EventArgs { }
    public delegate void XYPlotDataChangedEventHandler(object sender, XYPlotDataChangedEventArgs e);

    public class ScaleDivisions
    {
        public LineStyle GridLineStyle { get; set; }
        public bool GridVisible { get; set; }
        public float TickLength { get; set; }
        public double Interval { get; set; }
    }

    public class Axis
    {
        public int AutoMinorDivisionFrequency { get; set; }
        public string Caption { get; set; }
        public Color CaptionForeColor { get; set; }
        public ScaleInteractionMode InteractionMode { get; set; }
        public ScaleDivisions MajorDivisions { get; } = new ScaleDivisions();
        public ScaleDivisions MinorDivisions { get; } = new ScaleDivisions();
        public Range Range { get; set; } = new Range(0, 10);
        public bool Visible { get; set; } = true;
    }

    public class XAxis : Axis { }

    public class YAxis : Axis
    {
        public Color BaseLineColor { get; set; }
        public AxisMode Mode { get; set; }
    }

    public class WaveformPlot
    {
        public int HistoryCapacity { get; set; } = 1000;
        public Color LineColor { get; set; } = Color.Black;
        public ColorPrecedence LineColorPrecedence { get; set; }
        public Color PointColor { get; set; }
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        internal WaveformGraph Graph;
        internal double[] History = new double[0];

        /// <summary>
        /// Keeps the last HistoryCapacity values of Data and redraws the graph.
        /// </summary>
        public void PlotY(double[] Data)
        {
            History = Data.Skip(Math.Max(0, Data.Length - HistoryCapacity)).ToArray();
            if (Graph != null)
                Graph.OnPlotDataChanged();
        }
    }

    public class WaveformPlotCollection : Collection<WaveformPlot>
    {
        private readonly WaveformGraph _Graph;

        internal WaveformPlotCollection(WaveformGraph Graph)
        {
            _Graph = Graph;
        }

        public void AddRange(WaveformPlot[] Plots)
        {
            foreach (WaveformPlot Plot in Plots)
                Add(Plot);
        }

        protected override void InsertItem(int Index, WaveformPlot Plot)
        {
            Plot.Graph = _Graph;
            base.InsertItem(Index, Plot);
        }
    }
}
