using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;

namespace ThirdRails.Usercontrols
{
    /// <summary>
    /// Opens and shows a PDF manual.
    /// </summary>
    public class PDFViewerControl : UserControl
    {
        readonly PdfViewer pdfViewer = new PdfViewer { Dock = DockStyle.Fill };
        readonly ToolStrip toolStrip = new ToolStrip();

        public event EventHandler OnPDFFileLoaded;

        public PDFViewerControl()
        {
            toolStrip.Items.Add("Open manual...", null, (s, e) => OpenFile());
            Controls.Add(pdfViewer);
            // The toolbar is added after the viewer, so it docks to the top first and the viewer
            // fills the rest.
            Controls.Add(toolStrip);
        }

        /// <summary>The PDF file shown; empty while none is.</summary>
        public string ActiveFile { get; private set; } = string.Empty;

        void OpenFile()
        {
            // With no file shown yet, the directory is empty and the dialog picks its own starting
            // folder.
            using (var dialog = new OpenFileDialog { Filter = "PDF files|*.pdf", InitialDirectory = ActiveFile.Length == 0 ? string.Empty : Path.GetDirectoryName(ActiveFile) })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadFile(dialog.FileName);
            }
        }

        void LoadFile(string filePath)
        {
            try
            {
                // On failure, ActiveFile keeps its value and no event is raised.
                pdfViewer.LoadDocument(filePath);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The manual cannot be opened: " + ex.Message, "PDF Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Subscribers are told only after the document has loaded.
            ActiveFile = filePath;
            OnPDFFileLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
