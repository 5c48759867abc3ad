using System;
using System.Drawing;
using System.Windows.Forms;

namespace AnalogIO
{
    /// <summary>
    /// Meter of one analog channel (ADC or DAC) of the diagnostics: the channel name, a bar and
    /// the value within the range set by setMinMax, and for outputs a track bar whose release
    /// raises forceValue with the value picked.
    /// </summary>
    public class AnalogIO : UserControl
    {
        public delegate void forceValueEventHandler(object sender, double value, EventArgs e);
        public event forceValueEventHandler forceValue;

        private const int STEPS = 1000;
        private Label lblName;
        private Label lblValue;
        private ProgressBar bar;
        private TrackBar trackBar;
        private bool showTrackBar = true;
        private double min = 0d;
        private double max = 10d;

        public AnalogIO()
        {
            lblName = new Label();
            lblValue = new Label();
            bar = new ProgressBar();
            trackBar = new TrackBar();
            SuspendLayout();
            lblName.SetBounds(2, 2, 110, 20);
            lblValue.SetBounds(116, 2, 80, 20);
            lblValue.TextAlign = ContentAlignment.MiddleRight;
            bar.SetBounds(2, 24, 194, 16);
            bar.Minimum = 0;
            bar.Maximum = STEPS;
            trackBar.SetBounds(2, 42, 194, 30);
            trackBar.Minimum = 0;
            trackBar.Maximum = STEPS;
            trackBar.TickFrequency = STEPS / 10;
            trackBar.LargeChange = STEPS / 10;
            trackBar.Scroll += new EventHandler(trackBar_Scroll);
            trackBar.MouseUp += new MouseEventHandler(trackBar_MouseUp);
            trackBar.KeyUp += new KeyEventHandler(trackBar_KeyUp);
            Controls.Add(lblName);
            Controls.Add(lblValue);
            Controls.Add(bar);
            Controls.Add(trackBar);
            Size = new Size(200, 76);
            Enabled = false;
            ResumeLayout(false);
            setValue(0d);
        }

        public string IOname
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public bool ShowTrackBar
        {
            get { return showTrackBar; }
            set { showTrackBar = value; trackBar.Visible = value; }
        }

        public void setMinMax(double min, double max)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// Shows the value; the bar is the value's place in the range, clamped to its ends.
        /// </summary>
        public void setValue(double value)
        {
            lblValue.Text = value.ToString("0.00");
            bar.Value = ToSteps(value);
        }

        private int ToSteps(double value)
        {
            if (max <= min) return 0;
            int steps = (int)Math.Round((value - min) / (max - min) * STEPS);
            return Math.Max(0, Math.Min(STEPS, steps));
        }

        private double TrackValue()
        {
            return min + (max - min) * trackBar.Value / STEPS;
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            lblValue.Text = TrackValue().ToString("0.00");
        }

        private void trackBar_MouseUp(object sender, MouseEventArgs e)
        {
            OnForceValue();
        }

        private void trackBar_KeyUp(object sender, KeyEventArgs e)
        {
            OnForceValue();
        }

        private void OnForceValue()
        {
            if (forceValue != null) forceValue(this, TrackValue(), EventArgs.Empty);
        }
    }
}
