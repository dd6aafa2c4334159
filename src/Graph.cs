using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WebChart;

namespace Herbal
{
    /// <summary>
    /// Plots one statistic, chosen among the universe's reports, against the tick number, over the
    /// reports received since the window opened.
    /// </summary>
    public class Graph : Form
    {
        private IContainer components = null;
        private ComboBox cBoxStatistic;
        private PictureBox pbGraph;

        private ChartEngine engine;
        private LineChart line;

        /// <summary>
        /// Tick number and value of every statistic received, by statistic name. Control hands over
        /// the same Hashtable on every report, so the values are copied.
        /// </summary>
        private Dictionary<string, List<PointF>> series = new Dictionary<string, List<PointF>>();

        public Graph()
        {
            InitializeComponent();

            engine = new ChartEngine();
            engine.Title = new ChartText();
            engine.XTitle = new ChartText();
            engine.XTitle.Text = "Tick number";
            engine.Charts = new ChartCollection(engine);
            engine.GridLines = GridLines.Vertical;
            engine.HasChartLegend = false;
            line = new LineChart();
            engine.Charts.Add(line);

            foreach (string report in Control.universe.Reports)
            {
                cBoxStatistic.Items.Add(report);
            }
            if (cBoxStatistic.Items.Count > 0)
            {
                cBoxStatistic.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Called by Control on the simulation thread for every report, while it holds its graphs
        /// lock; the window is redrawn on its own thread.
        /// </summary>
        public void AddData(Hashtable reportData)
        {
            lock (series)
            {
                float tick = (float)reportData["Tick number"];
                foreach (DictionaryEntry entry in reportData)
                {
                    string name = (string)entry.Key;
                    if (!series.ContainsKey(name))
                    {
                        series[name] = new List<PointF>();
                    }
                    series[name].Add(new PointF(tick, (float)entry.Value));
                }
            }
            BeginInvoke(new MethodInvoker(RefreshGraph));
        }

        private void RefreshGraph()
        {
            if (IsDisposed || cBoxStatistic.SelectedItem == null)
            {
                return;
            }
            string statistic = (string)cBoxStatistic.SelectedItem;
            line.Data.Clear();
            lock (series)
            {
                if (series.ContainsKey(statistic))
                {
                    foreach (PointF point in series[statistic])
                    {
                        line.Data.Add(new ChartPoint(point.X.ToString(), point.Y));
                    }
                }
            }
            engine.Title.Text = statistic;
            engine.Size = pbGraph.Size;
            pbGraph.Image = engine.GetBitmap();
        }

        private void cBoxStatistic_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshGraph();
        }

        private void Graph_Load(object sender, EventArgs e)
        {
            // Registered only once the window exists, since AddData posts to it.
            Control.AddGraph(this);
        }

        /// <summary>
        /// Leaves Control however the window goes, closed by the user or by the program's exit.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Control.RemoveGraph(this);
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cBoxStatistic = new ComboBox();
            this.pbGraph = new PictureBox();
            ((ISupportInitialize)(this.pbGraph)).BeginInit();
            this.SuspendLayout();
            this.cBoxStatistic.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxStatistic.FormattingEnabled = true;
            this.cBoxStatistic.Location = new Point(12, 12);
            this.cBoxStatistic.Name = "cBoxStatistic";
            this.cBoxStatistic.Size = new Size(300, 21);
            this.cBoxStatistic.TabIndex = 0;
            this.cBoxStatistic.SelectedIndexChanged += new EventHandler(this.cBoxStatistic_SelectedIndexChanged);
            this.pbGraph.Location = new Point(12, 42);
            this.pbGraph.Name = "pbGraph";
            this.pbGraph.Size = new Size(700, 450);
            this.pbGraph.TabIndex = 1;
            this.pbGraph.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(724, 504);
            this.Controls.Add(this.pbGraph);
            this.Controls.Add(this.cBoxStatistic);
            this.Name = "Graph";
            this.Text = "Graph";
            this.Load += new EventHandler(this.Graph_Load);
            ((ISupportInitialize)(this.pbGraph)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
