/*
 * Makes test inputs on disk and in memory: unique temporary folders, iTextSharp PDFs with one
 * numbered paragraph per page, and RSA certificates packed with their keys as PKCS#12 bytes under
 * the shared Password. NewAuthority and Pfx both go through KeyPair and Issue, so an authority
 * made first can sign the end certificates made later. Certificate turns Pfx bytes into a .NET
 * X509Certificate2. FreePort asks the operating system for a loopback port that is free at that
 * moment.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace SeldaFen.Tests
{
    /// <summary>
    /// Makes the files the tests work on: folders, PDFs and certificates.
    /// </summary>
    static class Documents
    {
        /// <summary>
        /// Every PKCS#12 that Pfx writes is encrypted with this password, and tests must open those
        /// files or bytes with it.
        /// </summary>
        public const string Password = "secret";

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call makes a fresh
            // folder under the temporary path.
            string folder = Path.Combine(Path.GetTempPath(), "seldafen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Pdf(string folder, string text = "Документ для подписи", int pages = 1)
        {
            // The name is fixed, so a second call on the same folder overwrites the first PDF.
            string path = Path.Combine(folder, "document.pdf");
            using (FileStream stream = File.Create(path))
            {
                iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
                iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
                document.Open();
                for (int i = 0; i < pages; i++)
                {
                    document.NewPage();
                    // Each page gets the text plus its zero-based number: with pages = 2 the
                    // paragraphs read "text 0" and "text 1".
                    document.Add(new iTextSharp.text.Paragraph(text + " " + i));
                }
                document.Close();
            }
            return path;
        }

        /// <summary>
        /// A PKCS#12 file's bytes holding a certificate and its RSA key, issued by the given
        /// authority or else self-signed.
        /// </summary>
        public static byte[] Pfx(string subject, int keyUsage = KeyUsage.DigitalSignature | KeyUsage.NonRepudiation, Authority issuer = null)
        {
            AsymmetricCipherKeyPair pair = KeyPair();
            Org.BouncyCastle.X509.X509Certificate certificate = Issue(subject, pair, keyUsage, issuer);
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            // The key is stored under the alias "key" with a one-certificate chain, so the issuing
            // authority's certificate is not in the file even when issuer is given.
            store.SetKeyEntry("key", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(certificate) });
            MemoryStream stream = new MemoryStream();
            // The SecureRandom supplies the salts that Save uses when it encrypts the store with
            // Password.
            store.Save(stream, Password.ToCharArray(), new SecureRandom());
            return stream.ToArray();
        }

        public class Authority
        {
            public AsymmetricCipherKeyPair Keys;
            public Org.BouncyCastle.X509.X509Certificate Certificate;
        }

        public static Authority NewAuthority(string subject)
        {
            Authority authority = new Authority { Keys = KeyPair() };
            // Passing null makes the authority self-signed; KeyCertSign in its usage also makes
            // Issue add the CA basic constraint.
            authority.Certificate = Issue(subject, authority.Keys, KeyUsage.KeyCertSign | KeyUsage.CrlSign, null);
            return authority;
        }

        static AsymmetricCipherKeyPair KeyPair()
        {
            RsaKeyPairGenerator keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            return keys.GenerateKeyPair();
        }

        static Org.BouncyCastle.X509.X509Certificate Issue(string subject, AsymmetricCipherKeyPair pair, int keyUsage, Authority issuer)
        {
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            // The serial number is the current clock tick count.
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            // With no issuer the certificate names itself as issuer, and the signature on the last
            // line uses the pair's own private key through a temporary Authority; otherwise the
            // authority's subject and private key are used.
            generator.SetIssuerDN(issuer == null ? new X509Name(subject) : issuer.Certificate.SubjectDN);
            generator.SetSubjectDN(new X509Name(subject));
            // Dating the start one day back makes the certificate valid at once, even for a
            // checker whose clock runs a little behind.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(1));
            generator.SetPublicKey(pair.Public);
            // The key usage extension is marked critical, so a checker must honour it.
            generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(keyUsage));
            if ((keyUsage & KeyUsage.KeyCertSign) != 0)
                generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", (issuer ?? new Authority { Keys = pair }).Keys.Private));
        }

        public static X509Certificate2 Certificate(string subject)
        {
            // Exportable lets the private key be exported from the loaded certificate again.
            return new X509Certificate2(Pfx(subject), Password, X509KeyStorageFlags.Exportable);
        }

        public static int FreePort()
        {
            // Port 0 makes the operating system choose a free port; the listener is stopped before
            // returning so the caller can bind that port, though something else may take it in
            // between.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
