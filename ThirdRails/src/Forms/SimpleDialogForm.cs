/*
 * Provides a base dialog for small forms. Derived constructors call AddRow, AddText and AddButton
 * to fill a two-column table of captions and editors above a right-to-left row of buttons. The
 * constructor fixes the window style and size and adds the table and the button row in the order
 * their docking needs. Buttons either close the dialog with their result directly or run a handler
 * that decides for itself, for example by calling CloseOK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Base of the small dialogs: rows of label and editor, a button row at the bottom.
    /// </summary>
    public class SimpleDialogForm : XtraForm
    {
        /// <summary>
        /// Column 0 sizes to the widest caption, and column 1 takes the rest of the width. Rows
        /// grow as AddRow raises RowCount.
        /// </summary>
        protected readonly TableLayoutPanel Rows = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
        /// <summary>
        /// With right-to-left flow, the first button added sits at the far right.
        /// </summary>
        protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(8) };

        public SimpleDialogForm(string caption, int width = 420, int height = 220)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(width, height);
            Rows.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            Rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(Rows);
            // Docking is laid out from the last-added control first, so Buttons claims the bottom
            // strip before Rows fills what remains. Swapping these two lines would let Rows cover
            // the buttons.
            Controls.Add(Buttons);
        }

        /// <summary>Adds a row; a null caption lets the control span both columns.</summary>
        protected T AddRow<T>(string caption, T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            // The post-increment yields the old count as the new row's index, so the first row is
            // 0 and each call appends one row.
            int row = Rows.RowCount++;
            if (caption == null)
            {
                Rows.Controls.Add(control, 0, row);
                Rows.SetColumnSpan(control, 2);
            }
            else
            {
                Rows.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                Rows.Controls.Add(control, 1, row);
            }
            return control;
        }

        protected TextBox AddText(string caption, string value, bool password = false)
        {
            return AddRow(caption, new TextBox { Text = value ?? string.Empty, UseSystemPasswordChar = password });
        }

        /// <summary>Adds a button to the bottom row (right to left in the order added).</summary>
        protected Button AddButton(string text, DialogResult result, EventHandler click = null)
        {
            // When a click handler is given, the button has DialogResult.None, so pressing it does
            // not close the dialog; the handler must close it, for example through CloseOK.
            // Without a handler, the button closes the dialog with the given result.
            var button = new Button { Text = text, AutoSize = true, DialogResult = click == null ? result : DialogResult.None };
            if (click != null)
                button.Click += click;
            // Any button added with Cancel becomes the Esc button, even when it has a handler; the
            // last such button wins.
            if (result == DialogResult.Cancel)
                CancelButton = button;
            Buttons.Controls.Add(button);
            return button;
        }

        /// <summary>Closes with OK.</summary>
        protected void CloseOK()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
