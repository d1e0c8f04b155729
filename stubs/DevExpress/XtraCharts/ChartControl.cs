// Stand-in for DevExpress.XtraCharts (ChartControl, series, points, views and diagram), written from the program's
// calls. A plain stand-in of a renderer: it keeps its series, their points and view options and the diagram settings,
// and draws nothing of them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Each Series takes its view and label type from the ViewType given to its constructor.
    /// ChartControl.Diagram derives the diagram type from the first series, and ShowPrintPreview
    /// passes the control to XtraPrinting.PrintPreview.
    /// </summary>
    public enum ViewType { Pie, Bar, Line }

    public enum ChartElementVisibility { Visible, Hidden }

    public enum DataFilterCondition { GreaterThanOrEqual, NotEqual }

    public enum PieExplodeMode { None, UseFilters }

    public enum PieSeriesLabelPosition { TwoColumns }

    public enum ResolveOverlappingMode { Default }

    public enum SeriesPointKey { Argument, Value_1 }

    public class ChartControl : Control, ISupportInitialize
    {
        private Diagram _diagram;

        public ChartControl()
        {
        }

        public Collection<Series> Series { get; } = new Collection<Series>();
        public ChartLegend Legend { get; } = new ChartLegend();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set
            {
                Series.Clear();
                foreach (var series in value ?? new Series[0])
                    Series.Add(series);
            }
        }

        /// <summary>The diagram of the series' kind: pie series need no axes, the others an XY diagram.</summary>
        public Diagram Diagram
        {
            get
            {
                bool pie = Series.Count > 0 && Series[0].View is PieSeriesView;
                // With no series this gives an XYDiagram, while DevExpress returns null. Switching
                // the first series between pie and other kinds replaces the diagram, so settings
                // made on the old one are lost.
                if (_diagram == null || _diagram is XYDiagram == pie)
                    _diagram = pie ? (Diagram)new SimpleDiagram() : new XYDiagram();
                return _diagram;
            }
        }

        /// <summary>
        /// RefreshData only invalidates the control, with no data source to reload, unlike
        /// DevExpress, which re-reads the bound data.
        /// </summary>
        public void RefreshData() => Invalidate();

        public void ShowPrintPreview() => XtraPrinting.PrintPreview.Show(this);

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class ChartLegend
    {
        public DefaultBoolean Visibility { get; set; }
    }

    public class Series
    {
        public Series(string name, ViewType viewType)
        {
            Name = name;
            View = viewType == ViewType.Pie ? new PieSeriesView() : (SeriesViewBase)new XYSeriesView(viewType);
            Label = viewType == ViewType.Pie ? new PieSeriesLabel() : new SeriesLabelBase();
        }

        public string Name { get; set; }
        public SeriesViewBase View { get; }
        public SeriesLabelBase Label { get; }
        public Collection<SeriesPoint> Points { get; } = new Collection<SeriesPoint>();
        public DefaultBoolean LabelsVisibility { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values;
        }

        public object Argument { get; set; }
        public double[] Values { get; set; }
        public System.Drawing.Color Color { get; set; }
    }

    public class SeriesPointFilter
    {
        public SeriesPointFilter(SeriesPointKey key, DataFilterCondition condition, object value)
        {
            Key = key;
            Condition = condition;
            Value = value;
        }

        public SeriesPointKey Key { get; }
        public DataFilterCondition Condition { get; }
        public object Value { get; }
    }

    public class SeriesLabelBase
    {
        public string TextPattern { get; set; }
    }

    public class PieSeriesLabel : SeriesLabelBase
    {
        public PieSeriesLabelPosition Position { get; set; }
        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
    }

    public abstract class SeriesViewBase
    {
        public System.Drawing.Color Color { get; set; }
    }

    public abstract class XYDiagramSeriesViewBase : SeriesViewBase
    {
        public XYDiagramPane Pane { get; set; }
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
    }

    public class XYSeriesView : XYDiagramSeriesViewBase
    {
        internal XYSeriesView(ViewType viewType) => ViewType = viewType;

        public ViewType ViewType { get; }
    }

    public class PieSeriesView : SeriesViewBase
    {
        public Collection<SeriesPointFilter> ExplodedPointsFilters { get; } = new Collection<SeriesPointFilter>();
        public PieExplodeMode ExplodeMode { get; set; }
        public int ExplodedDistancePercentage { get; set; } = 10;
        public bool RuntimeExploding { get; set; }
        public double HeightToWidthRatio { get; set; } = 1;
        public Collection<SeriesTitle> Titles { get; } = new Collection<SeriesTitle>();
    }

    public class SeriesTitle
    {
        public string Text { get; set; }
    }

    public abstract class Diagram
    {
    }

    public class SimpleDiagram : Diagram
    {
    }

    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
        public bool Rotated { get; set; }
        public Collection<Axis> SecondaryAxesX { get; } = new Collection<Axis>();
        public Collection<Axis> SecondaryAxesY { get; } = new Collection<Axis>();
        public Collection<XYDiagramPane> Panes { get; } = new Collection<XYDiagramPane>();
    }

    public class Axis
    {
        public DefaultBoolean Visibility { get; set; }
    }

    public class SecondaryAxisX : Axis
    {
        public SecondaryAxisX(string name) => Name = name;

        public string Name { get; set; }
    }

    public class SecondaryAxisY : Axis
    {
        public SecondaryAxisY(string name) => Name = name;

        public string Name { get; set; }
    }

    public class XYDiagramPane
    {
        public XYDiagramPane() { }
        public XYDiagramPane(string name) => Name = name;

        public string Name { get; set; }
        public ChartElementVisibility Visibility { get; set; }
    }
}
