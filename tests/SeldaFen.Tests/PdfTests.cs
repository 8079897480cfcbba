/*
 * Exercises PdfWorker end to end on generated PDFs. Each test signs a file with a certificate from
 * Documents, then reads the result back in three ways: through PdfWorker's own signature list,
 * through iTextSharp's AcroFields (Widget) and through the text that pdftotext prints (Text). The
 * two outside readers check the stamp's placement and wording without relying on PdfWorker alone.
 * Later tests change a signed byte, sign with a certificate that has no key, feed in an unreadable
 * file, and drive frmMain. Ui.Answering closes the message boxes these raise and records their
 * texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;

namespace SeldaFen.Tests
{
    public class PdfTests
    {
        /// <summary>
        /// Long enough that the stamp has to cut it. Characters 0 to 51 end partway through
        /// "Длинное", and the first test expects exactly that prefix to appear and the last word to
        /// be missing.
        /// </summary>
        const string Organisation = "Общество с ограниченной ответственностью Очень Длинное Название";
        /// <summary>
        /// Subject in X.500 form. Its CN part is what the stamp shows in capitals and what
        /// GetCertInfo's Subject is expected to contain.
        /// </summary>
        const string Subject = "CN=Иванов Иван Иванович, O=" + Organisation + ", C=MD";

        /// <summary>
        /// Reads a signature field's placement straight from the AcroForm, independent of
        /// PdfWorker. GetFieldPositions gives five numbers per widget: page, lower-left x and y,
        /// upper-right x and y. So { 2, 50, 20, 150, 80 } is a 100 by 60 box on page 2. The reader
        /// is closed before returning so the file is not held open.
        /// </summary>
        static float[] Widget(string pdf, string name)
        {
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);
            float[] position = reader.AcroFields.GetFieldPositions(name);
            reader.Close();
            return position;
        }

        /// <summary>
        /// The "-" argument makes pdftotext write to standard output, which Ui.Run returns. The
        /// path is quoted so a folder with spaces stays one argument.
        /// </summary>
        static string Text(string pdf)
        {
            return Ui.Run("pdftotext", "\"" + pdf + "\" -");
        }

        [Fact]
        public void SigningAddsAVisibleStampOnTheLastPageAndKeepsTheOldFileAsBak()
        {
            // Two pages, so that "last page" can be told apart from the first: the widget must
            // land on page 2.
            string pdf = Documents.Pdf(Documents.NewFolder(), pages: 2);
            byte[] original = File.ReadAllBytes(pdf);
            X509Certificate2 certificate = Documents.Certificate(Subject);

            // A null third argument signs without a timestamp server; the TSA test passes a URL in
            // that place.
            new PdfWorker().SignPdfProc(pdf, certificate, null);

            // The backup name appends ".bak" to the whole file name (x.pdf becomes x.pdf.bak). Its
            // bytes must equal the file as it was before signing.
            Assert.Equal(original, File.ReadAllBytes(Path.GetDirectoryName(pdf) + "\\" + Path.GetFileName(pdf) + ".bak"));
            SigList signature = new PdfWorker().GetSigList(pdf).GetAll().Single();
            // The first stamp sits on the last page at x 50 to 150, y 20 to 80.
            Assert.Equal(new float[] { 2, 50, 20, 150, 80 }, Widget(pdf, signature.sigName));
            string stamp = Text(pdf);
            Assert.Contains("ЭЛЕКТРОННАЯ ЦИФРОВАЯ ПОДПИСЬ", stamp);
            // The subject holds the name in mixed case; the stamp is expected to print it in
            // capitals.
            Assert.Contains("ИВАНОВ ИВАН ИВАНОВИЧ", stamp);
            // The organisation line is cut at 52 characters, so the stamp holds "…Очень Длинн" and
            // nothing of the final word.
            Assert.Contains(Organisation.Substring(0, 52), stamp);
            Assert.DoesNotContain("Название", stamp);
            // The serial number appears in the hex form X509Certificate2.SerialNumber gives.
            Assert.Contains("Сертификат: " + certificate.SerialNumber, stamp);
        }

        [Fact]
        public void SigningAgainAppendsAStampBesideThePreviousAndBothVerify()
        {
            // Without a pages argument the file's last page is page 1, as the widget positions
            // below show.
            string pdf = Documents.Pdf(Documents.NewFolder());
            PdfWorker worker = new PdfWorker();
            worker.SignPdfProc(pdf, Documents.Certificate(Subject), null);
            // A second, different certificate signs the already signed file. Since both signatures
            // must verify afterwards, this signing has to leave the bytes covered by the first one
            // unchanged.
            worker.SignPdfProc(pdf, Documents.Certificate("CN=Петров Пётр Петрович, O=Другая организация"), null);

            string[] names = worker.GetSigList(pdf).GetAll().Select(s => s.sigName).ToArray();
            Assert.Equal(2, worker.GetSigCount(pdf));
            // Each new stamp moves 110 points to the right on the same row: 50 to 150 for the
            // first, 160 to 260 for the second, which leaves a 10-point gap.
            Assert.Equal(new float[] { 1, 50, 20, 150, 80 }, Widget(pdf, names[0]));
            Assert.Equal(new float[] { 1, 160, 20, 260, 80 }, Widget(pdf, names[1]));
            Assert.All(names, name => Assert.Equal("Верна", worker.VerifyPdfSignature(pdf, name)));
        }

        [Fact]
        public void SigningWithATsaAddressCarriesItsTimestamp()
        {
            string pdf = Documents.Pdf(Documents.NewFolder());
            // The TSA server lives only inside the using block, so the timestamp has to be fetched
            // during SignPdfProc itself.
            int port = Documents.FreePort();
            using (new Tsa.TsaServer(port))
            {
                new PdfWorker().SignPdfProc(pdf, Documents.Certificate(Subject), "http://127.0.0.1:" + port + "/");
            }

            SigList signature = new PdfWorker().GetSigList(pdf).GetAll().Single();
            // stampDate is empty for a signature with no timestamp, so a non-empty value shows the
            // token was embedded.
            Assert.NotEqual("", signature.stampDate);
            string stamp = new PdfWorker().GetStampData(pdf, signature.sigName);
            // GetStampData returns the token's fields as an XML fragment with single-quoted
            // attributes.
            Assert.StartsWith("<root><timestamp serial_number='01' created='", stamp);
            Assert.Contains("tsa_name='CN=SeldaFen TSA,O=Stand-in TSA'", stamp);
        }

        [Fact]
        public void VerifyingFailsOnceASignedByteChangesAndCertificateIsRead()
        {
            string pdf = Documents.Pdf(Documents.NewFolder());
            X509Certificate2 certificate = Documents.Certificate(Subject);
            PdfWorker worker = new PdfWorker();
            worker.SignPdfProc(pdf, certificate, null);
            string name = worker.GetSigList(pdf).GetAll().Single().sigName;

            PdfWorker.CertInfo info = worker.GetCertInfo(pdf, name);
            Assert.Contains("CN=Иванов Иван Иванович", info.Subject);
            // Serials are compared as decimal: the hex SerialNumber is parsed base 16, so "FF"
            // would be expected as "255". Convert.ToInt64 throws if a serial exceeds 16 hex
            // digits, so the test's certificates must stay within that.
            Assert.Equal(Convert.ToInt64(certificate.SerialNumber, 16).ToString(), info.Serial);
            // TillDate is the certificate's NotAfter formatted day.month.year.
            Assert.Equal(certificate.NotAfter.ToString("dd.MM.yyyy"), info.TillDate);
            Assert.Equal(certificate.RawData, info.Data);
            Assert.Equal("Верна", worker.VerifyPdfSignature(pdf, name));

            byte[] bytes = File.ReadAllBytes(pdf);
            // Index 7 is the minor-version digit of the header. Switching it between '4' and '5'
            // alters one signed byte while the file stays readable, so the signature is still
            // found by name but must no longer verify.
            bytes[7] = (byte)(bytes[7] == '4' ? '5' : '4');  // %PDF-1.x
            File.WriteAllBytes(pdf, bytes);
            Assert.Equal("Не верна", worker.VerifyPdfSignature(pdf, name));
        }

        [Fact]
        public void AnUnreadableFileHasNoSignaturesAndAFailedSigningLeavesTheFile()
        {
            string folder = Documents.NewFolder();
            string broken = Path.Combine(folder, "broken.pdf");
            // Plain text with a .pdf name, which any PDF parser rejects.
            File.WriteAllText(broken, "not a pdf");
            PdfWorker worker = new PdfWorker();
            // An unreadable file counts as zero signatures and an empty list rather than throwing.
            Assert.Equal(0, worker.GetSigCount(broken));
            Assert.Empty(worker.GetSigList(broken).GetAll());

            string pdf = Documents.Pdf(folder);
            byte[] original = File.ReadAllBytes(pdf);
            // Rebuilding from RawData keeps only the public certificate, so no private key is
            // available for signing.
            X509Certificate2 withoutKey = new X509Certificate2(Documents.Certificate(Subject).RawData);
            // The one message box raised is closed, and its text is recorded.
            var messages = Ui.Answering(() => worker.SignPdfProc(pdf, withoutKey, null), form => form.Close());

            Assert.Contains("Не удалось получить приватный ключ", Assert.Single(messages));
            // The failed signing must leave the file byte for byte as it was.
            Assert.Equal(original, File.ReadAllBytes(pdf));
        }

        [Fact]
        public void MainWindowListsASignedPdfAndVerifiesTheSelectedSignature()
        {
            string pdf = Documents.Pdf(Documents.NewFolder());
            new PdfWorker().SignPdfProc(pdf, Documents.Certificate(Subject), null);
            using (frmMain frm = new frmMain())
            {
                frm.Show();
                frm.OpenDocument(pdf);
                ListView list = Ui.Control<ListView>(frm, "lvSignatures");
                // The single list row is the signature, and its text begins with the "Signature-"
                // prefix of the field name.
                Assert.StartsWith("Signature-", Assert.Single(list.Items.Cast<ListViewItem>()).Text);

                list.Items[0].Selected = true;
                // Verification acts on the selected row, so the item is selected before the
                // toolbar button is clicked.
                var messages = Ui.Answering(() => Ui.ToolItem(frm, "tsbVerify").PerformClick(), form => form.Close());

                // The report's lines are joined with "\n", with the result line first and the
                // owner line second.
                Assert.StartsWith("Подпись: Верна\nВладелец: ", Assert.Single(messages));
            }
        }
    }
}
