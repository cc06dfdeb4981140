// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's library of that name throws NotImplementedException, and no package provides it for net48.
// Only the members that the program calls are here; the drawing is handed on to ZedGraph.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column }

    public enum ChartValueType { Date }

    public class Axis
    {
        public string Title { get; set; } = "";
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public void AddXY(object xValue, object yValue)
        {
            double x = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue);
            Add(new DataPoint { XValue = x, YValues = new[] { Convert.ToDouble(yValue) } });
        }
    }

    public class Series
    {
        public Series() { }
        public Series(string name) { Name = name; }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public string Label { get; set; } = "";
        public int LabelAngle { get; set; }
        public string LabelFormat { get; set; } = "";
        public Color LabelForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        // The chart to repaint when series are added or cleared; its points are filled in the same handler.
        internal Control owner;

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }

        public Series this[string name]
        {
            get
            {
                foreach (Series series in this)
                {
                    if (series.Name == name)
                    {
                        return series;
                    }
                }
                throw new ArgumentException("no series named " + name);
            }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();

        public Chart()
        {
            Series.owner = this;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void BeginInit() { }

        public void EndInit() { }

        // Each series becomes a ZedGraph bar item over a date axis; "#VALX" labels become text objects above the columns.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first chart area is used here, and no series' ChartArea or Legend name is
            // read. The library instead draws each series in the chart area it names.
            GraphPane pane = new GraphPane(ClientRectangle, "", ChartAreas[0].AxisX.Title, ChartAreas[0].AxisY.Title);
            pane.Title.IsVisible = false;
            pane.IsFontsScaled = false;
            pane.XAxis.Type = AxisType.DateAsOrdinal;
            pane.YAxis.Scale.Format = "#,0";
            pane.Legend.IsVisible = Legends.Count > 0;
            pane.Legend.Position = LegendPos.Right;
            foreach (Series series in Series)
            {
                PointPairList list = new PointPairList();
                foreach (DataPoint point in series.Points)
                {
                    // On an ordinal axis the n-th point stands at n, one slot per day or month.
                    list.Add(point.XValue, point.YValues[0]);
                    // Only a Label of exactly "#VALX" is drawn here, and any other label text is
                    // ignored. The library draws any label text and replaces its keywords for each
                    // point.
                    if (series.Label == "#VALX")
                    {
                        TextObj text = new TextObj(string.Format(series.LabelFormat, DateTime.FromOADate(point.XValue)),
                            list.Count, point.YValues[0], CoordType.AxisXYScale, AlignH.Left, AlignV.Center);
                        text.FontSpec.FontColor = series.LabelForeColor;
                        text.FontSpec.Angle = -series.LabelAngle;
                        text.FontSpec.Border.IsVisible = false;
                        text.FontSpec.Fill.IsVisible = false;
                        text.FontSpec.Family = series.Font.FontFamily.Name;
                        text.FontSpec.Size = series.Font.SizeInPoints * e.Graphics.DpiY / 72;
                        text.FontSpec.IsBold = series.Font.Bold;
                        pane.GraphObjList.Add(text);
                    }
                }
                // Every series is drawn as bars in this one colour, whatever its ChartType. The
                // library honours ChartType and gives each further series the next colour of its
                // palette.
                pane.AddBar(series.Name, list, Color.FromArgb(65, 140, 240)).Bar.Fill.Type = FillType.Solid;
            }
            pane.AxisChange(e.Graphics);
            pane.Draw(e.Graphics);
        }
    }
}
