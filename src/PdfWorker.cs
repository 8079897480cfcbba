/*
 * Signs PDF files with an X.509 certificate and reads their signatures back. SignPdfProc writes a
 * signed copy to a temporary file beside the source and draws a visible stamp on the last page,
 * placed beside or above the previous signature. It then swaps that copy in over the original and
 * keeps a .bak file. The path-based readers GetSigCount, GetSigList, GetCertInfo,
 * VerifyPdfSignature and GetStampData each open the file afresh and pick a signature by its field
 * name. X509Certificate2Signature supplies the RSA signing step to iText, RecentFilesManager keeps
 * a short list of opened paths in the application settings, and Remarks and Resolutions hold
 * in-memory lists addressed by an Index property.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using iText.IO.Font;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Signatures;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;
using iText.Commons.Actions;
using Path = System.IO.Path;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace SeldaFen
{
    partial class PdfWorker
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public PdfWorker()
        {
            // Acknowledges iText's AGPL terms so the library does not emit its usage warning; this
            // runs each time a worker is constructed.
            EventManager.AcknowledgeAgplUsageDisableWarningMessage();
        }

        /// <summary>
        /// Процедура подписания PDF документа
        /// </summary>
        public void SignPdfProc(string pdf, X509Certificate2 cert, string tsaUrl)
        {
            // The reader and the output stream are declared outside the try so the finally block
            // can release them if signing stops early.
            PdfReader reader = null;
            FileStream os = null;
            try
            {
                // формируем цепочку доверия
                X509CertificateParser cp = new X509CertificateParser();
                // The chain holds only the signer's certificate, re-parsed from its DER bytes into
                // the BouncyCastle type that iText's signing API takes. No intermediate or root
                // certificates are added.
                Org.BouncyCastle.X509.X509Certificate[] chain = new Org.BouncyCastle.X509.X509Certificate[] { cp.ReadCertificate(cert.RawData) };

                // создаем временный файл
                string tempPdf = Path.GetDirectoryName(pdf) + "\\" + Path.GetRandomFileName();

                // считываем файл
                reader = new PdfReader(pdf);
                // Output goes to a randomly named file in the source's directory, because the
                // source is still open for reading. File.Replace later swaps it in and keeps the
                // old file as name.pdf.bak.
                os = new FileStream(tempPdf, FileMode.Create);

                // создаем подписчик
                PdfSigner signer = new PdfSigner(reader, os, (GetSigCount(pdf) == 0) ? new StampingProperties() : new StampingProperties().UseAppendMode());  // конструктор первой подписи / конструктор любой следующей подписи

                // читаем логотип
                ImageData logo = ConvertBitmapToITextImage(SeldaFen.Properties.Resources.edoc_11166);

                // читаем шрифт
                PdfFont sigFont = PdfFontFactory.CreateFont(FontProgramFactory.CreateFont(Properties.Resources.Roboto_Regular), PdfEncodings.IDENTITY_H, PdfFontFactory.EmbeddingStrategy.FORCE_EMBEDDED);

                // задаем начальные координаты подписи
                Rectangle rect = new Rectangle(50, 20, 100, 60);  // x, y, ширина, высота
                // The first signature uses rect, 100 by 60 points with its lower-left corner at
                // (50, 20). Later signatures get newRect, placed next to the last listed
                // signature.
                Rectangle newRect = null;
                // Existing signatures were counted on the path to choose append mode. When any are
                // present, the new signature is written as an incremental update, so the bytes
                // covered by earlier signatures stay unchanged and those signatures remain valid.
                int sigNum = GetSigCount(signer.GetDocument());
                if (sigNum > 0)
                {
                    List<string> sigLists = GetSigList(signer.GetDocument());
                    // The last name in the list is taken as the latest signature, and the
                    // rectangle found for it becomes the anchor for the new one.
                    string lastSig = sigLists[sigLists.Count - 1];
                    Rectangle prevRect = GetSignatureRectangle(signer.GetDocument(), lastSig);
                    // Placement is computed on the last page, which is the same page the stamp is
                    // put on below.
                    newRect = GetNewSignatureRectangle(signer.GetDocument(), signer.GetDocument().GetNumberOfPages(), sigNum, rect, prevRect);
                }
                // A fresh GUID keeps the field name from colliding with any signature field
                // already in the document.
                string signatureName = string.Format("Signature-{0}", Guid.NewGuid());
                signer.SetFieldName(signatureName);
                // The appearance is rebuilt rather than reused, and the stamp always goes on the
                // last page. The reason and location strings are stored with the signature.
                PdfSignatureAppearance appearance = signer.GetSignatureAppearance()
                    .SetPageRect(newRect == null ? rect : newRect)  // положение подписи
                    .SetPageNumber(signer.GetDocument().GetNumberOfPages())  // страница подписи
                    .SetReason("Документ подписан")  // причина подписи / примечание
                    .SetLocation("MD")  // местоположение / страна
                    .SetSignatureCreator("ZENRIVIK E-DOC")
                    .SetReuseAppearance(false);
                // Layer 2 is the appearance's text layer; everything added to this canvas becomes
                // the visible stamp inside the page rectangle.
                var canvas = new Canvas(appearance.GetLayer2(), signer.GetDocument());

                // параметры штампа
                float sigFrameRadiusMm = 5;  // радиус закругления рамки
                // Font sizes are in points, so sizes 3 and 5 give very small text that fits the
                // 60-point-high box.
                canvas.SetFont(sigFont).SetFontSize(3);

                // штамп ЭЦП
                Div div = new Div().SetBorder(new SolidBorder(iText.Kernel.Colors.ColorConstants.GRAY, 1)).SetBorderRadius(new BorderRadius(sigFrameRadiusMm));

                // две колонки
                float col1W = 20; //  ширина 1-й колонки
                // With the 100-point stamp width, the columns are 20 and 80 points, which together
                // equal the rectangle's width.
                float col2W = rect.GetWidth() - col1W;
                Table table = new Table(new float[] { col1W, col2W }).UseAllAvailableWidth();

                // логотип
                if (logo != null)
                {
                    iText.Layout.Element.Image img = new iText.Layout.Element.Image(logo);
                    // Auto-scaling shrinks the logo to its narrow cell instead of drawing it at
                    // its pixel size.
                    img.SetAutoScale(true);
                    table.AddCell(new Cell().Add(img).SetBorder(Border.NO_BORDER));
                }
                else
                {
                    // The empty cell keeps the signature text in the second column when there is
                    // no logo.
                    table.AddCell(new Cell().SetBorder(Border.NO_BORDER));
                }

                // информация о подписи
                Paragraph psignature = new Paragraph("Электронная цифровая подпись".ToUpper()).SetFont(sigFont).SetFontSize(3).SetPaddingLeft(0).SetPaddingRight(5).SetTextAlignment(TextAlignment.RIGHT);
                // The name comes from the certificate's CN and is an empty string when the subject
                // has no CN.
                Paragraph pname = new Paragraph(getSubjectPart(cert.Subject, "CN").ToUpper()).SetFont(sigFont).SetFontSize(5).SetPaddingLeft(5).SetPaddingRight(5).SetMarginTop(0).SetMarginBottom(0).SetPaddingTop(0).SetPaddingBottom(0).SetTextAlignment(TextAlignment.RIGHT);
                // The stamp shows this machine's local time, followed by a literal GMT and the
                // offset, such as GMT+02:00. This time is taken before signing and does not come
                // from the timestamp.
                Paragraph pdate = new Paragraph(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss \"GMT\"zzz")).SetFont(sigFont).SetFontSize(3).SetPaddingLeft(0).SetPaddingRight(5).SetTextAlignment(TextAlignment.RIGHT);
                table.AddCell(new Cell()
                    .Add(psignature)
                    .Add(pname)
                    .Add(pdate)
                    .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                    .SetBorder(Border.NO_BORDER));
                div.Add(table);

                // подробности подписи
                string org = getSubjectPart(cert.Subject, "O");
                // For example, a 60-character organization name keeps its first 52 characters. A
                // shorter name passes through unchanged, as does the empty string returned when O
                // is missing.
                string summ = org.Substring(0, (org.Length > 52) ? 52 : org.Length);  // обрезаем организацию до 52 символов
                summ += "\nСертификат: " + cert.SerialNumber;
                summ += "\nДействителен: с " + cert.NotBefore.ToShortDateString() + " по " + cert.NotAfter.ToShortDateString();
                div.Add(new Paragraph(summ).SetFont(sigFont).SetFontSize(3).SetPaddingLeft(5).SetPaddingRight(5).SetTextAlignment(TextAlignment.LEFT));

                // Nothing is drawn until the div is added; inside it the table comes first, then
                // the details paragraph.
                canvas.Add(div);

                // The canvas is closed so its layout is finished into the appearance before
                // SignDetached builds and closes the document.
                canvas.Close();

                // The "SHA256" name is what iText records as the digest algorithm, and Sign maps
                // that same name to HashAlgorithmName.SHA256.
                IExternalSignature pks = new X509Certificate2Signature(cert, "SHA256");

                // задействуем штамп времени
                if (!string.IsNullOrEmpty(tsaUrl))
                {
                    ITSAClient tsaClient = new iText.Signatures.TSAClientBouncyCastle(tsaUrl);
                    // A size of 0 lets iText estimate how much space to reserve for the signature.
                    // With a TSA, the timestamp request is sent to tsaUrl during signing, so
                    // network errors surface in the catch below.
                    signer.SignDetached(pks, chain, null, null, tsaClient, 0, PdfSigner.CryptoStandard.CADES);

                }
                else
                {
                    // Without a TSA URL, the signature carries only the signing time taken on this
                    // machine.
                    signer.SignDetached(pks, chain, null, null, null, 0, PdfSigner.CryptoStandard.CADES);
                }

                // вносим изменения в оригинальный файл
                File.Replace(tempPdf, pdf, Path.GetDirectoryName(pdf) + "\\" + Path.GetFileName(pdf) + ".bak");
            }
            catch (Exception e)
            {
                // Any failure, including file access or TSA errors, is only shown in a message
                // box; the caller receives no exception.
                MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK);
            }
            finally
            {
                // SignDetached closes both once it runs; a failure before it must not leave the
                // source and the temporary file open.
                os?.Dispose();
                reader?.Close();
            }
        }

        /// <summary>
        /// Процедура получения кол-ва подписей в документе
        /// </summary>
        public int GetSigCount(string pdf)
        {
            // The file is opened on its own reader. Any failure, such as a missing or unreadable
            // file, leaves the count at 0, so such a file looks unsigned to SignPdfProc.
            int result = 0;
            try
            {
                // открываем pdf
                PdfReader reader = new PdfReader(pdf);
                using (var pdfDoc = new PdfDocument(reader))
                {
                    // получаем кол-во подписей
                    SignatureUtil signUtil = new SignatureUtil(pdfDoc);
                    // GetSignatureNames lists only signature fields that hold a signature value;
                    // blank signature fields are not counted.
                    result = signUtil.GetSignatureNames().Count;
                }
                reader.Close();
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Процедура получения кол-ва подписей в документе
        /// </summary>
        private static int GetSigCount(PdfDocument pdfDoc)
        {
            // Works on a document that is already open, here the signer's document, so the count
            // covers only the signatures present before the new one is added. Errors give 0.
            int result = 0;
            try
            {
                // получаем кол-во подписей
                SignatureUtil signUtil = new SignatureUtil(pdfDoc);
                result = signUtil.GetSignatureNames().Count;
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Процедура получения списка имен подписей в документе
        /// </summary>
        public SigLists GetSigList(string pdf)
        {
            // Entries follow the order of GetSignatureNames, and an error part-way keeps the
            // entries already added. Dates use the stamp's day.month.year time GMT-offset format,
            // and stampDate is empty when the signature has no timestamp token.
            SigLists result = new SigLists();
            try
            {
                // открываем pdf
                PdfReader reader = new PdfReader(pdf);
                using (var pdfDoc = new PdfDocument(reader))
                {
                    // кол-во подписей
                    SignatureUtil signUtil = new SignatureUtil(pdfDoc);
                    foreach (string sigName in signUtil.GetSignatureNames())  // проходим по каждой подписи
                    {
                        PdfPKCS7 pkcs7 = signUtil.ReadSignatureData(sigName);
                        result.AddSig(new SigList
                        (sigName, 
                            pkcs7.GetSignDate().ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss \"GMT\"zzz"), 
                            pkcs7.GetTimeStampToken() != null ? pkcs7.GetTimeStampDate().ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss \"GMT\"zzz") : ""));
                    }
                }
                reader.Close();
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Перегруженная процедура
        /// </summary>
        private static List<string> GetSigList(PdfDocument pdfDoc)
        {
            // Unlike the path overload, this one has no try block, so a failure propagates to
            // SignPdfProc's catch.
            List<string> result = new List<string>();

            SignatureUtil signUtil = new SignatureUtil(pdfDoc);
            foreach (string sigName in signUtil.GetSignatureNames())  // проходим по каждой подписи
            {
                result.Add(sigName);
            }

            return result;
        }      

        /// <summary>
        /// Процедура получения информации по сертификату из подписи
        /// </summary>
        public CertInfo GetCertInfo(string pdf, string sigName)
        {
            // If no signature has that name, or reading fails, the default struct is returned with
            // every field null.
            CertInfo result = new CertInfo();
            try
            {
                // открываем pdf
                PdfReader reader = new PdfReader(pdf);
                using (var pdfDoc = new PdfDocument(reader))
                {
                    // кол-во подписей
                    SignatureUtil signUtil = new SignatureUtil(pdfDoc);
                    foreach (string signName in signUtil.GetSignatureNames())  // проходим по каждой подписи
                    {
                        if (signName == sigName)
                        {
                            PdfPKCS7 pkcs7 = signUtil.ReadSignatureData(signName);
                            // Subject is in BouncyCastle's DN string form, Serial is the serial
                            // number in decimal, and Data is the certificate's DER encoding.
                            result.Subject = pkcs7.GetSigningCertificate().SubjectDN.ToString();
                            result.Serial = pkcs7.GetSigningCertificate().SerialNumber.ToString();
                            // Validity dates are formatted as day.month.year with no time, unlike
                            // the signature dates.
                            result.FromDate = pkcs7.GetSigningCertificate().NotBefore.ToString("dd.MM.yyyy");
                            result.TillDate = pkcs7.GetSigningCertificate().NotAfter.ToString("dd.MM.yyyy");
                            result.Data = pkcs7.GetSigningCertificate().GetEncoded();
                            break;
                        }
                    }
                }
                reader.Close();
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Процедура проверки целостности подписи
        /// </summary>
        public string VerifyPdfSignature(string pdf, string sigName)
        {
            // There is no try block here, so a missing file or an unreadable signature throws to
            // the caller. A name that matches no signature returns an empty string.
            string result = "";
            PdfReader reader = new PdfReader(pdf);
            using (var pdfDoc = new PdfDocument(reader))
            {
                // кол-во подписей
                SignatureUtil signUtil = new SignatureUtil(pdfDoc);
                foreach (string signName in signUtil.GetSignatureNames())  // проходим по каждой подписи
                {
                    if (signName == sigName)
                    {
                        PdfPKCS7 pkcs7 = signUtil.ReadSignatureData(signName);
                        // Verification recomputes the digest over the signed byte ranges and
                        // checks the signature value against it, giving "Верна" when both hold and
                        // "Не верна" otherwise.
                        result = pkcs7.VerifySignatureIntegrityAndAuthenticity() ? "Верна" : "Не верна";
                        break;
                    }
                }
            }
            reader.Close();
            
            return result;
        }

        /// <summary>
        /// Процедура получения информации по штампу времени
        /// </summary>
        public string GetStampData(string pdf, string sigName)
        {
            // The result stays empty when the name is not found or the signature carries no
            // timestamp token.
            string result = "";
            try
            {
                // открываем pdf
                PdfReader reader = new PdfReader(pdf);
                using (var pdfDoc = new PdfDocument(reader))
                {
                    // кол-во подписей
                    SignatureUtil signUtil = new SignatureUtil(pdfDoc);

                    foreach (string signName in signUtil.GetSignatureNames())  // проходим по каждой подписи
                    {
                        if (signName == sigName)
                        {
                            PdfPKCS7 pkcs7 = signUtil.ReadSignatureData(signName);

                            TimeStampToken timeStampToken = pkcs7.GetTimeStampToken();
                            if (timeStampToken == null)
                            {
                                break;
                            }

                            TimeStampTokenInfo ts = timeStampToken.TimeStampInfo;
                            // The result has the shape <root><timestamp serial_number='…'
                            // created='…' data_hash='…'><TSA issuer_name='…'
                            // …/></timestamp></root>, with attribute values in single quotes.
                            result = "<root>";

                            result += "<timestamp serial_number='" + BytesToHexString(ts.SerialNumber.ToByteArray()) + "' ";
                            // created is the TSA's generation time, converted to local time and
                            // written with its GMT offset.
                            result += "created='" + string.Format("{0:dd.MM.yyyy HH':'mm':'ss 'GMT'zzz}", ts.GenTime.ToLocalTime()) + "' ";
                            // data_hash is the message imprint the TSA signed, written as
                            // uppercase hex with the dashes removed.
                            result += "data_hash='" + BitConverter.ToString(ts.GetMessageImprintDigest()).Replace("-", "") + "'>";

                            // The TSA certificate is looked up in the token's own certificate
                            // store by the token's signer ID. FirstOrDefault gives null when the
                            // token does not embed that certificate, which leads to the catch
                            // below.
                            Org.BouncyCastle.X509.X509Certificate cert = timeStampToken.GetCertificates("Collection").GetMatches((IX509Selector)timeStampToken.SignerID).Cast<Org.BouncyCastle.X509.X509Certificate>().FirstOrDefault();
                            // The names are escaped, so a quote or markup in a DN stays inside its
                            // attribute.
                            result += "<TSA issuer_name='" + System.Security.SecurityElement.Escape(cert.IssuerDN?.ToString()) + "' ";
                            // issuer_serial holds the TSA certificate's own serial number,
                            // hex-encoded through BytesToHexString.
                            result += "issuer_serial='" + BytesToHexString(cert.SerialNumber.ToByteArray()) + "' ";
                            result += "tsa_name='" + System.Security.SecurityElement.Escape(cert.SubjectDN?.ToString()) + "' ";
                            result += "tsa_from_date='" + string.Format("{0:dd.MM.yyyy HH':'mm':'ss 'GMT'zzz}", cert.NotBefore.ToLocalTime()) + "' ";
                            result += "tsa_to_date='" + string.Format("{0:dd.MM.yyyy HH':'mm':'ss 'GMT'zzz}", cert.NotAfter.ToLocalTime()) + "'/>";

                            result += "</timestamp>";
                            result += "</root>";

                            break;
                        }
                    }
                }
                reader.Close();
            }
            catch
            {
                // An error part-way, such as a token without its TSA certificate, gives an
                // empty result rather than a cut-off fragment.
                result = "";
            }

            return result;
        }

        /// <summary>
        /// Процедура конвертации растрового изображения в объект 'Image' iText
        /// </summary>
        private static ImageData ConvertBitmapToITextImage(Bitmap bitmap)
        {
            byte[] bytes;
            using (MemoryStream ms = new MemoryStream())
            {
                // The bitmap is saved as PNG into memory so ImageDataFactory receives bytes in a
                // format it recognizes; the stream is disposed once the bytes are copied out.
                bitmap.Save(ms, ImageFormat.Png);
                bytes = ms.ToArray();
            }
            return ImageDataFactory.Create(bytes);
        }

        /// <summary>
        /// Функция получения значения атрибута из строки субъекта сертификата
        /// </summary>
        private static string getSubjectPart(string subject, string attr)
        {
            // Example: subject "CN=Name, O=Org, C=MD" with attr "cn" gives "Name". The subject is
            // split on commas, each trimmed key is compared case-insensitively, and the first
            // match wins; no match or an error gives "".
            string result = "";

            try
            {
                // разбиваем данные на массив
                string[] subArr = subject.Split(new char[] { ',' });
                foreach (string part in subArr)
                {
                    // если атрибуты совпали
                    if (part.Trim().Split(new char[] { '=' })[0].ToUpper() == attr.ToUpper())
                    {
                        char[] charsToTrim = { '*', ' ', '\'', '"', '\n', '\r' };
                        // Only the text between the first and second '=' is kept. Double quotes
                        // become spaces, then asterisks, spaces, quotes and line breaks are
                        // trimmed from both ends, so O="Org" yields Org.
                        result = part.Split(new char[] { '=' })[1].Replace('"', ' ').Trim(charsToTrim);
                        break;
                    }
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Функция получения координат следующей подписи в документе
        /// </summary>
        private static iText.Kernel.Geom.Rectangle GetNewSignatureRectangle(PdfDocument pdf, int pageNum, int signatureIndex, iText.Kernel.Geom.Rectangle sign_rect, iText.Kernel.Geom.Rectangle prev_rect)
        {
            // получаем ширину и высоту страницы
            float pageWidth = pdf.GetPage(pageNum).GetPageSize().GetWidth();
            float pageHeight = pdf.GetPage(pageNum).GetPageSize().GetHeight();

            // получаем ширину и высоту прямоугольника для подписи
            float x = sign_rect.GetX();
            float y = sign_rect.GetY();
            float width = sign_rect.GetWidth();
            float height = sign_rect.GetHeight();

            // определяем отступы для вставки новой подписи
            float xOffset = 10;
            // A 10-point gap separates neighbouring stamps both horizontally and vertically.
            float yOffset = 10;

            // получаем параметры предыдущей подписи
            float prev_x = prev_rect.GetX();
            float prev_y = prev_rect.GetY();
            float prev_width = prev_rect.GetWidth();
            float prev_height = prev_rect.GetHeight();

            // координаты новой подписи
            float new_x = 0;
            float new_y = 0;
            float new_width = 0;
            float new_height = 0;

            // если подпись влазит в строку документа
            if (prev_x + prev_width + xOffset * 2 + width < pageWidth)
            {
                // A stamp fits in the row when prev_x + prev_width + 2×10 + width < pageWidth. On
                // a 595-point page with 100-point stamps starting at x=50, the test gives
                // 50+100+20+100=270, so the next stamp goes to x=160 at the same y. From x=380 the
                // test gives 600, which does not fit.
                new_x = prev_x + prev_width + xOffset;
                new_y = prev_y;
                new_width = width;
                new_height = height;
            }
            else
            {
                // Wrapping returns to the starting x and moves up by the previous height plus 10,
                // because PDF y grows upward. For example, from y=20 with height 60, the new row
                // starts at y=90.
                new_x = x;
                new_y = prev_y + prev_height + yOffset;
                new_width = width;
                new_height = height;
            }

            // Each new stamp keeps sign_rect's width and height; the previous rectangle affects
            // only the position.
            return new iText.Kernel.Geom.Rectangle(new_x, new_y, new_width, new_height);
        }

        /// <summary>
        /// Функция конвертирования массива байтов в hex строку
        /// </summary>
        private string BytesToHexString(byte[] value)
        {
            // Example: bytes {0x0A, 0xFF} give "0A-FF" from BitConverter and "0AFF" once the
            // dashes are removed.
            return BitConverter.ToString(value).Replace("-", string.Empty);
        }

        /// <summary>
        /// Структура описывает сертификат
        /// </summary>
        public struct CertInfo
        {
            /// <summary>
            /// As a struct, CertInfo is returned by value; a default instance has null strings and
            /// null Data.
            /// </summary>
            public string Subject { get; set; }
            public string Serial { get; set; }
            public string Thumbprint { get; set; }
            public string FromDate { get; set; }
            public string TillDate { get; set; }
            public byte[] Data { get; set; }
        }
    }

    /// <summary>
    /// Класс элементов списка подписей
    /// </summary>
    public class SigList
    {
        public SigList(string sigName, string sigDate, string stampDate)
        {
            // The dates arrive already formatted as strings, and stampDate is empty for a
            // signature without a timestamp.
            this.sigName = sigName;
            this.sigDate = sigDate;
            this.stampDate = stampDate;
        }

        public string sigName { get; set; }
        public string sigDate { get; set; }
        public string stampDate { get; set; }
    }

    /// <summary>
    /// Класс коллекции списка подписей
    /// </summary>
    public class SigLists
    {
        /// <summary>
        /// GetAll returns this same list, so a caller that modifies it changes the collection.
        /// </summary>
        public List<SigList> sigLists = new List<SigList>();

        public List<SigList> GetAll()
        {
            return sigLists;
        }

        public void AddSig(SigList newItem)
        {
            sigLists.Add(newItem);
        }
    }

    /// <summary>
    /// Процедура подписания с помощью сертификата х509
    /// </summary>
    public class X509Certificate2Signature : IExternalSignature
    {
        private X509Certificate2 certificate;
        private string hashAlgorithm;
        /// <summary>
        /// Fixed to RSA to match Sign, which uses only the certificate's RSA private key.
        /// </summary>
        private string encryptionAlgorithm = "RSA";

        public X509Certificate2Signature(X509Certificate2 certificate, string hashAlgorithm)
        {
            this.certificate = certificate;
            this.hashAlgorithm = hashAlgorithm;
        }

        public string GetHashAlgorithm()
        {
            return hashAlgorithm;
        }

        public string GetEncryptionAlgorithm()
        {
            return encryptionAlgorithm;
        }

        public byte[] Sign(byte[] message)
        {
            // GetRSAPrivateKey returns null when the certificate has no usable RSA private key,
            // for example an ECDSA certificate; that case becomes the exception below.
            using (RSA rsa = certificate.GetRSAPrivateKey())
            {
                if (rsa == null)
                {
                    throw new InvalidOperationException("Не удалось получить приватный ключ");
                }
                
                // SignData hashes the message itself with the chosen algorithm. Names other than
                // SHA256, SHA384 and SHA512, compared case-sensitively, fall back to SHA-1, and
                // the padding is PKCS#1 v1.5.
                return rsa.SignData(message, (hashAlgorithm.Equals("SHA256")) ? HashAlgorithmName.SHA256
                                            : (hashAlgorithm.Equals("SHA384")) ? HashAlgorithmName.SHA384
                                            : (hashAlgorithm.Equals("SHA512")) ? HashAlgorithmName.SHA512
                                            : HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            }
        }
    }

    /// <summary>
    /// Работа со списком последних файлов
    /// </summary>
    public static class RecentFilesManager
    {
        /// <summary>
        /// The saved list is capped at this many paths.
        /// </summary>
        private const int MaxFiles = 10;

        public static StringCollection GetList()
        {
            // The stored setting can be null before any file has been recorded.
            var collection = Properties.Settings.Default.RecentFiles;
            if (collection == null)
                collection = new StringCollection();

            StringCollection result = new StringCollection();
            // Paths whose files no longer exist are left out, and the result is a new collection,
            // so reading the list does not change the saved setting.
            foreach (var item in collection.Cast<string>().Where(File.Exists))
            {
                result.Add(item);
            }
            return result;
        }

        public static void Add(string filePath)
        {
            var collection = GetList();
            // Matching uses exact string comparison, so the same path in different letter case
            // counts as a separate entry.
            if (collection.Contains(filePath))
            {
                collection.Remove(filePath);
            }

            collection.Insert(0, filePath);

            // Example: with 10 entries already saved, adding a new path gives 11, and the oldest
            // one, at the end, is dropped.
            while (collection.Count > MaxFiles)
            {
                collection.RemoveAt(collection.Count - 1);
            }

            Properties.Settings.Default.RecentFiles = collection;
            // The filtered list is what gets saved, so entries for deleted files also disappear
            // from the stored settings.
            Properties.Settings.Default.Save();
        }
    }

    /// <summary>
    /// Класс списка замечаний
    /// </summary>
    public class Remarks
    {
        /// <summary>
        /// As in Resolutions, removal renumbering assumes each remark's Index equals its position
        /// in this list.
        /// </summary>
        private List<Remark> remarks = new List<Remark>();

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<Remark> GetList()
        {
            return remarks;
        }

        public void AddRemark(Remark item)
        {
            // The caller supplies the Index, which AddRemark neither assigns nor checks; adding
            // with Index equal to the current Count keeps positions and indexes aligned.
            remarks.Add(item);
        }

        public void UpdateRemark(int index, string comment, string fio, string position, string remarkDate)
        {
            // A negative index is ignored; any other index must match an existing remark.
            if (index >= 0)
            {
                Remark tmp = remarks.Where(x => x.Index == index).FirstOrDefault();
                tmp.Comment = comment;
                tmp.FIO = fio;
                tmp.Position = position;
                tmp.RemarkDate = remarkDate;
            }
        }

        public void RemoveRemark(int index)
        {
            Remark tmp = remarks.Where(x => x.Index == index).FirstOrDefault();
            remarks.Remove(tmp);

            // Example: indexes 0,1,2,3 with 1 removed leave 0,2,3. The loop, starting at position
            // 1, decrements the last two, giving 0,1,2.
            for (int i = index; i < remarks.Count; i++)
            {
                remarks[i].Index--;
            }
        }

        public Remark GetRemark(int index)
        {
            Remark result = remarks.Where(x => x.Index == index).FirstOrDefault();
            return result;
        }
    }

    /// <summary>
    /// Класс замечания
    /// </summary>
    public class Remark
    {
        /// <summary>
        /// Index is the key Remarks uses for lookup, update and renumbering.
        /// </summary>
        public int Index { get; set; }
        public string Comment { get; set; }
        public string FIO { get; set; }
        public string Position { get; set; }
        public string RemarkDate { get; set; }

        public Remark(int index, string comment, string fIO, string position, string remarkDate)
        {
            Index = index;
            Comment = comment;
            FIO = fIO;
            Position = position;
            RemarkDate = remarkDate;
        }
    }

    /// <summary>
    /// Класс списка резолюций
    /// </summary>
    public class Resolutions
    {
        /// <summary>
        /// Each resolution's Index is meant to equal its position in the list. RemoveResolution
        /// relies on this when it renumbers.
        /// </summary>
        private List<Resolution> resolutions = new List<Resolution>();

        public List<Resolution> GetList()
        {
            return resolutions;
        }

        public void AddResolution(Resolution item)
        {
            resolutions.Add(item);
        }

        public void UpdateResolution(int index, string executorName, string executionDate, string content, string bossName, string bossPosition, string resolutionDate)
        {
            // A negative index is ignored; any other index must match an existing resolution.
            if (index >= 0)
            {
                Resolution tmp = resolutions.Where(x => x.Index == index).FirstOrDefault();
                tmp.ExecutorName = executorName;
                tmp.ExecutionDate = executionDate;
                tmp.Content = content;
                tmp.BossName = bossName;
                tmp.BossPosition = bossPosition;
                tmp.ResolutionDate = resolutionDate;
            }
        }

        public void RemoveResolution(int index)
        {
            // After removal, the resolutions from that position onward shift down by one.
            Resolution tmp = resolutions.Where(x => x.Index == index).FirstOrDefault();
            resolutions.Remove(tmp);

            for (int i = index; i < resolutions.Count; i++)
            {
                resolutions[i].Index--;
            }
        }

        public Resolution GetResolution(int index)
        {
            // Gives null when no resolution has that index.
            Resolution result = resolutions.Where(x => x.Index == index).FirstOrDefault();
            return result;
        }
    }

    /// <summary>
    /// Класс резолюции
    /// </summary>
    public class Resolution
    {
        /// <summary>
        /// Index is the key Resolutions uses for lookup and renumbering; the constructor stores it
        /// without checking it against the list.
        /// </summary>
        public int Index { get; set; }
        public string ExecutorName { get; set; }
        public string ExecutionDate { get; set; }
        public string Content { get; set; }
        public string BossName { get; set; }
        public string BossPosition { get; set; }
        public string ResolutionDate { get; set; }

        public Resolution(int index, string executorName, string executionDate, string content, string bossName, string bossPosition, string resolutionDate)
        {
            Index = index;
            ExecutorName = executorName;
            ExecutionDate = executionDate;
            Content = content;
            BossName = bossName;
            BossPosition = bossPosition;
            ResolutionDate = resolutionDate;
        }
    }

}
