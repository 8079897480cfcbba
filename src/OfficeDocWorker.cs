/*
 * Signs, verifies, lists and removes digital signatures inside Open Packaging Convention
 * documents, and renders such documents to a temporary PDF for viewing. The signature methods each
 * open the package by path, build a PackageDigitalSignatureManager over it and close the package
 * before they return normally, so no package stays open between calls. Signing walks the
 * officeDocument relationship graph to collect parts and relationships, then adds a
 * signature-properties object naming the hash algorithm held in a field. Signatures are addressed
 * by their XML Id, which GetSigList exposes and the verify, remove and certificate-info methods
 * take back.
 */
using WordToHtmlConverter;
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using DocxToHTML.Converter;
using DataObject = System.Security.Cryptography.Xml.DataObject;


namespace SeldaFen
{
    class OfficeDocWorker
    {
        /// <summary>
        /// Signs the file in place with cert, so it is opened read-write and must not be held open
        /// elsewhere; each call adds a new signature whose Id is "Signature-" followed by a fresh
        /// GUID.
        /// </summary>
        public void SignMSOProc(string fileName, X509Certificate2 cert) 
        {
            Package pkg = Package.Open(fileName, FileMode.Open, FileAccess.ReadWrite);

            try
            {
                // Only package-level relationships of this type seed the walk, so parts reachable
                // solely through other root relationships are not signed.
                string officeDocNS = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
                string signatureID = "Signature-" + Guid.NewGuid().ToString();

                List<Uri> toSign = new List<Uri>();
                List<PackageRelationshipSelector> relationshipSelectors = new List<PackageRelationshipSelector>();

                PackageRelationshipCollection relationships = pkg.GetRelationshipsByType(officeDocNS);

                foreach (PackageRelationship relationship in relationships)
                {
                    AddSignableItems(relationship, toSign, relationshipSelectors);
                }

                PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);
                // Embedding the certificate in the signature part lets the verify and info methods
                // read it back through Signer without the certificate store.
                sigManager.CertificateOption = CertificateEmbeddingOption.InSignaturePart;
                // The manager hashes with the same algorithm URI that CreateOfficeObject writes
                // into the signature properties, keeping the two in agreement.
                sigManager.HashAlgorithm = ManifestHashAlgorithm;

                DataObject officeObject = CreateOfficeObject(signatureID);
                // The fragment reference points at the DataObject whose Id is set to
                // OfficeObjectID, which brings that object under the signature.
                Reference officeObjectReference = new Reference("#" + OfficeObjectID);

                PackageDigitalSignature pkgDigSig = sigManager.Sign(toSign, cert, relationshipSelectors, signatureID,
                    new DataObject[] { officeObject }, new Reference[] { officeObjectReference });

                // Closing the package writes the new signature parts back to the file.
                pkg.Close();
            }
            catch (Exception e)
            {
                // The package is closed before rethrowing so the file is released; the new
                // exception carries only the original message.
                pkg.Close();
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Recursively adds a selector for this relationship and, for an internal target, the
        /// target part plus that part's own relationships. partsToSign doubles as the visited set:
        /// a part already in it is not descended into again, so parts that refer to each other end
        /// the recursion. External targets contribute only their selector.
        /// </summary>
        private void AddSignableItems(PackageRelationship relationship, List<Uri> partsToSign, List<PackageRelationshipSelector> relationshipsToSign)
        {
            PackageRelationshipSelector selector = new PackageRelationshipSelector(relationship.SourceUri,
                PackageRelationshipSelectorType.Id, relationship.Id);
            relationshipsToSign.Add(selector);

            if (relationship.TargetMode == TargetMode.Internal)
            {
                // ResolvePartUri makes the target absolute against its source, e.g. source "/" and
                // target "word/document.xml" give "/word/document.xml"; GetPart throws if no such
                // part exists, which SignMSOProc turns into its exception.
                PackagePart parentPart =
                    relationship.Package.GetPart(PackUriHelper.ResolvePartUri(relationship.SourceUri, relationship.TargetUri));

                if (!partsToSign.Contains(parentPart.Uri))
                {
                    partsToSign.Add(parentPart.Uri);
                    foreach (PackageRelationship childRelationship in parentPart.GetRelationships())
                    {
                        AddSignableItems(childRelationship, partsToSign, relationshipsToSign);
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the extra signed object: placeholder {0} becomes the signature Id so the property
        /// targets the signature being made, {1} the hash algorithm URI and {2} the provider id.
        /// </summary>
        private DataObject CreateOfficeObject(string signatureID)
        {
            string officeObjectContent = "<OfficeObject>\n" +
                "<SignatureProperties xmlns=\"http://www.w3.org/2000/09/xmldsig#\">\n" +
                "<SignatureProperty Id=\"idOfficeV1Details\" Target=\"#{0}\">\n" +
                "<SignatureInfoV1 xmlns=\"http://schemas.microsoft.com/office/2006/digsig\">\n" +
                "<ManifestHashAlgorithm>{1}</ManifestHashAlgorithm>\n" +
                "<SignatureProviderId>{2}</SignatureProviderId>\n" +
                "</SignatureInfoV1>\n" +
                "</SignatureProperty>\n" +
                "</SignatureProperties>\n" +
                "</OfficeObject>";

            XmlDocument document = new XmlDocument();
            document.LoadXml(String.Format(officeObjectContent, signatureID, ManifestHashAlgorithm, "{00000000-0000-0000-0000-000000000000}"));

            DataObject dataObject = new DataObject();
            dataObject.LoadXml(document.DocumentElement);
            // This Id must equal the one in the "#" reference built by SignMSOProc, or the
            // reference will not resolve.
            dataObject.Id = OfficeObjectID;
            return dataObject;
        }

        /// <summary>
        /// Returns a status text for the first signature whose Id equals sigId: the first text on
        /// success, the second on an invalid signature or certificate, and an empty string when
        /// nothing matches or another result occurs.
        /// </summary>
        public string VerifyMSOSignature(string fileName, string sigId) {

            string verifyResult = "";
            Package pkg = Package.Open(fileName);
            PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);

            VerifyResult result = VerifyResult.Success;
            foreach (PackageDigitalSignature pDSig in sigManager.Signatures)
            {
                if (pDSig.Signature.Id == sigId)
                {
                    X509Certificate2 cert = new X509Certificate2();
                    // The certificate is rebuilt from the raw bytes embedded in the signature
                    // part.
                    cert.Import(pDSig.Signer.GetRawCertData());

                    result = pDSig.Verify(cert);
                    // The signer's certificate must also chain to a trusted root.
                    if (result == VerifyResult.Success && PackageDigitalSignatureManager.VerifyCertificate(cert) != X509ChainStatusFlags.NoError)
                        result = VerifyResult.InvalidCertificate;
                    
                    if (result == VerifyResult.Success)
                    {
                        verifyResult = "Верна";
                        break;
                    }
                    else if(result == VerifyResult.InvalidSignature || result == VerifyResult.InvalidCertificate)
                        verifyResult = "Не верна";
                    // Only one matching signature is ever checked, whatever its result.
                    break;
                }
            }

            pkg.Close();
            return verifyResult;
        }

        /// <summary>
        /// Returns true only when the manager reports success for the signatures and each signer
        /// certificate also builds a chain with no error flags; every other outcome yields false.
        /// </summary>
        public bool VerifyMSOSignatures(string fileName)
        {
            bool flag = false;
            Package pkg = Package.Open(fileName);
            PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);

            // Passing false makes the manager check all signatures rather than stop at the first
            // failure.
            VerifyResult result = sigManager.VerifySignatures(false);
            if (result == VerifyResult.Success && sigManager.Signatures.All(s => PackageDigitalSignatureManager.VerifyCertificate(s.Signer) == X509ChainStatusFlags.NoError)) {
                flag = true;
            }
            else if(result == VerifyResult.InvalidSignature)
                flag = false;
            pkg.Close();
            return flag;
        }

        /// <summary>
        /// Lets the user pick a personal certificate, then removes the signature sigId only if its
        /// signer has the same Subject string as the chosen certificate; nothing is removed when no
        /// Id matches.
        /// </summary>
        public void RemoveMSOSignature(string fileName, string sigId)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            X509KeyUsageFlags usageFlags = X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation;
            OpenFlags openFlags = OpenFlags.OpenExistingOnly;
            store.Open(openFlags);
            X509SelectionFlag selectionFlag = X509SelectionFlag.SingleSelection;
            // Keeps only certificates valid now, then filters the result by the signing key
            // usages.
            X509Certificate2Collection findResult = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, true).Find(X509FindType.FindByKeyUsage, usageFlags, true);
            // Orders candidates descending by the OID of the fifth extension when there are more
            // than four, otherwise by friendly name or, if that is empty, the simple name.
            X509Certificate2Collection col = X509Certificate2UI.SelectFromCollection(
                new X509Certificate2Collection(findResult.Cast<X509Certificate2>().OrderByDescending<X509Certificate2, string>(c => c.Extensions.Count > 4 ? c.Extensions[4].Oid.Value : (string.IsNullOrEmpty(c.FriendlyName) ? c.GetNameInfo(X509NameType.SimpleName, false) : c.FriendlyName))
                .ToArray<X509Certificate2>()),
                "Выбор сертификата", "Выберите сертификат с личной подписью", selectionFlag);
            store.Close();
            X509Certificate2 cert;
            // A cancelled or empty selection shows a message and returns before the package is
            // opened.
            if (col.Count == 0)
            {
                MessageBox.Show("Сертификат не выбран.", Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            cert = col[0];
            Package pkg = Package.Open(fileName);
            PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);
            foreach (PackageDigitalSignature pDSig in sigManager.Signatures)
            {
                
                if (pDSig.Signature.Id == sigId)
                {
                    // Only the subject strings are compared, not thumbprints or keys.
                    if (pDSig.Signer.Subject != cert.Subject)
                    {
                        MessageBox.Show("Выбранный сертификат не соответствует сертификату подписи.\nУдалить подпись невозможно.", Application.ProductName, MessageBoxButtons.OK);
                        break;
                    }
                    sigManager.RemoveSignature(pDSig.SignaturePart.Uri);
                    break;
                }
            }
            // Flush writes the removal before the package is closed.
            pkg.Flush();
            pkg.Close();
        }

        /// <summary>
        /// Removes every signature without asking for a certificate.
        /// </summary>
        public void RemoveMSOSignatures(string fileName) 
        {
            Package pkg = Package.Open(fileName);
            PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);

            sigManager.RemoveAllSignatures();

            pkg.Flush();
            pkg.Close();
        }
        
        /// <summary>
        /// Returns 0 both for an unsigned document and for a file that cannot be opened as a
        /// package.
        /// </summary>
        public int GetSigCount(string fileName) {

            int retSigCount = 0;
            
            try 
            {
                Package pkg = Package.Open(fileName);
                PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);

                retSigCount = sigManager.Signatures.Count;
                pkg.Close();
            }
            catch 
            {
            } 
            
            return retSigCount;
        }

