/*
 * The main window keeps the path of one open document and sends each signature command to
 * PdfWorker or OfficeDocWorker, chosen by the file extension. Opening a document sets the path
 * first, then rebuilds the recent-files menu, the signature list and the toolbar state, because
 * each of these reads that path. Every change to signatures refreshes the list from the file.
 * Temporary preview files are recorded as they are made and deleted when the window closes. The
 * other dialogs are opened modally from toolbar buttons.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SeldaFen
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Открытый документ: PDF или файл Office
        /// </summary>
        private string fileName;
        private PdfWorker pdfWorker = new PdfWorker();
        private OfficeDocWorker officeWorker = new OfficeDocWorker();
        /// <summary>
        /// Its SortColumn and Order are changed by the column-click handler, and lvSignatures.Sort
        /// applies them.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter();
        /// <summary>
        /// Every opening of the remarks or resolutions dialog gets the same Remarks or Resolutions
        /// object, so whatever those dialogs keep in it lasts as long as this window.
        /// </summary>
        private Remarks remarks = new Remarks();
        private Resolutions resolutions = new Resolutions();
        /// <summary>
        /// Документы, для которых создан временный PDF просмотра; он удаляется при закрытии окна.
        /// </summary>
        private List<string> previewFiles = new List<string>();

        public frmMain()
        {
            InitializeComponent();
            lvSignatures.ListViewItemSorter = lvwColumnSorter;
            FillRecentFiles();
            UpdateToolbar();
        }

        private bool IsPdf
        {
            // This must only be read once fileName is set, because GetExtension(null) gives null
            // and ToLower then throws. The comparison ignores case, so "Act.PDF" counts as PDF.
            // Any other extension, including .doc, .docx, .xlsx and .pptx, goes to
            // OfficeDocWorker.
            get { return Path.GetExtension(fileName).ToLower() == ".pdf"; }
        }

        /// <summary>
        /// Открывает документ, заносит его в список последних файлов и показывает его подписи.
        /// </summary>
        internal void OpenDocument(string path)
        {
            // The path is assigned first because FillSignatures and UpdateToolbar both read
            // fileName.
            fileName = path;
            RecentFilesManager.Add(path);
            FillRecentFiles();
            FillSignatures();
            UpdateToolbar();
        }

        private void FillRecentFiles()
        {
            // The menu is cleared before rebuilding so that entries are not added twice after each
            // OpenDocument.
            tsbRecent.DropDownItems.Clear();
            foreach (string file in RecentFilesManager.GetList())
            {
                // Each menu item's text is the full path, and the click handler reads that text
                // back from the sender to reopen the file.
                tsbRecent.DropDownItems.Add(file, null, (s, e) => OpenDocument(((ToolStripItem)s).Text));
            }
            // The button is disabled when the recent list is empty.
            tsbRecent.Enabled = tsbRecent.DropDownItems.Count > 0;
        }

        private void FillSignatures()
        {
            lvSignatures.Items.Clear();
            // The empty default means the loop below still has a list to iterate when GetSigList
            // throws.
            SigLists sigLists = new SigLists();
            try
            {
                sigLists = IsPdf ? pdfWorker.GetSigList(fileName) : officeWorker.GetSigList(fileName);
            }
            catch
            {
                // Подписи, которые не удалось прочитать, не показываются, как и в самих GetSigList
                // (Mono не реализует часть подписей пакетов Office).
            }
            foreach (SigList sig in sigLists.GetAll())
            {
                // The column order matches chName, chSigDate and chStampDate. The item's Text is
                // the signature name, which the verify and remove handlers read back through
                // SelectedItems[0].Text.
                lvSignatures.Items.Add(new ListViewItem(new string[] { sig.sigName, sig.sigDate, sig.stampDate }));
            }
            this.Text = Application.ProductName + " - " + fileName;
        }

        /// <summary>
        /// Команды подписей доступны при открытом документе; удаление подписей и просмотр только
        /// для файлов Office.
        /// </summary>
        private void UpdateToolbar()
        {
            // fileName is null until the first document is opened, so every signature command
            // starts out disabled.
            bool opened = !string.IsNullOrEmpty(fileName);
            tsbSign.Enabled = opened;
            tsbVerify.Enabled = opened;
            // Because && stops early, IsPdf is not evaluated while no document is open, which
            // avoids the exception IsPdf would raise on a null path.
            tsbRemoveSig.Enabled = opened && !IsPdf;
            tsbRemoveAllSigs.Enabled = opened && !IsPdf;
            tsbView.Enabled = opened && !IsPdf;
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            if (ofdDocument.ShowDialog(this) == DialogResult.OK)
            {
                OpenDocument(ofdDocument.FileName);
            }
        }

        private void tsbSign_Click(object sender, EventArgs e)
        {
            // Cancelling either the certificate dialog or the password prompt returns before
            // anything is touched. A wrong password makes the X509Certificate2 constructor throw,
            // and the catch below reports it.
            if (ofdCertificate.ShowDialog(this) != DialogResult.OK)
                return;
            InputBoxResult password = InputBox.Show("Введите пароль сертификата", "Пароль", "");
            if (password.ReturnCode != DialogResult.OK)
                return;
            try
            {
                SignDocument(new X509Certificate2(ofdCertificate.FileName, password.Text, X509KeyStorageFlags.Exportable));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Подписывает открытый документ; штамп времени ставится, если задан адрес TsaUrl.
        /// </summary>
        internal void SignDocument(X509Certificate2 cert)
        {
            // AppSettings returns null when the TsaUrl key is absent from the configuration.
            if (IsPdf)
                pdfWorker.SignPdfProc(fileName, cert, ConfigurationManager.AppSettings["TsaUrl"]);
            else
                officeWorker.SignMSOProc(fileName, cert);
            // The list is reloaded so that the new signature appears.
            FillSignatures();
        }

        private void tsbVerify_Click(object sender, EventArgs e)
        {
            try
            {
                string message;
                // With a signature selected, its details are shown. With nothing selected, an
                // Office file gets a check of all its signatures, while a PDF gets a request to
                // pick one.
                if (lvSignatures.SelectedItems.Count > 0)
                {
                    string sigName = lvSignatures.SelectedItems[0].Text;
                    if (IsPdf)
                    {
                        PdfWorker.CertInfo info = pdfWorker.GetCertInfo(fileName, sigName);
                        message = "Подпись: " + pdfWorker.VerifyPdfSignature(fileName, sigName)
                            + "\nВладелец: " + info.Subject + "\nСертификат: " + info.Serial
                            + "\nДействителен: с " + info.FromDate + " по " + info.TillDate;
                        string stamp = pdfWorker.GetStampData(fileName, sigName);
                        // The time-stamp line is added only when the signature has stamp data.
                        if (!string.IsNullOrEmpty(stamp))
                            message += "\nШтамп времени: " + stamp;
                    }
                    else
                    {
                        OfficeDocWorker.CertInfo info = officeWorker.GetCertInfo(fileName, sigName);
                        message = "Подпись: " + officeWorker.VerifyMSOSignature(fileName, sigName)
                            + "\nВладелец: " + info.Subject + "\nСертификат: " + info.Serial
                            + "\nДействителен: с " + info.FromDate + " по " + info.TillDate;
                    }
                }
                else if (!IsPdf)
                {
                    message = officeWorker.VerifyMSOSignatures(fileName) ? "Все подписи верны" : "Подписи не верны";
                }
                else
                {
                    message = "Выберите подпись в списке.";
                }
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
            }
        }

        private void tsbRemoveSig_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (lvSignatures.SelectedItems.Count == 0)
                return;
            try
            {
                officeWorker.RemoveMSOSignature(fileName, lvSignatures.SelectedItems[0].Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
            }
            // The list is refreshed even after a failure, so it always shows the file as it now
            // is.
            FillSignatures();
        }

        private void tsbRemoveAllSigs_Click(object sender, EventArgs e)
        {
            try
            {
                officeWorker.RemoveMSOSignatures(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
            }
            FillSignatures();
        }

        private void tsbView_Click(object sender, EventArgs e)
        {
            string pdf = officeWorker.MSODoc2Html(fileName);
            // A null result is treated as the preview having failed to be prepared.
            if (pdf == null)
            {
                MessageBox.Show("Не удалось подготовить документ к просмотру.", Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            // The source document path, not the returned path, is recorded, because DeleteTmpDoc
            // is called with it on close. Viewing the same document twice adds it twice, so
            // DeleteTmpDoc then runs twice for it.
            previewFiles.Add(fileName);
            try
            {
                // Process.Start with a file path asks the shell to open the file in the program
                // associated with its type.
                Process.Start(pdf);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
            }
        }

        private void tsbParameters_Click(object sender, EventArgs e)
        {
            frmParameters frm = new frmParameters(null);
            // «Применить» делает выбранный профиль текущим
            frm.btnReady.Enabled = true;
            frm.ShowDialog(this);
        }

        private void tsbRecepients_Click(object sender, EventArgs e)
        {
            new frmRecepients().ShowDialog(this);
        }

        private void tsbCypher_Click(object sender, EventArgs e)
        {
            new frmCypher().ShowDialog(this);
        }

        private void tsbUncypher_Click(object sender, EventArgs e)
        {
            new frmUncypher().ShowDialog(this);
        }

        private void tsbRemarks_Click(object sender, EventArgs e)
        {
            // The same remarks object is passed on each opening.
            new frmAgreements(remarks).ShowDialog(this);
        }

        private void tsbResolutions_Click(object sender, EventArgs e)
        {
            new frmResolutions(resolutions).ShowDialog(this);
        }

        private void tsbText_Click(object sender, EventArgs e)
        {
            try
            {
                // Редактор создаётся только по запросу: ему нужен движок WebBrowser.
                ucHtmlText editor = new ucHtmlText();
                editor.Dock = DockStyle.Fill;
                Form frm = new Form();
                frm.Text = "Текст";
                frm.ClientSize = new System.Drawing.Size(640, 480);
                frm.Controls.Add(editor);
                // The window is shown modelessly with this form as owner, so the main window stays
                // usable. Each click opens another editor window.
                frm.Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
            }
        }

        private void lvSignatures_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Повторный щелчок по тому же столбцу меняет порядок сортировки
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                lvwColumnSorter.Order = (lvwColumnSorter.Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                // Clicking a different column starts it ascending. For example, clicking column 1
                // twice gives Ascending, then Descending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // The comparer is re-applied to the current items.
            lvSignatures.Sort();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // One DeleteTmpDoc call is made for each recorded document path.
            foreach (string file in previewFiles)
            {
                officeWorker.DeleteTmpDoc(file);
            }
        }
    }
}
