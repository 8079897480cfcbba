/*
 * Tests OfficeDocWorker.MSODoc2Html, which gives the path of a PDF preview. pdftotext must read
 * back from that PDF the paragraphs, the table cell and the line break of the small .docx made by
 * Docx. The .doc case first makes the .doc with LibreOffice. A file type the converter does not
 * take gives null. In the main window, the preview must leave the PDF in the temporary folder, and
 * closing the window must remove it.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SeldaFen.Tests
{
    public class OfficeTests
    {
        /// <summary>
        /// A bold paragraph, a one-cell table and a paragraph split by w:br; the break must come
        /// out as a newline in the PDF's text.
        /// </summary>
        const string Body = "<w:p><w:r><w:rPr><w:b/></w:rPr><w:t>Первый абзац</w:t></w:r></w:p>"
            + "<w:tbl><w:tr><w:tc><w:p><w:r><w:t>Ячейка таблицы</w:t></w:r></w:p></w:tc></w:tr></w:tbl>"
            + "<w:p><w:r><w:t>Второй</w:t><w:br/><w:t>абзац</w:t></w:r></w:p>";

        static string Docx(string folder)
        {
            string path = Path.Combine(folder, "letter.docx");
            using (Package package = Package.Open(path, FileMode.Create))
            {
                Uri uri = new Uri("/word/document.xml", UriKind.Relative);
                // Only the main document part is written, with no styles or settings parts; the
                // package relationship at the end marks it as the document's main part.
                PackagePart part = package.CreatePart(uri, "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml");
                byte[] xml = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>" + Body + "</w:body></w:document>");
                using (Stream stream = part.GetStream())
                {
                    stream.Write(xml, 0, xml.Length);
                }
                package.CreateRelationship(uri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
            }
            return path;
        }

        static void AssertShowsTheDocument(string pdf)
        {
            // "-" makes pdftotext write the text to standard output, which Ui.Run returns.
            string text = Ui.Run("pdftotext", "\"" + pdf + "\" -");
            Assert.Contains("Первый абзац", text);
            Assert.Contains("Ячейка таблицы", text);
            Assert.Contains("Второй\nабзац", text);
        }

        [Fact]
        public void PreviewOfADocxIsAPdfOfItsParagraphsUntilDeleted()
        {
            string docx = Docx(Documents.NewFolder());
            OfficeDocWorker worker = new OfficeDocWorker();

            string pdf = worker.MSODoc2Html(docx);

            AssertShowsTheDocument(pdf);
            // The PDF is removed when DeleteTmpDoc is given the source .docx, not the PDF path.
            worker.DeleteTmpDoc(docx);
            Assert.False(File.Exists(pdf));
        }

        [Fact]
        public void PreviewOfADocGoesThroughLibreOfficeAndRemovesTheTemporaryDocx()
        {
            string folder = Documents.NewFolder();
            string docx = Docx(folder);
            string made = Documents.NewFolder();
            // A fresh UserInstallation folder gives soffice a profile of its own for this headless
            // run; the .doc it writes is letter.doc in made.
            Ui.Run("soffice", "-env:UserInstallation=file://" + made + "/profile --headless --convert-to doc --outdir \"" + made + "\" \"" + docx + "\"");
            string doc = Path.Combine(folder, "old.doc");
            File.Move(Path.Combine(made, "letter.doc"), doc);
            // a .docx of the user's beside it, by the program's own way of naming it
            File.WriteAllText(folder + "\\old.docx", "свой файл");

            string pdf = new OfficeDocWorker().MSODoc2Html(doc);

            AssertShowsTheDocument(pdf);
            Assert.Equal("свой файл", File.ReadAllText(folder + "\\old.docx"));
            // The temporary .docx, named the same way onto the temporary path, must be gone after
            // the preview.
            Assert.False(File.Exists(Path.GetTempPath() + "\\old.docx"));
        }

        [Fact]
        public void PreviewOfAFileTheConverterDoesNotTakeIsNull()
        {
            string txt = Path.Combine(Documents.NewFolder(), "notes.txt");
            File.WriteAllText(txt, "текст");

            Assert.Null(new OfficeDocWorker().MSODoc2Html(txt));
        }

        [Fact]
        public void MainWindowPreviewMakesThePdfAndClosingRemovesIt()
        {
            string docx = Docx(Documents.NewFolder());
            // The PDF's path is built by the same concatenation the program uses.
            string pdf = Path.GetTempPath() + "\\letter.pdf";
            frmMain frm = new frmMain();
            frm.Show();
            frm.OpenDocument(docx);
            // The toolbar button opens a form, which is closed at once.
            Ui.Answering(() => Ui.ToolItem(frm, "tsbView").PerformClick(), form => form.Close());

            AssertShowsTheDocument(pdf);
            frm.Close();
            // Closing the main window deletes the preview PDF.
            Assert.False(File.Exists(pdf));
        }
    }
}
