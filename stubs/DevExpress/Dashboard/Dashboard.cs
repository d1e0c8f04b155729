// Stand-in for the DevExpress dashboard (DashboardCommon.Dashboard, DashboardWin.DashboardViewer), written from the
// program's calls. The viewer loads a dashboard file (XML), asks for the data of each of its data sources through
// DataLoading and keeps what the handler hands over; it shows the dashboard's title and the size of each data set,
// and draws no dashboard items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.DashboardCommon
{
    public class Dashboard
    {
        internal Dashboard(XDocument document)
        {
            Title = document.Root?.Element("Title")?.Attribute("Text")?.Value ?? string.Empty;
            DataSourceNames = document.Root?.Element("DataSources")?.Elements()
                .Select(e => (string)e.Attribute("ComponentName") ?? (string)e.Attribute("Name") ?? e.Name.LocalName).ToList()
                ?? new List<string>();
        }

        internal string Title { get; }
        internal List<string> DataSourceNames { get; }
        internal Dictionary<string, object> Data { get; } = new Dictionary<string, object>();
    }

    public class DataLoadingEventArgs : EventArgs
    {
        public DataLoadingEventArgs(string dataSourceComponentName) => DataSourceComponentName = dataSourceComponentName;

        public string DataSourceComponentName { get; }
        public object Data { get; set; }
    }

    public delegate void DataLoadingEventHandler(object sender, DataLoadingEventArgs e);
}

namespace DevExpress.DashboardWin
{
    using DevExpress.DashboardCommon;

    public class DashboardViewer : UserControl
    {
        public event DataLoadingEventHandler DataLoading;

        public Dashboard Dashboard { get; private set; }

        public void LoadDashboard(string filePath)
        {
            Dashboard = new Dashboard(XDocument.Load(filePath));
            ReloadData();
        }

        public void ReloadData()
        {
            if (Dashboard == null)
                return;
            var names = Dashboard.DataSourceNames.Count > 0 ? Dashboard.DataSourceNames : new List<string> { string.Empty };
            foreach (var name in names)
            {
                var args = new DataLoadingEventArgs(name);
                DataLoading?.Invoke(this, args);
                Dashboard.Data[name] = args.Data;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Dashboard == null)
                return;
            var lines = new[] { Dashboard.Title }.Concat(Dashboard.Data.Select(d =>
                $"{d.Key}: {(d.Value as IEnumerable)?.Cast<object>().Count() ?? 0} rows"));
            TextRenderer.DrawText(e.Graphics, string.Join(Environment.NewLine, lines), Font, new Point(8, 8), ForeColor);
        }
    }
}
