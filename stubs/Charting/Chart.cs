// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's library of that name throws NotImplementedException, and no package provides it for net48.
// Only the members that the program calls are here; the drawing is handed on to ZedGraph.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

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

        public void BeginInit() { }

        public void EndInit() { }
    }
}
