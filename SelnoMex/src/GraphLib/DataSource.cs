/*
 * One curve of the plotter: its samples, name, colour, y range and grid, and the two callbacks
 * that give the text of its axis labels. cPoint is one sample of a curve.
 */
using System.Drawing;

namespace GraphLib
{
    /// <summary>
    /// One sample: x is the position on the time axis and y the value.
    /// </summary>
    public struct cPoint
    {
        public float x;
        public float y;
    }

    public class DataSource
    {
        /// <summary>
        /// Gives the text under the vertical grid line that falls on Samples[idx].
        /// </summary>
        public delegate string OnDrawXAxisLabelEvent(DataSource src, int idx);

        /// <summary>
        /// Gives the text beside the horizontal grid line at the y value.
        /// </summary>
        public delegate string OnDrawYAxisLabelEvent(DataSource src, float value);

        public OnDrawXAxisLabelEvent OnRenderXAxisLabel;
        public OnDrawYAxisLabelEvent OnRenderYAxisLabel;

        private cPoint[] samples = new cPoint[0];

        // y range and horizontal grid spacing, read by PlotterDisplayEx
        internal float MinY;
        internal float MaxY;
        internal float GridDistanceY;

        public DataSource()
        {
            Active = true;
            GraphColor = Color.Black;
        }

        /// <summary>
        /// Only active sources are drawn.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Written in the corner of the source's panel, in its colour.
        /// </summary>
        public string Name { get; set; }

        public Color GraphColor { get; set; }

        /// <summary>
        /// When set, the y range is fitted to the samples instead of the range set.
        /// </summary>
        public bool AutoScaleY { get; set; }

        /// <summary>
        /// When set, the source's panel spans its samples from the first x to the last instead
        /// of the display's x window, with vertical grid lines XAutoScaleOffset apart.
        /// </summary>
        public bool AutoScaleX { get; set; }

        public float XAutoScaleOffset { get; set; }

        /// <summary>
        /// Number of samples. Setting it allocates a new, zeroed Samples array of that length.
        /// </summary>
        public int Length
        {
            get
            {
                return samples.Length;
            }
            set
            {
                samples = new cPoint[value];
            }
        }

        public cPoint[] Samples
        {
            get
            {
                return samples;
            }
        }

        /// <summary>
        /// The y values at the bottom and top of the panel when AutoScaleY is off.
        /// </summary>
        public void SetDisplayRangeY(float min, float max)
        {
            MinY = min;
            MaxY = max;
        }

        /// <summary>
        /// Distance in y units between horizontal grid lines, counted from zero.
        /// </summary>
        public void SetGridDistanceY(float distance)
        {
            GridDistanceY = distance;
        }
    }
}
