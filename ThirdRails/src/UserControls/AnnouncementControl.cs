/*
 * Shows canned announcements grouped by category in a grid, plus an ad-hoc text box, and raises
 * events so the host does the actual gong, service call or speech. UpdateServiceAnnouncements
 * builds the category-to-rows dictionary through ServiceAnnouncementHelper, and assigning it
 * through AnnouncementDic rebinds the grid. The category check buttons pick the dictionary key,
 * and SetSorting orders rows by LastSpoken while MostRecentTop is on. Key presses in the ad-hoc
 * box set a typing flag that a 5-second timer clears, and CanShiftFocus exposes that flag; the
 * timer is created in Load, which must run before any key press.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ThirdRails.Helpers;
using ThirdRails.Forms;
using System.Drawing;
using ThirdRails.Classes;

namespace ThirdRails.Usercontrols
{
    public partial class AnnouncementControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the Text of the last category button that changed, used directly as the dictionary
        /// key, so button captions must match the helper's category names.
        /// </summary>
        private string _currentSelectedCategorie;
        /// <summary>
        /// Replace only through AnnouncementDic so the grid rebinds; FlatRow lists are shared with
        /// the grid, so edits to them show after a refresh.
        /// </summary>
        private Dictionary<string, List<FlatRow>> _announcementDic;
        /// <summary>
        /// Holds a (row handle, column absolute index) pair rather than screen coordinates, so the
        /// hint shows once per icon cell instead of on every mouse move.
        /// </summary>
        private Point? lastTooltipCell = null;
        private bool _autoHide = true;
        private bool _mostRecentTop = true;
        /// <summary>
        /// Set on each key press and cleared by the timer tick or by sending an announcement.
        /// </summary>
        private bool _userIsTyping = false;
        private Timer _typingResetTimer;

        public event EventHandler OnGongPlayed;
        public event EventHandler OnServiceCall;
        public event AnnouncementEventHandler OnAnnouncement;
        public event AnnouncementEventHandler OnServiceAnnouncementAdded;

        /// <summary>
        /// Starts true and is flipped by the popup menu item; this control stores it but does not
        /// act on it.
        /// </summary>
        public bool AutoHide
        {
            get { return _autoHide; }
            set { _autoHide = value; }
        }

        /// <summary>
        /// Read by SetSorting and SpeakRow; false stops both LastSpoken stamping and descending
        /// sort.
        /// </summary>
        public bool MostRecentTop
        {
            get { return _mostRecentTop; }
            set { _mostRecentTop = value; }
        }


        public AnnouncementControl()
        {
            InitializeComponent();
        }

        private void AnnouncementControl_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, so runtime setup is skipped there.
            if (!this.DesignMode)
            {
                // Checking this button fires CheckedChanged, which selects the category and binds
                // the grid if a dictionary is already set.
                this.chkButtonSchedule.Checked = true;
                this.AutoHide = true;
                this.MostRecentTop = true;
                InitTypingTracking();
            }
        }


        /// <summary>
        /// Shared by all five category buttons; GroupIndex 1 keeps only one of them checked.
        /// </summary>
        private void chkButtonSchedule_CheckedChanged(object sender, EventArgs e)
        {
            var btn = sender as CheckButton;
            _currentSelectedCategorie = btn.Text;
            SetGridDataSource();
        }


        private void svgImageBox1_Click(object sender, EventArgs e)
        {
            OnGongPlayed?.Invoke(this, EventArgs.Empty);
        }

        private void svgImageBox2_Click(object sender, EventArgs e)
        {
            OnServiceCall?.Invoke(this, EventArgs.Empty);
        }

        private void btnAnnounce_Click(object sender, EventArgs e)
        {
            // Empty text does nothing; the text stays in the box after it is sent.
            if (!string.IsNullOrEmpty(txtAdhocAnnouncement.Text))
            {
                OnAnnouncement?.Invoke(this, new AnnouncementEventArgs(txtAdhocAnnouncement.Text, ThirdRails.Classes.CommunicationType.Service));

                // Sending ends the typing state at once, so CanShiftFocus turns true without
                // waiting for the timer.
                _userIsTyping = false;
                _typingResetTimer?.Stop();
            }
        }

        private void SetGridDataSource()
        {
            // Cleared first so the grid shows nothing when no category is selected, no dictionary
            // exists, or the key is absent.
            gridAnnouncements.DataSource = null;

            if (string.IsNullOrEmpty(_currentSelectedCategorie) || AnnouncementDic == null)
                return;

            if (AnnouncementDic != null && AnnouncementDic.TryGetValue(_currentSelectedCategorie, out var list))
            {
                gridAnnouncements.DataSource = list;
                SetSorting();
            }
        }

        /// <summary>
        /// Expects the grid's data source to be a List&lt;FlatRow&gt;, so it is called only right
        /// after one is bound.
        /// </summary>
        private void SetSorting()
        {
            var source = gridAnnouncements.DataSource as List<FlatRow>;

            if (MostRecentTop)
            {
                // With no LastSpoken values at all, sorting would change nothing, so it falls
                // through to keep the list order.
                if(source.Any(n => n.LastSpoken.HasValue))
                {
                    gvAnnouncements.Columns["LastSpoken"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                    return;
                }
            }

            gvAnnouncements.ClearSorting();
        }

        private Dictionary<string, List<FlatRow>> AnnouncementDic
        {
            get { return _announcementDic; }
            set {
                _announcementDic = value;
                SetGridDataSource();
            }
        }

        private string ActiveCulture { get; set; }

        /// <summary>
        /// Rebuilds only when the culture differs from the last build, so a new list in the same
        /// culture keeps the existing rows and their LastSpoken times; the label is reset on every
        /// call.
        /// </summary>
        public void UpdateServiceAnnouncements(List<string> serviceAnnouncements, string culture, bool active)
        {
            if (ActiveCulture != culture)
            {
                var dictionary = ServiceAnnouncementHelper.GetCategorizeAnnouncements(serviceAnnouncements);
                this.AnnouncementDic = ServiceAnnouncementHelper.BuildFlatRowsFromCategorized(dictionary);
                ActiveCulture = culture;
            }
            lblAnnouncement.Text = "Announcements";
            if(!active)
                lblAnnouncement.Text += " (Inactive)";
        }

        private void gvAnnouncements_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Speak and Edit are unbound columns whose cells get images 0 and 1 of the collection.
            if(e.Column.FieldName == "Speak" && e.IsGetData)
            {
                e.Value = svgImageCollection1.GetImage(0);
            }
            else if (e.Column.FieldName == "Edit" && e.IsGetData)
            {
                e.Value = svgImageCollection1.GetImage(1);
            }

        }

        private void gvAnnouncements_MouseMove(object sender, MouseEventArgs e)
        {
            var view = (GridView)sender;
            GridHitInfo hitInfo = view.CalcHitInfo(e.Location);

            if (hitInfo.InRowCell && hitInfo.Column != null)
            {
                if (hitInfo.Column.FieldName == "Speak" || hitInfo.Column.FieldName == "Edit")
                {
                    view.GridControl.Cursor = Cursors.Hand;

                    // Two moves inside the same icon cell give an equal Point, so ShowHint runs
                    // only on entering a new cell.
                    var currentCell = new Point(hitInfo.RowHandle, hitInfo.Column.AbsoluteIndex);
                    if (!lastTooltipCell.HasValue || lastTooltipCell.Value != currentCell)
                    {
                        string message = hitInfo.Column.FieldName == "Speak" ? "Click to Speak announcement" : "Edit announcement in adhoc editor";
                        toolTipController1.ShowHint(message, gridAnnouncements.PointToScreen(e.Location));
                        lastTooltipCell = currentCell;
                    }
                    return;
                }
            }

            // Any position off an icon cell resets cursor, hint and the cached cell.
            toolTipController1.HideHint();
            view.GridControl.Cursor = Cursors.Default;
            lastTooltipCell = null;
        }

        private void gvAnnouncements_MouseDown(object sender, MouseEventArgs e)
        {
            var hitInfo = gvAnnouncements.CalcHitInfo(e.Location);
            if (hitInfo.InRowCell)
            {
                if (hitInfo.Column.FieldName == "Speak" || hitInfo.Column.FieldName == "Edit")
                {
                    // Focuses the clicked row first because the view is non-editable and the icon
                    // columns do not take focus.
                    gvAnnouncements.FocusedRowHandle = hitInfo.RowHandle;

                    if (hitInfo.Column.FieldName == "Speak")
                        SpeakRow(hitInfo.RowHandle);
                    else
                        EditRow(hitInfo.RowHandle);
                }
            }
        }

        private void EditRow(int rowHandle)
        {
            // Copies the text into the ad-hoc box without announcing it.
            if (gvAnnouncements.GetRow(rowHandle) is FlatRow flatRow && !string.IsNullOrWhiteSpace(flatRow?.Text))
            {
                txtAdhocAnnouncement.Text = flatRow.Text;
            }
        }

        private void SpeakRow(int rowHandle)
        {
            var flatRow = gvAnnouncements.GetRow(rowHandle) as FlatRow;
            if (flatRow == null || string.IsNullOrWhiteSpace(flatRow.Text))
                return;

            OnAnnouncement?.Invoke(this, new AnnouncementEventArgs(flatRow.Text, ThirdRails.Classes.CommunicationType.Service));

            

            // Stamps the clicked row with now and each other row, in current view order, one
            // second older than the last. Example: rows A, B, C and C clicked at time T gives C =
            // T, A = T-1s, B = T-2s, so the descending sort shows C, A, B and keeps the earlier
            // order below.
            if (MostRecentTop)
            {
                DateTime now = DateTime.Now;
                flatRow.LastSpoken = now;

                // Slight offset for others to preserve click order
                int offset = 1;
                for (int i = 0; i < gvAnnouncements.RowCount; i++)
                {
                    var otherRow = gvAnnouncements.GetRow(i) as FlatRow;
                    if (otherRow != null && otherRow != flatRow)
                    {
                        otherRow.LastSpoken = now.AddSeconds(-(offset++)); // older timestamps
                    }
                }

                // Force re-sort and refresh
                SetSorting();
                gridAnnouncements.RefreshDataSource();
                // After the re-sort the spoken row is at handle 0, so focus and scroll go there.
                gvAnnouncements.FocusedRowHandle = 0;
                gvAnnouncements.MakeRowVisible(0);
            }
        }

        private string CreateNewAnnouncement(string initialText = "", bool hintToBuildForm = false)
        {
            // Disposed by the using block whether or not the dialog is confirmed.
            using (var announcementForm = new AnnouncementEditor(initialText, false))
            {
                announcementForm.TopMost = true;

                announcementForm.ForceFullOptionsWithoutVoice();

                if (hintToBuildForm)
                    announcementForm.ShowBuilderFormHint();

                // Cancelling returns initialText unchanged, so callers keep what they had.
                if (announcementForm.ShowDialog() == DialogResult.OK)
                {
                    return announcementForm.Announcement;
                }
            }
            return initialText;
        }

        private void txtAdhocAnnouncement_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            txtAdhocAnnouncement.Text = CreateNewAnnouncement(txtAdhocAnnouncement.Text);
        }

        private void txtAdhocAnnouncement_EditValueChanged(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtAdhocAnnouncement.Text))
            {
                // The send icon turns blue only while there is text, the same shade as the
                // service-call icon's hover colour.
                btnAnnounce.ItemAppearance.Normal.FillColor = Color.Gray;
            }
            else
            {
                btnAnnounce.ItemAppearance.Normal.FillColor = Color.FromArgb(60, 160, 236);
            }
        }

        private void btnBackMainHUDpanel_Click(object sender, EventArgs e)
        {
            // Opens the menu at the cursor rather than anchored to the icon.
            this.popupMenu.ShowPopup(Control.MousePosition);
        }

        private void chkAutoHide_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Flips the field instead of reading the item's Checked; the two stay in step only
            // because both start true.
            this.AutoHide = !this.AutoHide;
        }

        private void chkMostRecentTop_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.MostRecentTop = !this.MostRecentTop;
        }

        private void btnAddAnnouncement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Needs a loaded dictionary and a selected category that exists in it; otherwise the
            // editor is not opened.
            if (AnnouncementDic == null || string.IsNullOrEmpty(_currentSelectedCategorie) || !AnnouncementDic.ContainsKey(_currentSelectedCategorie))
                return;

            var newAnnouncement = CreateNewAnnouncement(string.Empty, hintToBuildForm: true);
            if (string.IsNullOrEmpty(newAnnouncement))
                return;

            // Inserted at index 0 with LastSpoken set to now, so it is first under either sort
            // mode after rebinding.
            AnnouncementDic[_currentSelectedCategorie].Insert(0, new FlatRow()
            {
                Text = newAnnouncement,
                LastSpoken = DateTime.Now
            });

            SetGridDataSource();
            OnServiceAnnouncementAdded?.Invoke(this, new AnnouncementEventArgs(newAnnouncement, CommunicationType.Service) { Category = _currentSelectedCategorie });
        }

        private void txtAdhocAnnouncement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter sends the text through the same path as the send icon.
                btnAnnounce_Click(this, EventArgs.Empty); // Reuse the same logic
            }
        }

        public bool CanShiftFocus
        {
            // False from a key press until 5 seconds pass with no further key or the text is sent.
            get { return !_userIsTyping; }
        }
        
        private void txtAdhocAnnouncement_KeyPress(object sender, KeyPressEventArgs e)
        {
            _userIsTyping = true;
            // Stop then Start restarts the countdown, so the flag clears 5 seconds after the last
            // key, not the first.
            _typingResetTimer.Stop();
            _typingResetTimer.Start();
        }

        private void InitTypingTracking()
        {
            _typingResetTimer = new Timer();
            _typingResetTimer.Interval = 5000; // 5 seconds to allow for reading/thinking before timing out
            // The tick stops the timer, so it fires once per restart.
            _typingResetTimer.Tick += (s, e) =>
            {
                _userIsTyping = false;
                _typingResetTimer.Stop();
            };
        }
    }
}
