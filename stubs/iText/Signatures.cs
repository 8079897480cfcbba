// Replacement for the iText 7 signing and verifying types that PdfWorker calls. Signing,
// timestamps and verification are handed on to iTextSharp.LGPLv2.Core, whose BouncyCastle 2
// (alias bc2) takes certificates and tokens from BouncyCastle 1.x by their encoded bytes.
extern alias bc2;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Xobject;
using iTextSharp.text.pdf.security;

namespace iText.Signatures
{
    public interface IExternalSignature
    {
        string GetHashAlgorithm();
        string GetEncryptionAlgorithm();
        byte[] Sign(byte[] message);
    }

    public interface ITSAClient
    {
    }

    public interface ICrlClient
    {
    }

    public interface IOcspClient
    {
    }

    /// <summary>
    /// Asks the time-stamping authority at the URL for an RFC 3161 token.
    /// </summary>
    public class TSAClientBouncyCastle : ITSAClient
    {
        internal readonly iTextSharp.text.pdf.TsaClientBouncyCastle Inner;

        public TSAClientBouncyCastle(string url)
        {
            Inner = new iTextSharp.text.pdf.TsaClientBouncyCastle(url);
        }
    }

    public class PdfSigner
    {
        public enum CryptoStandard
        {
            CMS,
            CADES
        }

        private readonly iTextSharp.text.pdf.PdfReader reader;
        private readonly Stream outputStream;
        private readonly bool appendMode;
        private readonly PdfDocument document;
        private readonly PdfSignatureAppearance appearance;
        private string fieldName;
        private iTextSharp.text.pdf.PdfSignatureAppearance sap;

        public PdfSigner(PdfReader reader, Stream outputStream, StampingProperties properties)
        {
            this.reader = reader.Inner;
            this.outputStream = outputStream;
            appendMode = properties.AppendMode;
            document = new PdfDocument(reader);
            appearance = new PdfSignatureAppearance(this);
        }

        public void SetFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public PdfDocument GetDocument()
        {
            return document;
        }

        public PdfSignatureAppearance GetSignatureAppearance()
        {
            return appearance;
        }

        /// <summary>
        /// The stamper is opened once, when the appearance is first drawn or the document signed,
        /// so the field's page, rectangle and texts must be set by then.
        /// </summary>
        internal iTextSharp.text.pdf.PdfSignatureAppearance Open()
        {
            if (sap == null)
            {
                iTextSharp.text.pdf.PdfStamper stamper = iTextSharp.text.pdf.PdfStamper.CreateSignature(reader, outputStream, '\0', null, appendMode);
                sap = stamper.SignatureAppearance;
                // only the stamp drawn on layer 2 shows, as in iText 7, not the old validity marks
                sap.Acro6Layers = true;
                sap.SetVisibleSignature(appearance.PageRect.ToITextSharp(), appearance.PageNumber, fieldName);
                sap.Reason = appearance.Reason;
                sap.Location = appearance.Location;
                sap.SignatureCreator = appearance.SignatureCreator;
            }
            return sap;
        }

        /// <summary>
        /// Writes the signed document to the output stream and closes it and the reader.
        /// </summary>
        public void SignDetached(IExternalSignature externalSignature, Org.BouncyCastle.X509.X509Certificate[] chain, ICollection<ICrlClient> crlList, IOcspClient ocspClient, ITSAClient tsaClient, int estimatedSize, CryptoStandard sigtype)
        {
            bc2::Org.BouncyCastle.X509.X509CertificateParser parser = new bc2::Org.BouncyCastle.X509.X509CertificateParser();
            List<bc2::Org.BouncyCastle.X509.X509Certificate> chain2 = chain.Select(c => parser.ReadCertificate(c.GetEncoded())).ToList();
            try
            {
                MakeSignature.SignDetached(Open(), new ExternalSignature(externalSignature), chain2, null, null,
                    (tsaClient as TSAClientBouncyCastle)?.Inner, estimatedSize,
                    sigtype == CryptoStandard.CADES ? iTextSharp.text.pdf.security.CryptoStandard.Cades : iTextSharp.text.pdf.security.CryptoStandard.Cms);
            }
            finally
            {
                outputStream.Dispose();
                reader.Close();
            }
        }

