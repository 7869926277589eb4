/*
 * Shows live current draw on two supply rails of the board and holds a one-shot calibration
 * routine. On each timer tick, if the board is open, each channel whose switch is on shifts its
 * 100-sample buffer left, appends a new reading from the MdiParent's board, plots the whole
 * buffer, and shows the mean of the ten newest samples on a label and a tank gauge. The click
 * handler walks the board through a fixed series of I2C writes and reads an ADC value after each
 * one. It then fits a line with GenerateLinearBestFit and passes the slope and intercept back to
 * the board. Closing the window only hides it, so the buffers persist and the timer keeps ticking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace LCDDriverGUI
{
    public partial class OM13506ConsumptionForm : Form
    {
        public class XYPoint
        {
            public double X;
            public double Y;
        }

        /// <summary>
        /// Each buffer holds the last 100 samples, with the oldest at index 0 and the newest at the
        /// end. The size matches the plots' HistoryCapacity of 100, and the whole array is
        /// replotted on every tick.
        /// </summary>
        public double[] IDDVLCDBuffer = new double[100];
        public double[] IDDVDDBuffer = new double[100];
        /// <summary>
        /// Set by the constructor and used only by the calibration handler; the timer reaches the
        /// board through MdiParent instead.
        /// </summary>
        private MainForm _MainForm;

        public OM13506ConsumptionForm(MainForm MainForm)
        {
            InitializeComponent();

            _MainForm = MainForm;
        }

        /// <summary>
        /// Does a one-pass least-squares fit from running sums over
        /// xVals[inclusiveStart..exclusiveEnd). Pearson r is computed as
        /// (nΣxy−ΣxΣy)/√((nΣx²−(Σx)²)(nΣy²−(Σy)²)), and slope is sCo/ssX. Example with
        /// (0,1),(1,3),(2,5): sCo=13−9=4 and ssX=5−3=2, so slope=2, intercept=3−2·1=1 and r²=1.
        /// </summary>
        public static void LinearRegression(double[] xVals, double[] yVals,
                                               int inclusiveStart, int exclusiveEnd,
                                               out double rsquared, out double yintercept,
                                               out double slope)
        {
            double sumOfX = 0;
            double sumOfY = 0;
            double sumOfXSq = 0;
            double sumOfYSq = 0;
            double ssX = 0;
            double ssY = 0;
            double sumCodeviates = 0;
            double sCo = 0;
            // An empty range makes count 0, so every output becomes NaN. If all x values are
            // equal, ssX is 0 and the slope is not finite.
            double count = exclusiveEnd - inclusiveStart;
            double meanX = 0;
            double meanY = 0;

            for (int ctr = inclusiveStart; ctr < exclusiveEnd; ctr++)
            {
                double x = xVals[ctr];
                double y = yVals[ctr];
                sumCodeviates += x * y;
                sumOfX += x;
                sumOfY += y;
                sumOfXSq += x * x;
                sumOfYSq += y * y;
            }
            ssX = sumOfXSq - ((sumOfX * sumOfX) / count);
            ssY = sumOfYSq - ((sumOfY * sumOfY) / count);
            double RNumerator = (count * sumCodeviates) - (sumOfX * sumOfY);
            double RDenom = (count * sumOfXSq - (sumOfX * sumOfX))
             * (count * sumOfYSq - (sumOfY * sumOfY));
            sCo = sumCodeviates - ((sumOfX * sumOfY) / count);

            meanX = sumOfX / count;
            meanY = sumOfY / count;
            double dblR = RNumerator / Math.Sqrt(RDenom);
            rsquared = dblR * dblR;
            yintercept = meanY - ((sCo / ssX) * meanX);
            slope = sCo / ssX;
        }

        /// <summary>
        /// Fills the client area with a top-to-bottom gradient from white to light blue. The base
        /// method isn't called, so this replaces the default background fill.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, Color.White, Color.LightBlue, 90f))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            double PointY;
            double IDDaverage;

            PointY = 0;

            // While the board is closed the tick does nothing, and the plots and gauges keep their
            // last values.
            if ((MdiParent as MainForm).OM13506Board.IsOpen())
            {
                try
                {
                    if (switchILCD.Value == true)
                    {

                        IDDaverage = 0;
                        //Shift
                        for (int i = 0; i < IDDVLCDBuffer.Length - 1; i++)
                        {
                            IDDVLCDBuffer[i] = IDDVLCDBuffer[i + 1];
                            if (i >= (IDDVLCDBuffer.Length - 10))  IDDaverage += IDDVLCDBuffer[i];
                        }
                        if ((MdiParent as MainForm).OM13506Board.GetVLCDCurrent(ref PointY) == true)
                        {
                            IDDVLCDBuffer[IDDVLCDBuffer.Length - 1] = PointY;
                        }
                        else
                        {
                            // A failed read is stored as 0, so it appears on the plot and lowers
                            // the ten-sample average.
                            IDDVLCDBuffer[IDDVLCDBuffer.Length - 1] = 0;
                        }
                        IDDaverage += IDDVLCDBuffer[IDDVLCDBuffer.Length - 1];
                        IDDaverage /= 10;
                        waveformPlot1.PlotY(IDDVLCDBuffer);
                        labelIDDVLCD.Text = String.Format("{0:0.0} μA", IDDaverage);
                        tankILCD.Value = IDDaverage;
                    }

                     // Uses the same shift-and-average scheme for the VDD rail, but shows two
                     // decimals to suit its 0..1 gauge range.
                     if (switchIDD.Value == true)
                    {
                        IDDaverage = 0;
                        //Shift
                        for (int i = 0; i < IDDVDDBuffer.Length - 1; i++)
                        {
                            IDDVDDBuffer[i] = IDDVDDBuffer[i + 1];
                            if (i >= (IDDVDDBuffer.Length - 10)) IDDaverage += IDDVDDBuffer[i];
                        }
                       
                        if ((MdiParent as MainForm).OM13506Board.GetVDDCurrent(ref PointY) == true)
                        {
                            IDDVDDBuffer[IDDVDDBuffer.Length - 1] = PointY;
                        }
                        else
                        {
                            IDDVDDBuffer[IDDVDDBuffer.Length - 1] = 0;
                        }
                        IDDaverage += IDDVDDBuffer[IDDVDDBuffer.Length - 1];
                        IDDaverage /= 10;
                        waveformPlot3.PlotY(IDDVDDBuffer);
                        labelIDDVDD.Text = String.Format("{0:0.00} μA", IDDaverage);
                        tankIDD.Value = IDDaverage;
                    }

                    // Repaints the whole form, including the gradient background, after the
                    // controls have been updated.
                    Refresh();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Fits Y = aX + c by least squares, with a = (mean of XY − avgX·avgY)/(mean of X² −
        /// avgX²). Note that b is computed as a·avgX − avgY, which is the negated intercept, and
        /// the returned points are a·X − b. Example with (0,1),(1,3): a=2, b=−1, and the fitted Y
        /// is 2X+1. An empty list throws InvalidOperationException from Average.
        /// </summary>
        public static List<XYPoint> GenerateLinearBestFit(List<XYPoint> points, out double a, out double b)
        {
            int num_pts = points.Count;
            double avg_x = points.Average(point => point.X);
            double avg_y = points.Average(point => point.Y);
            double sum_x2 = points.Sum(point => point.X * point.X);
            double sum_xy = points.Sum(point => point.X * point.Y);

            a = (sum_xy / num_pts - avg_x * avg_y) / (sum_x2 / num_pts - avg_x * avg_x);
            b = a * avg_x - avg_y;

            double slopeValue = a;
            double offsetValue = b;
            return points
                .Select(point => new XYPoint { X = point.X, Y = slopeValue * point.X - offsetValue })
                .ToList();
        }
        /// <summary>
        /// Runs eight steps, each made of a command write, a 3 s wait and an ADC read paired with a
        /// fixed X constant. Because this runs on the UI thread, the form doesn't respond for about
        /// 24 s. A failed read just drops that point from the fit.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
             ushort adcdata;
            double yintercept;
            double slope;
            List<XYPoint> points = new List<XYPoint>();

            adcdata = 0;

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x04, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff }); //Load all 0xF in all Segments

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x00 }); //Turnoff Segments


            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 11.9, Y = adcdata });
            }

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x04 }); //Turnon LCDSEGL4
            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 20.5, Y = adcdata });
            }

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x08 }); //Turnon LCDSEGL8
            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 28.8, Y = adcdata });
            }

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x0c }); //Turnon LCDSEGL12
            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 36.7, Y = adcdata });
            }

            // Repeats the same four-step sequence after loading the opposite segment pattern,
            // adding four more points to the fit.
            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x04, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 }); //Load all 0x0 in all Segments

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x00 }); //Turnoff Segments

            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 4.27, Y = adcdata });
            }

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x04 }); //Turnon LCDSEGL4
            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 5.93, Y = adcdata });
            }

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x08 }); //Turnon LCDSEGL8
            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 7.58, Y = adcdata });
            }

            _MainForm.OM13506Board.I2CWrite(new byte[] { 0x01, 0x0c }); //Turnon LCDSEGL12
            Thread.Sleep(3000);//Give time for Capacitors to Stabilize

            if (_MainForm.BoardInterface.GetADCI5V0M(ref adcdata) == true)
            {
                points.Add(new XYPoint { X = 9.20, Y = adcdata });
            }

            // The slope output receives a and the yintercept output receives b, the negated
            // intercept. Negating it below therefore hands the board the actual intercept.
            GenerateLinearBestFit(points, out slope, out yintercept);
            _MainForm.OM13506Board.SetVLCDCurrentConst(slope, -yintercept);
        }

        private void waveformGraph2_PlotDataChanged(object sender, NationalInstruments.UI.XYPlotDataChangedEventArgs e)
        {

        }

        /// <summary>
        /// Cancelling the close and hiding the form keeps the instance alive, so it can be shown
        /// again with its history intact.
        /// </summary>
        private void OM13506ConsumptionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Visible = false;
            e.Cancel = true;
        }

        private void switchVLCD_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void switchILCD_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {

        }
    }
}
