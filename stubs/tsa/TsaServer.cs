// Stand-in for a time-stamping authority: answers RFC 3161 timestamp requests posted over HTTP
// on 127.0.0.1, signing each token with a TSA certificate it makes for itself at start.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Threading;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;

namespace Tsa
{
    public class TsaServer : IDisposable
    {
        private const string PolicyOid = "1.2.3.4.1";
        private readonly HttpListener listener = new HttpListener();
        private readonly AsymmetricKeyParameter key;
        private readonly X509Certificate certificate;
        private long serial;

        public TsaServer(int port)
        {
            RsaKeyPairGenerator keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            key = pair.Private;

            X509Name name = new X509Name("CN=SeldaFen TSA, O=Stand-in TSA");
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(5));
            generator.SetPublicKey(pair.Public);
            // a TSA certificate must be for time stamping only
            generator.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.IdKPTimeStamping));
            // The certificate is self-signed, with one name as issuer and subject and signed by
            // its own key, and is made anew at each start, so a verifier can chain it to no
            // trusted root unless handed it through Certificate; a public TSA's certificate is
            // issued by a certification authority.
            certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", key));

            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public X509Certificate Certificate
        {
            get { return certificate; }
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;  // stopped
            }
            try
            {
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                TimeStampRequest request = new TimeStampRequest(body.ToArray());

                TimeStampTokenGenerator tokens = new TimeStampTokenGenerator(key, certificate, TspAlgorithms.Sha256, PolicyOid);
                tokens.SetCertificates(X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(new ArrayList { certificate })));
                TimeStampResponseGenerator responses = new TimeStampResponseGenerator(tokens, TspAlgorithms.Allowed);
                TimeStampResponse response = responses.Generate(request, BigInteger.ValueOf(Interlocked.Increment(ref serial)), DateTime.UtcNow);

                byte[] reply = response.GetEncoded();
                context.Response.ContentType = "application/timestamp-reply";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 400;
                Console.Error.WriteLine(e.Message);
            }
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>
        /// mono Tsa.exe PORT: answers on http://127.0.0.1:PORT/ until Enter is pressed.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8180;
            using (new TsaServer(port))
            {
                Console.WriteLine("TSA: http://127.0.0.1:" + port + "/");
                if (Console.In.ReadLine() == null)
                    Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
