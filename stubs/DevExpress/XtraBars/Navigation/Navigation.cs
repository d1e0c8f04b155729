// Stand-in for DevExpress (DevExpress.XtraBars.Navigation): written from ThirdRails's callers, not from DevExpress's own code.
// A navigation frame shows one of its pages at a time.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>
    /// Pages are docked panels, and ShowSelected shows the selected page (or else the first) and
    /// hides the rest at once, since AllowTransitionAnimation is only stored.
    /// </summary>
    public interface INavigationPage { }

    public class NavigationPageBase : Panel, INavigationPage
    {
        public NavigationPageBase() { Dock = DockStyle.Fill; }
    }

    public class NavigationPage : NavigationPageBase
    {
        public string Caption { get; set; }
    }

    public class NavigationPageCollection : List<NavigationPageBase>
    {
        private readonly NavigationFrame _frame;
        internal NavigationPageCollection(NavigationFrame frame) { _frame = frame; }

        public void AddRange(NavigationPageBase[] pages)
        {
            base.AddRange(pages);
            _frame.ShowSelected();
        }
    }

    public class NavigationFrame : Panel, ISupportInitialize
    {
        private INavigationPage _selected;

        public NavigationFrame() { Pages = new NavigationPageCollection(this); }

        public NavigationPageCollection Pages { get; }
        public DefaultBoolean AllowTransitionAnimation { get; set; }

        public INavigationPage SelectedPage
        {
            get => _selected ?? Pages.FirstOrDefault();
            set { _selected = value; ShowSelected(); }
        }

        internal void ShowSelected()
        {
            var selected = SelectedPage;
            foreach (var page in Pages) page.Visible = page == selected;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => ShowSelected();
    }
}