        private class ExternalSignature : iTextSharp.text.pdf.security.IExternalSignature
        {
            private readonly IExternalSignature signature;

            public ExternalSignature(IExternalSignature signature)
            {
                this.signature = signature;
            }

            public string GetHashAlgorithm() { return signature.GetHashAlgorithm(); }
            public string GetEncryptionAlgorithm() { return signature.GetEncryptionAlgorithm(); }
            public byte[] Sign(byte[] message) { return signature.Sign(message); }
        }
    }

    public class PdfSignatureAppearance
    {
        private readonly PdfSigner signer;
        internal Rectangle PageRect = new Rectangle(0, 0, 0, 0);
        internal int PageNumber = 1;
        internal string Reason, Location, SignatureCreator;

        internal PdfSignatureAppearance(PdfSigner signer)
        {
            this.signer = signer;
        }

        public PdfSignatureAppearance SetPageRect(Rectangle pageRect)
        {
            PageRect = pageRect;
            return this;
        }

        public PdfSignatureAppearance SetPageNumber(int pageNumber)
        {
            PageNumber = pageNumber;
            return this;
        }

        public PdfSignatureAppearance SetReason(string reason)
        {
            Reason = reason;
            return this;
        }

        public PdfSignatureAppearance SetLocation(string location)
        {
            Location = location;
            return this;
        }

        public PdfSignatureAppearance SetSignatureCreator(string signatureCreator)
        {
            SignatureCreator = signatureCreator;
            return this;
        }

        /// <summary>
        /// Every field this signer makes is new, so it has no appearance of its own to reuse.
        /// </summary>
        public PdfSignatureAppearance SetReuseAppearance(bool reuseAppearance)
        {
            return this;
        }

        /// <summary>
        /// Layer 2 is the part of the stamp that shows the signature's text and images.
        /// </summary>
        public PdfFormXObject GetLayer2()
        {
            return new PdfFormXObject(signer.Open().GetLayer(2));
        }
    }

    public class SignatureUtil
    {
        private readonly iTextSharp.text.pdf.AcroFields fields;

        public SignatureUtil(PdfDocument document)
        {
            fields = document.Reader.AcroFields;
        }

        /// <summary>
        /// The names of the signed signature fields, oldest signature first.
        /// </summary>
        public IList<string> GetSignatureNames()
        {
            return fields.GetSignatureNames();
        }

        public PdfPKCS7 ReadSignatureData(string signatureFieldName)
        {
            return new PdfPKCS7(fields.VerifySignature(signatureFieldName));
        }
    }

    public class PdfPKCS7
    {
        private readonly iTextSharp.text.pdf.PdfPkcs7 inner;

        internal PdfPKCS7(iTextSharp.text.pdf.PdfPkcs7 inner)
        {
            this.inner = inner;
        }

        public System.DateTime GetSignDate()
        {
            return inner.SignDate;
        }

        public Org.BouncyCastle.Tsp.TimeStampToken GetTimeStampToken()
        {
            if (inner.TimeStampToken == null)
                return null;
            return new Org.BouncyCastle.Tsp.TimeStampToken(new Org.BouncyCastle.Cms.CmsSignedData(inner.TimeStampToken.GetEncoded()));
        }

        public System.DateTime GetTimeStampDate()
        {
            return inner.TimeStampDate;
        }

        public Org.BouncyCastle.X509.X509Certificate GetSigningCertificate()
        {
            return new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(inner.SigningCertificate.GetEncoded());
        }

        /// <summary>
        /// True when the signed bytes still hash to the signed digest and the signature over it
        /// checks with the signing certificate's key.
        /// </summary>
        public bool VerifySignatureIntegrityAndAuthenticity()
        {
            return inner.Verify();
        }
    }
}
