/*
 * The plotter control: draws each active DataSource's samples as a line in its colour, in panels
 * arranged by PanelLayout, over the x window and grids set, with each source's y range set or
 * autoscaled. Axis label text comes from the sources' callbacks. A scroll bar along the bottom
 * moves the x window over samples that reach past it. PlotterGraphPaneEx holds the layouts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraphLib
{
    public class PlotterGraphPaneEx
    {
        /// <summary>
        /// NORMAL: a panel per source, one under the other, each with its own x labels.
        /// STACKED: one panel, each source in its own horizontal band of it.
        /// VERTICAL_ARRANGED: a panel per source, one under the other, sharing the x labels
        /// under the bottom one. TILES_VER / TILES_HOR: panels in a grid, filled column by column
        /// or row by row. OVERLAID: every source drawn over the whole of one panel.
        /// </summary>
        public enum LayoutMode
        {
            NORMAL,
            STACKED,
            VERTICAL_ARRANGED,
            TILES_VER,
            TILES_HOR,
            OVERLAID
        }
    }

    public class PlotterDisplayEx : Control
    {
        private const int LabelWidth = 48;   // room left of a panel for the y labels
        private const int LabelHeight = 16;  // room under a panel for the x labels
        private const int Gap = 6;

        private class Panel
        {
            public Rectangle Plot;
            public bool XLabels;
            public bool Bands;
            public List<DataSource> Sources = new List<DataSource>();
        }

        private List<DataSource> dataSources = new List<DataSource>();
        private PlotterGraphPaneEx.LayoutMode panelLayout = PlotterGraphPaneEx.LayoutMode.NORMAL;
        private SmoothingMode smoothing = SmoothingMode.None;
        private Color backgroundColorTop = Color.White;
        private Color backgroundColorBot = Color.White;
        private Color solidGridColor = Color.Gray;
        private Color dashedGridColor = Color.Gray;
        private Color graphBoxColor = Color.Black;
        private bool doubleBuffering = true;
        private float playSpeed = 0.5f;
        private float startX = 0;
        private float endX = 1;
        private float gridDistanceX = 0;
        private int gridOriginX = 0;
        private BackBuffer backBuffer = new BackBuffer();
        private HScrollBar scrollBar = new HScrollBar();

        public PlotterDisplayEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw, true);
            scrollBar.Dock = DockStyle.Bottom;
            scrollBar.Enabled = false;
            scrollBar.ValueChanged += new EventHandler(scrollBar_ValueChanged);
            Controls.Add(scrollBar);
        }

        public List<DataSource> DataSources
        {
            get { return dataSources; }
        }

        public PlotterGraphPaneEx.LayoutMode PanelLayout
        {
            get { return panelLayout; }
            set { panelLayout = value; Invalidate(); }
        }

        /// <summary>
        /// Smoothing used for the curves.
        /// </summary>
        public SmoothingMode Smoothing
        {
            get { return smoothing; }
            set { smoothing = value; Invalidate(); }
        }

        /// <summary>
        /// Panels are filled with a vertical gradient from BackgroundColorTop to BackgroundColorBot.
        /// </summary>
        public Color BackgroundColorTop
        {
            get { return backgroundColorTop; }
            set { backgroundColorTop = value; Invalidate(); }
        }

        public Color BackgroundColorBot
        {
            get { return backgroundColorBot; }
            set { backgroundColorBot = value; Invalidate(); }
        }

        public Color SolidGridColor
        {
            get { return solidGridColor; }
            set { solidGridColor = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the dashed zero line, drawn when a panel's y range goes below zero.
        /// </summary>
        public Color DashedGridColor
        {
            get { return dashedGridColor; }
            set { dashedGridColor = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the frame round each panel.
        /// </summary>
        public Color GraphBoxColor
        {
            get { return graphBoxColor; }
            set { graphBoxColor = value; Invalidate(); }
        }

        /// <summary>
        /// When set, each frame is drawn in a BackBuffer first and copied to the screen in one go.
        /// </summary>
        public bool DoubleBuffering
        {
            get { return doubleBuffering; }
            set { doubleBuffering = value; Invalidate(); }
        }

        /// <summary>
        /// Part of the x window that one click on a scroll bar arrow moves it by.
        /// </summary>
        public float PlaySpeed
        {
            get { return playSpeed; }
            set { playSpeed = value; Invalidate(); }
        }

        /// <summary>
        /// The x values at the left and right edges of the panels, before scrolling.
        /// </summary>
        public void SetDisplayRangeX(float x0, float x1)
        {
            startX = x0;
            endX = x1;
            Invalidate();
        }

        /// <summary>
        /// Distance in x units between vertical grid lines, counted from the grid origin.
        /// </summary>
        public void SetGridDistanceX(float distance)
        {
            gridDistanceX = distance;
            Invalidate();
        }

        /// <summary>
        /// Puts the vertical grid lines at x, x + distance, ...
        /// </summary>
        public void ResetGridOriginX(int x)
        {
            gridOriginX = x;
            Invalidate();
        }

        /// <summary>
        /// Scrolls back to the start, so the next drawing shows the window from its first x.
        /// </summary>
        public void ResetUserGridIndex()
        {
            scrollBar.Value = 0;
            Invalidate();
        }

        private void scrollBar_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (doubleBuffering && backBuffer.Init(e.Graphics, ClientSize.Width, ClientSize.Height))
            {
                Render(backBuffer.g);
                backBuffer.Render(e.Graphics);
            }
            else
            {
                Render(e.Graphics);
            }
        }

        private void Render(Graphics g)
        {
            g.Clear(BackColor);
            List<DataSource> active = new List<DataSource>();
            foreach (DataSource s in dataSources)
            {
                if (s.Active)
                    active.Add(s);
            }
            UpdateScrollBar(active);
            if (active.Count == 0)
                return;

            Rectangle area = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height - scrollBar.Height);
            foreach (Panel p in Arrange(active, area))
            {
                if (p.Plot.Width > 2 && p.Plot.Height > 2)
                    DrawPanel(g, p);
            }
        }

        // The scroll range reaches from the window's start to the last sample of the sources
        // that follow the display's x window.
        private void UpdateScrollBar(List<DataSource> active)
        {
            float last = endX;
            foreach (DataSource s in active)
            {
                if (!s.AutoScaleX && s.Length > 0)
                    last = Math.Max(last, s.Samples[s.Length - 1].x);
            }
            int width = Math.Max(1, (int)(endX - startX));
            scrollBar.Maximum = Math.Max(0, (int)Math.Ceiling(last - startX));
            scrollBar.LargeChange = width;
            scrollBar.SmallChange = Math.Max(1, (int)(width * playSpeed));
            scrollBar.Enabled = last > endX;
        }

        private List<Panel> Arrange(List<DataSource> active, Rectangle area)
        {
            List<Panel> panels = new List<Panel>();
            int n = active.Count;
            switch (panelLayout)
            {
                case PlotterGraphPaneEx.LayoutMode.STACKED:
                case PlotterGraphPaneEx.LayoutMode.OVERLAID:
                {
                    Panel p = MakePanel(area, Gap, true);
                    p.Bands = panelLayout == PlotterGraphPaneEx.LayoutMode.STACKED;
                    p.Sources.AddRange(active);
                    panels.Add(p);
                    break;
                }
                case PlotterGraphPaneEx.LayoutMode.TILES_VER:
                case PlotterGraphPaneEx.LayoutMode.TILES_HOR:
                {
                    bool byColumn = panelLayout == PlotterGraphPaneEx.LayoutMode.TILES_VER;
                    int side = (int)Math.Ceiling(Math.Sqrt(n));
                    int rows = byColumn ? side : (n + side - 1) / side;
                    int cols = byColumn ? (n + side - 1) / side : side;
                    for (int i = 0; i < n; i++)
                    {
                        int r = byColumn ? i % rows : i / cols;
                        int c = byColumn ? i / rows : i % cols;
                        Rectangle cell = new Rectangle(area.X + c * area.Width / cols, area.Y + r * area.Height / rows, area.Width / cols, area.Height / rows);
                        Panel p = MakePanel(cell, Gap, true);
                        p.Sources.Add(active[i]);
                        panels.Add(p);
                    }
                    break;
                }
                default:
                {
                    // NORMAL and VERTICAL_ARRANGED: one under the other, the latter touching and
                    // labelled on x only at the bottom.
                    bool shared = panelLayout == PlotterGraphPaneEx.LayoutMode.VERTICAL_ARRANGED;
                    for (int i = 0; i < n; i++)
                    {
                        Rectangle cell = new Rectangle(area.X, area.Y + i * area.Height / n, area.Width, area.Height / n);
                        Panel p = MakePanel(cell, (shared && i > 0) ? 0 : Gap, !shared || i == n - 1);
                        p.Sources.Add(active[i]);
                        panels.Add(p);
                    }
                    break;
                }
            }
            return panels;
        }

        private Panel MakePanel(Rectangle cell, int top, bool xLabels)
        {
            Panel p = new Panel();
            p.XLabels = xLabels;
            int bottom = xLabels ? LabelHeight : 0;
            p.Plot = new Rectangle(cell.X + LabelWidth, cell.Y + top, cell.Width - LabelWidth - Gap, cell.Height - top - bottom);
            return p;
        }

        private void DrawPanel(Graphics g, Panel p)
        {
            Rectangle r = p.Plot;
            using (LinearGradientBrush back = new LinearGradientBrush(r, backgroundColorTop, backgroundColorBot, LinearGradientMode.Vertical))
                g.FillRectangle(back, r);

            using (Pen solid = new Pen(solidGridColor))
            using (Pen dashed = new Pen(dashedGridColor))
            using (Brush text = new SolidBrush(ForeColor))
            {
                dashed.DashStyle = DashStyle.Dash;

                // x window and vertical grid follow the panel's first source
                DataSource first = p.Sources[0];
                float x0, x1, distX, originX;
                if (first.AutoScaleX && first.Length > 1)
                {
                    x0 = first.Samples[0].x;
                    x1 = first.Samples[first.Length - 1].x;
                    distX = first.XAutoScaleOffset;
                    originX = x0;
                }
                else
                {
                    x0 = startX + scrollBar.Value;
                    x1 = endX + scrollBar.Value;
                    distX = gridDistanceX;
                    originX = gridOriginX;
                }
                if (x1 <= x0)
                    x1 = x0 + 1;

                if (distX > 0)
                {
                    for (int k = (int)Math.Ceiling((x0 - originX) / distX); originX + k * distX <= x1; k++)
                    {
                        float gx = originX + k * distX;
                        float px = r.Left + (gx - x0) * r.Width / (x1 - x0);
                        g.DrawLine(solid, px, r.Top, px, r.Bottom);
                        int idx = FirstIndexAtOrAfter(first, gx);
                        if (p.XLabels && idx < first.Length)
                        {
                            string label = first.OnRenderXAxisLabel != null ? first.OnRenderXAxisLabel(first, idx) : first.Samples[idx].x.ToString();
                            SizeF size = g.MeasureString(label, Font);
                            g.DrawString(label, Font, text, Math.Max(0, Math.Min(ClientSize.Width - size.Width, px - size.Width / 2)), r.Bottom + 1);
                        }
                    }
                }

                for (int i = 0; i < p.Sources.Count; i++)
                {
                    DataSource s = p.Sources[i];
                    Rectangle band = r;
                    if (p.Bands)
                        band = new Rectangle(r.X, r.Y + i * r.Height / p.Sources.Count, r.Width, r.Height / p.Sources.Count);
                    float y0, y1;
                    RangeY(s, out y0, out y1);

                    // An overlaid panel shows the grid and y labels of its first source only.
                    if (i == 0 || p.Bands)
                    {
                        if (p.Bands && i > 0)
                            g.DrawLine(solid, band.Left, band.Top, band.Right, band.Top);
                        DrawGridY(g, s, band, y0, y1, solid, dashed, text);
                    }
                    DrawCurve(g, s, band, x0, x1, y0, y1);
                    if (s.Name != null)
                    {
                        using (Brush name = new SolidBrush(s.GraphColor))
                            g.DrawString(s.Name, Font, name, band.Left + 3, band.Top + 2 + (p.Bands ? 0 : i * Font.Height));
                    }
                }
            }
            using (Pen box = new Pen(graphBoxColor))
                g.DrawRectangle(box, r);
        }

        private void RangeY(DataSource s, out float y0, out float y1)
        {
            y0 = s.MinY;
            y1 = s.MaxY;
            if (s.AutoScaleY && s.Length > 0)
            {
                y0 = y1 = s.Samples[0].y;
                foreach (cPoint pt in s.Samples)
                {
                    y0 = Math.Min(y0, pt.y);
                    y1 = Math.Max(y1, pt.y);
                }
                float pad = (y1 - y0) * 0.05f;
                y0 -= pad;
                y1 += pad;
            }
            if (y1 <= y0)
            {
                y0 -= 1;
                y1 += 1;
            }
        }

        // Horizontal grid lines at multiples of the source's grid distance, each labelled through
        // its callback; the zero line is dashed when the range goes below zero.
        private void DrawGridY(Graphics g, DataSource s, Rectangle band, float y0, float y1, Pen solid, Pen dashed, Brush text)
        {
            float dist = s.GridDistanceY;
            if (dist <= 0 || band.Height < 1)
                return;
            // Lines closer than 10 pixels step up to the range's leading power of ten, and on
            // by tens from there.
            if (band.Height * dist / (y1 - y0) < 10)
                dist = Math.Abs(Utilities.MostSignificantDigit(y1 - y0));
            while (band.Height * dist / (y1 - y0) < 10)
                dist *= 10;
            for (int k = (int)Math.Ceiling(y0 / dist); k * dist <= y1; k++)
            {
                float gy = k * dist;
                float py = band.Bottom - (gy - y0) * band.Height / (y1 - y0);
                g.DrawLine((k == 0 && y0 < 0) ? dashed : solid, band.Left, py, band.Right, py);
                string label = s.OnRenderYAxisLabel != null ? s.OnRenderYAxisLabel(s, gy) : gy.ToString();
                SizeF size = g.MeasureString(label, Font);
                g.DrawString(label, Font, text, band.Left - size.Width - 2, py - size.Height / 2);
            }
        }

        // The samples inside the x window, plus one either side so the line reaches the edges.
        private void DrawCurve(Graphics g, DataSource s, Rectangle band, float x0, float x1, float y0, float y1)
        {
            int from = Math.Max(0, FirstIndexAtOrAfter(s, x0) - 1);
            int to = Math.Min(s.Length - 1, FirstIndexAtOrAfter(s, x1));
            if (to - from < 1)
                return;
            PointF[] points = new PointF[to - from + 1];
            for (int i = from; i <= to; i++)
            {
                float px = band.Left + (s.Samples[i].x - x0) * band.Width / (x1 - x0);
                float py = band.Bottom - (s.Samples[i].y - y0) * band.Height / (y1 - y0);
                points[i - from] = new PointF(px, Math.Max(band.Top - 1, Math.Min(band.Bottom + 1, py)));
            }
            g.SetClip(band);
            g.SmoothingMode = smoothing;
            using (Pen pen = new Pen(s.GraphColor))
                g.DrawLines(pen, points);
            g.SmoothingMode = SmoothingMode.None;
            g.ResetClip();
        }

        // Samples are in rising x; returns Length when every x is below the value.
        private static int FirstIndexAtOrAfter(DataSource s, float x)
        {
            int lo = 0;
            int hi = s.Length;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (s.Samples[mid].x < x)
                    lo = mid + 1;
                else
                    hi = mid;
            }
            return lo;
        }
    }
}
