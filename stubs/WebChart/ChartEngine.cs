// REPLACEMENT for the WebChart library, which no package registry serves. Only the members that
// the program calls; the drawing is handed to ZedGraph.
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;

namespace WebChart
{
    public enum GridLines { Vertical }

    public enum LegendPosition { Right }

    public class ChartText
    {
        public ChartText()
        {
        }

        /// <summary>
        /// ZedGraph lays out its own axis text, so the format is not kept.
        /// </summary>
        public ChartText(StringFormat format)
        {
        }

        public string Text { get; set; }
    }

    public class ChartLegend
    {
        public LegendPosition Position { get; set; }

        public int Width { get; set; }
    }

    public class ChartCollection : List<Chart>
    {
        public ChartCollection(ChartEngine engine)
        {
        }
    }

    /// <summary>
    /// Draws its charts, title and legend into a bitmap of its Size.
    /// </summary>
    public class ChartEngine
    {
        private ChartLegend legend = new ChartLegend();

        public ChartText Title { get; set; }

        public ChartText XTitle { get; set; }

        public ChartCollection Charts { get; set; }

        public GridLines GridLines { get; set; }

        public ChartLegend Legend { get { return legend; } }

        public bool HasChartLegend { get; set; }

        public ChartText YAxisFont { get; set; }

        public Size Size { get; set; }

        public Bitmap GetBitmap()
        {
            GraphPane pane = new GraphPane(new RectangleF(0, 0, Size.Width, Size.Height),
                Title == null ? "" : Title.Text, XTitle == null ? "" : XTitle.Text, "");
            pane.Legend.IsVisible = HasChartLegend;
            // A legend asked to be too wide for the right side goes below, so the chart keeps room.
            pane.Legend.Position = Legend.Width * 2 < Size.Width ? LegendPos.Right : LegendPos.Bottom;
            pane.XAxis.MajorGrid.IsVisible = GridLines == GridLines.Vertical;
            foreach (Chart chart in Charts)
            {
                chart.AddTo(pane);
            }
            Bitmap bitmap = new Bitmap(Size.Width, Size.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                pane.AxisChange(graphics);
                pane.Draw(graphics);
            }
            return bitmap;
        }
    }
}
