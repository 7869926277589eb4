// Stand-in for National Instruments Measurement Studio (NationalInstruments.UI.WindowsForms): the
// Slide, Switch, Tank and WaveformGraph controls, with only the members that the program's forms
// use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>
    /// Caption and designer support shared by the controls; the caption is drawn at the top.
    /// </summary>
    public abstract class CaptionedControl : Control, ISupportInitialize
    {
        protected CaptionedControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
        }

        public string Caption { get; set; } = "";
        public Color CaptionBackColor { get; set; }
        public Color CaptionForeColor { get; set; } = Color.Black;
        public Font CaptionFont { get; set; }
        /// <summary>
        /// CaptionPosition and CaptionVerticalOrientation are only stored here, and
        /// CaptionBackColor is never painted: DrawCaption always puts the caption at the top-left,
        /// unlike Measurement Studio, which lays the caption out by these properties.
        /// </summary>
        public CaptionPosition CaptionPosition { get; set; }
        public bool CaptionVisible { get; set; } = true;
        public VerticalCaptionOrientation CaptionVerticalOrientation { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The area left below the caption.
        /// </summary>
        protected Rectangle BelowCaption()
        {
            if (!CaptionVisible || Caption == "")
                return ClientRectangle;
            int CaptionHeight = (CaptionFont ?? Font).Height + 2;
            return new Rectangle(0, CaptionHeight, Width, Math.Max(1, Height - CaptionHeight));
        }

        /// <summary>
        /// Draws the caption and gives back the area left below it.
        /// </summary>
        protected Rectangle DrawCaption(Graphics Graphics)
        {
            if (CaptionVisible)
                using (Brush Brush = new SolidBrush(CaptionForeColor))
                    Graphics.DrawString(Caption, CaptionFont ?? Font, Brush, 0, 0);
            return BelowCaption();
        }
    }

    /// <summary>
    /// A numeric control whose Value stays within Range.
    /// </summary>
    public abstract class NumericControl : CaptionedControl
    {
        private Range _Range = new Range(0, 10);
        private double _Value;

        public Color FillColor { get; set; } = Color.Blue;

        public Range Range
        {
            get { return _Range; }
            set
            {
                _Range = value;
                Value = _Value;
                Invalidate();
            }
        }

        public double Value
        {
            get { return _Value; }
            set
            {
                double Clamped = Math.Max(_Range.Minimum, Math.Min(_Range.Maximum, value));
                if (Clamped == _Value)
                    return;
                _Value = Clamped;
                Invalidate();
                OnValueChanged();
            }
        }

        protected virtual void OnValueChanged() { }

        /// <summary>
        /// The vertical bar Value is drawn in, below the caption.
        /// </summary>
        protected Rectangle Bar(Rectangle Area)
        {
            return new Rectangle(Area.Left + Area.Width / 2 - 8, Area.Top + 6, 16, Math.Max(1, Area.Height - 12));
        }

        protected void DrawFill(Graphics Graphics, Rectangle Bar, Color BackColor)
        {
            int Filled = (int)(Bar.Height * _Range.Fraction(_Value));
            using (Brush Back = new SolidBrush(BackColor))
                Graphics.FillRectangle(Back, Bar);
            using (Brush Fill = new SolidBrush(FillColor))
                Graphics.FillRectangle(Fill, Bar.Left, Bar.Bottom - Filled, Bar.Width, Filled);
            Graphics.DrawRectangle(Pens.Gray, Bar);
        }
    }

    /// <summary>
    /// A vertical slider that the user drags or clicks; AfterChangeValue follows every change of
    /// Value, by the user or by code.
    /// </summary>
    public class Slide : NumericControl
    {
        public event AfterChangeNumericValueEventHandler AfterChangeValue;
        public SlideStyle SlideStyle { get; set; }

        protected override void OnValueChanged()
        {
            if (AfterChangeValue != null)
                AfterChangeValue(this, new AfterChangeNumericValueEventArgs());
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MoveTo(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                MoveTo(e);
        }

        private void MoveTo(MouseEventArgs e)
        {
            Rectangle Track = Bar(BelowCaption());
            Value = Range.Minimum + (Range.Maximum - Range.Minimum) * (Track.Bottom - e.Y) / Track.Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle Track = Bar(DrawCaption(e.Graphics));
            DrawFill(e.Graphics, Track, Color.White);
            int Thumb = Track.Bottom - (int)(Track.Height * Range.Fraction(Value));
            ControlPaint.DrawButton(e.Graphics, Track.Left - 8, Thumb - 5, Track.Width + 16, 10, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            using (Brush Brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Value.ToString("0"), Font, Brush, Track.Right + 10, Thumb - Font.Height / 2);
        }
    }

    /// <summary>
    /// Draws Value as a vertical fill within Range.
    /// </summary>
    public class Tank : NumericControl
    {
        public Color FillBackColor { get; set; } = Color.White;
        public FillStyle FillStyle { get; set; }
        /// <summary>
        /// ScalePosition and FillStyle are only stored: this Tank draws a plain solid fill with no
        /// scale or gradient, where Measurement Studio draws both.
        /// </summary>
        public NumericScalePosition ScalePosition { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle Area = DrawCaption(e.Graphics);
            DrawFill(e.Graphics, new Rectangle(Area.Left + 10, Area.Top + 4, Area.Width / 2, Math.Max(1, Area.Height - 30)), FillBackColor);
        }
    }

    /// <summary>
    /// A push button that toggles Value when clicked, in OnColor when on and OffColor when off;
    /// StateChanged follows every change, by the user or by code.
    /// </summary>
    public class Switch : CaptionedControl
    {
        private bool _Value;

        public event ActionEventHandler StateChanged;
        public Color OnColor { get; set; } = Color.Lime;
        public Color OffColor { get; set; } = Color.Green;
        public SwitchStyle SwitchStyle { get; set; }

        public bool Value
        {
            get { return _Value; }
            set
            {
                if (value == _Value)
                    return;
                _Value = value;
                Invalidate();
                if (StateChanged != null)
                    StateChanged(this, new ActionEventArgs());
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Value = !Value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle Button = new Rectangle(4, 4, Width - 8, Height - 8);
            using (Brush Brush = new SolidBrush(Value ? OnColor : OffColor))
                e.Graphics.FillRectangle(Brush, Button);
            ControlPaint.DrawBorder3D(e.Graphics, Button, Value ? Border3DStyle.Sunken : Border3DStyle.Raised);
        }
    }

    /// <summary>
    /// Draws each plot's data as a line, x over the plot's history, y scaled to its YAxis Range.
    /// </summary>
    public class WaveformGraph : CaptionedControl
    {
        public WaveformGraph()
        {
            Plots = new WaveformPlotCollection(this);
        }

        public event XYPlotDataChangedEventHandler PlotDataChanged;
        public WaveformPlotCollection Plots { get; private set; }
        /// <summary>
        /// XAxes and each plot's XAxis are not read when drawing. Here x runs over the history
        /// index from 0 to HistoryCapacity - 1, whereas Measurement Studio maps x through the axis
        /// Range.
        /// </summary>
        public List<XAxis> XAxes { get; } = new List<XAxis>();
        public List<YAxis> YAxes { get; } = new List<YAxis>();
        public Border Border { get; set; }
        public Border PlotAreaBorder { get; set; }
        public Color PlotAreaColor { get; set; }
        public ImageAlignment PlotAreaImageAlignment { get; set; }
        public Color SelectionColor { get; set; }

        internal void OnPlotDataChanged()
        {
            Invalidate();
            if (PlotDataChanged != null)
                PlotDataChanged(this, new XYPlotDataChangedEventArgs());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle Area = DrawCaption(e.Graphics);
            Area = new Rectangle(Area.Left + 40, Area.Top + 4, Math.Max(1, Area.Width - 50), Math.Max(1, Area.Height - 10));
            e.Graphics.DrawRectangle(Pens.Gray, Area);
            foreach (WaveformPlot Plot in Plots.Where(Plot => Plot.History.Length > 1))
            {
                Range YRange = (Plot.YAxis ?? YAxes.FirstOrDefault() ?? new YAxis()).Range;
                PointF[] Points = Plot.History.Select((Y, X) => new PointF(Area.Left + (float)Area.Width * X / (Plot.HistoryCapacity - 1), Area.Bottom - (float)(Area.Height * YRange.Fraction(Y)))).ToArray();
                using (Pen Pen = new Pen(Plot.LineColor))
                    e.Graphics.DrawLines(Pen, Points);
                using (Brush Brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(YRange.Maximum.ToString(), Font, Brush, 0, Area.Top);
                    e.Graphics.DrawString(YRange.Minimum.ToString(), Font, Brush, 0, Area.Bottom - Font.Height);
                }
            }
        }
    }
}