        /// <summary>
        /// Produces one entry per signature with its Id, local signing time formatted as
        /// day.month.year hours:minutes:seconds followed by the literal GMT and the offset such as
        /// +03:00, and an empty third field; an error yields an empty list.
        /// </summary>
        public SigLists GetSigList(string fileName)
        {
            SigLists sigLists = new SigLists();
            try 
            {
                Package pkg = Package.Open(fileName);
                PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);
                
                foreach (PackageDigitalSignature pDSig in sigManager.Signatures) {
                    sigLists.AddSig(new SigList(pDSig.Signature.Id, pDSig.SigningTime.ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss \"GMT\"zzz"), ""));
                }

                pkg.Close();
            }
            catch 
            {
            } 
            
            return sigLists;
        }

        /// <summary>
        /// Display strings for one signer certificate plus its raw encoded bytes.
        /// </summary>
        public struct CertInfo 
        {
            public string Subject { get; set; }
            public string Serial { get; set; }
            public string Thumbprint { get; set; }
            public string FromDate { get; set; }
            public string TillDate { get; set; }
            public byte[] Data { get; set; }
        }

        /// <summary>
        /// Fields stay null when no signature matches or the file fails to open; with several
        /// matches the last one wins because the loop does not break.
        /// </summary>
        public CertInfo GetCertInfo(string fileName, string sigName)
        {
            CertInfo result = new CertInfo();

            try 
            {
                Package pkg = Package.Open(fileName);
                PackageDigitalSignatureManager sigManager = new PackageDigitalSignatureManager(pkg);

                foreach (PackageDigitalSignature pDSig in sigManager.Signatures) {

                    if (pDSig.Signature.Id == sigName) {
                        X509Certificate2 cert = new X509Certificate2();
                        cert.Import(pDSig.Signer.GetRawCertData());

                        result.Subject = cert.Subject;
                        result.Serial = cert.SerialNumber;
                        result.Thumbprint = cert.Thumbprint;
                        result.FromDate = cert.NotBefore.ToString("dd.MM.yyyy");
                        result.TillDate = cert.NotAfter.ToString("dd.MM.yyyy");
                        result.Data = cert.RawData;
                    }
                }

                pkg.Close();
            }
            catch {} 
            
            return result;
        }

        /// <summary>
        /// Converts the document to a PDF in the temp folder named after the source file and
        /// returns its path, or null on the unsupported-format sentinel or any exception.
        /// </summary>
        public string MSODoc2Html(string fileName)
        {
            try
            {
                string htmlContent;
                string tmpHtmlFile = System.IO.Path.GetTempPath() + "\\" + System.IO.Path.GetFileNameWithoutExtension(fileName) + ".html";
                string tmpPdfFile = System.IO.Path.GetTempPath() + "\\" + System.IO.Path.GetFileNameWithoutExtension(fileName) + ".pdf";
                string tmpDocxFile = System.IO.Path.GetTempPath() + "\\" + System.IO.Path.GetFileNameWithoutExtension(fileName) + ".docx";
                bool converted = false;
                // для doc-файлов необходимо предварительно выполнить преобразование
                if (System.IO.Path.GetExtension(fileName.ToLower()) == ".doc") {
                    WordToHtmlConvert converter = new WordToHtmlConvert();
                    // If the .doc conversion fails, the original path is passed on unchanged to
                    // the HTML converter.
                    if (converter.Convert(fileName, tmpDocxFile)) {
                        fileName = tmpDocxFile;
                        converted = true;
                    }
                }

                htmlContent = string.Empty;

                // The conversion runs on a task that is awaited at once; a failure inside surfaces
                // from Wait and reaches the catch below.
                var t = Task.Factory.StartNew(() =>
                {
                    HTMLConverter converter = new HTMLConverter();
                    htmlContent = converter.ConvertToHtml(fileName);
                });
                t.Wait();

                if (htmlContent == "Unsupported format")
                    return null;

                System.IO.File.WriteAllText(tmpHtmlFile, htmlContent, System.Text.Encoding.UTF8);

                // Конвертация в PDF
                Process pProcess = new Process();
                
                // The converter is started from the application directory and writes the PDF next
                // to the temporary HTML file.
                System.Diagnostics.ProcessStartInfo pStartInfo = new System.Diagnostics.ProcessStartInfo("wkhtmltopdf.exe");
                pStartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                pStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                pStartInfo.Arguments = "--quiet --encoding utf8 --page-size A4 --orientation Portrait \"" + tmpHtmlFile + "\" \"" + tmpPdfFile + "\"";
                pProcess.StartInfo = pStartInfo;
                pProcess.Start();
                // Blocks until the converter exits so the PDF is complete before its path is
                // returned; the exit code is not examined.
                pProcess.WaitForExit();

                // удаление засланного мусора
                if (System.IO.File.Exists(tmpHtmlFile))
                    System.IO.File.Delete(tmpHtmlFile);
                if (converted & System.IO.File.Exists(tmpDocxFile))
                    System.IO.File.Delete(tmpDocxFile);
                
                // The path is returned even if the converter produced no file.
                return tmpPdfFile;
            }
            catch (Exception e){
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Recomputes MSODoc2Html's PDF name from the file name alone, so either the source path or
        /// the returned PDF path finds the same file.
        /// </summary>
        public void DeleteTmpDoc(string fileName) 
        {
            string tmpPdfFile = System.IO.Path.GetTempPath() + "\\" + System.IO.Path.GetFileNameWithoutExtension(fileName) + ".pdf";
            // удаление засланного мусора
            if (System.IO.File.Exists(tmpPdfFile))
                System.IO.File.Delete(tmpPdfFile);
        }

        /// <summary>
        /// Shared by the DataObject Id and the signature reference.
        /// </summary>
        private string OfficeObjectID = "idOfficeObject";
       /// <summary>
       /// Used both as the manager's hash algorithm and as the text inside the signature
       /// properties.
       /// </summary>
       private string ManifestHashAlgorithm = "http://www.w3.org/2001/04/xmlenc#sha256";
    }
}
