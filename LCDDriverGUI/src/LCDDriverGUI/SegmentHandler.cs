using System;
using System.Drawing;
using System.Windows.Forms;

namespace LCDDriverGUI
{
    /// <summary>
    /// _State starts as true, but the picture is not redrawn until the first click or UpdateState.
    /// </summary>
    public class SegmentHandler
    {
        // Declaration of event which confirms that we change state of segment
        public delegate void SegmentEventHandler(byte Register, byte Bit, bool Status);
        /// <summary>
        /// Raised after each click with the new state, once the picture has been refreshed.
        /// </summary>
        public event SegmentEventHandler OnSegmentChange;
        // This is the image on which are dispalyed digits
        public PictureBox _Image;
        // Register and bit of segment
        public byte Register;
        public byte Bit;
        // Value of image (ON/OFF)
        private bool _State;

        // Constructor which initialize class. We set basic parameters
        public SegmentHandler(ref PictureBox Image, byte Register, byte Bit)
        {
            // Set absolute image on which are displayed segments from outside
            // So classes have the same pointer
            _Image = Image;
            // Bit of segment
            this.Bit = Bit;
            // Register of segment
            this.Register = Register;
            // Default value of segment
            _State = true;

            // Add function OnClickEvent to Image where are displayed segments
            Image.Click += OnClikEvent;
        }
        // Function which refresh images from state
        private void Refresh()
        {
            // If we are ON then display image
            if (_State)
            // Set Picture default image
            _Image.Image = _Image.InitialImage;
            // If we are OFF display nothing
            else
                _Image.Image = null;
        }
        // We can also update background image from outside
        public void UpdateState(bool State)
        {
            // Unlike a click, this does not raise OnSegmentChange, so it only syncs the picture to
            // a known state without reporting a change to the driver.
            _State = State;
            Refresh();
        }
        // OnClick image do this function
        void OnClikEvent(object sender, EventArgs e)
        {
            // Change state of segment
            if (_State)
                _State = false;
            else
                _State = true;

            // Refresh image
            Refresh();

            // Call handler for sending data to LCD Driver
            OnSegmentChange(Register, Bit, _State);
        }
        public void SetSegment(bool Status)
        {
        }
        // Read Segment from picture
        public bool GetSegment()
        {
            // Reports what the picture shows, not _State, so this is false whenever the image is
            // cleared, including when the segment is on but InitialImage is null.
            return _Image.Image == null ? false : true;
        }

    }
}
