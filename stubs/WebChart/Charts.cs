// REPLACEMENT for the WebChart charts: see ChartEngine.cs.
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;

namespace WebChart
{
    public class ChartPoint
    {
        public ChartPoint(string xValue, float yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public string XValue { get; set; }

        public float YValue { get; set; }
    }

    public abstract class Chart
    {
        private List<ChartPoint> data = new List<ChartPoint>();

        public List<ChartPoint> Data { get { return data; } }

        internal abstract void AddTo(GraphPane pane);
    }

    /// <summary>
    /// One slice a point, coloured from Colors in turn.
    /// </summary>
    public class PieChart : Chart
    {
        public Color[] Colors { get; set; }

        /// <summary>
        /// The slices are named on the pie only when no legend names them.
        /// </summary>
        internal override void AddTo(GraphPane pane)
        {
            pane.XAxis.IsVisible = false;
            pane.YAxis.IsVisible = false;
            pane.XAxis.MajorGrid.IsVisible = false;
            for (int i = 0; i < Data.Count; i++)
            {
                PieItem slice = pane.AddPieSlice(Data[i].YValue, Colors[i % Colors.Length], 0, Data[i].XValue);
                slice.LabelType = pane.Legend.IsVisible ? PieLabelType.None : PieLabelType.Name;
            }
        }
    }

    /// <summary>
    /// The points in order, each labelled with its name on the X axis.
    /// </summary>
    public class LineChart : Chart
    {
        internal override void AddTo(GraphPane pane)
        {
            string[] labels = new string[Data.Count];
            double[] values = new double[Data.Count];
            for (int i = 0; i < Data.Count; i++)
            {
                labels[i] = Data[i].XValue;
                values[i] = Data[i].YValue;
            }
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = labels;
            pane.AddCurve("", null, values, Color.Blue, SymbolType.None);
        }
    }
}
