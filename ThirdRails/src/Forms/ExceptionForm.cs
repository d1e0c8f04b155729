/*
 * Shows an exception's message on one row and its full ToString text in a scrollable read-only box
 * below; a null exception gives empty text in both.
 */
using System;
using System.Windows.Forms;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Shows an exception with its details.
    /// </summary>
    public class ExceptionForm : SimpleDialogForm
    {
        public ExceptionForm(string caption, Exception ex) : base(caption, 520, 320)
        {
            AddRow(null, new Label { Text = ex?.Message ?? string.Empty, AutoSize = true });
            var details = AddRow(null, new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = ex?.ToString() ?? string.Empty });
            Rows.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Rows.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            // The only button returns Cancel and is also the AcceptButton, so Enter closes the
            // dialog.
            AcceptButton = AddButton("Close", DialogResult.Cancel);
        }
    }
}
