/*
 * Tests the encryption and decryption key dialogs, frmCypher and frmUncypher. The tests find
 * controls by name through Ui, call handlers directly and read scollection, UseStringKey and
 * StringKey. StoredCertificate is an xUnit class fixture shared by all tests in KeyDialogsTests.
 * It issues a data-encipherment certificate from a fresh authority, writes that authority as a PEM
 * file into the system CA folder, rebuilds the trust and adds the certificate to the current
 * user's personal store; Dispose undoes these steps. The tests expect the first store location to
 * list the certificate and the second not to.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Org.BouncyCastle.Asn1.X509;
using Xunit;

namespace SeldaFen.Tests
{
    /// <summary>
    /// A certificate for data encipherment in the current user's personal store, the authority
    /// that issued it in the system trust, as Mono needs to take it as valid; both are removed
    /// afterwards.
    /// </summary>
    public sealed class StoredCertificate : IDisposable
    {
        /// <summary>
        /// Loaded from the PFX with its private key; its Subject and Thumbprint are what the tests
        /// look for in the dialogs.
        /// </summary>
        public readonly X509Certificate2 Certificate;
        readonly string trusted;

        public StoredCertificate()
        {
            Documents.Authority authority = Documents.NewAuthority("CN=Тестовый центр сертификации");
            // The certificate is issued by the authority with DataEncipherment and KeyEncipherment
            // usage and opened with the shared Documents.Password.
            Certificate = new X509Certificate2(Documents.Pfx("CN=Хранилище Шифрования, O=SeldaFen", KeyUsage.DataEncipherment | KeyUsage.KeyEncipherment, authority), Documents.Password);
            // Putting the thumbprint in the name keeps each fixture's file apart, and
            // update-ca-certificates only picks up files ending in .crt from this folder.
            trusted = "/usr/local/share/ca-certificates/seldafen-test-" + Certificate.Thumbprint + ".crt";
            // The PEM is built by hand: the DER bytes in base64, broken into lines of 76
            // characters, between the BEGIN and END lines.
            File.WriteAllText(trusted, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(authority.Certificate.GetEncoded(), Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
            // Trust is rebuilt before the certificate enters the store, so its authority is
            // already trusted when the dialogs list it.
            UpdateTrust();
            using (X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(Certificate);
            }
        }

        static void UpdateTrust()
        {
            // --fresh rebuilds the whole trusted set, so after Dispose deletes the file the
            // authority drops out again.
            Ui.Run("update-ca-certificates", "--fresh");
        }

        public void Dispose()
        {
            using (X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                // The certificate leaves the store first; the authority's file is then deleted and
                // trust rebuilt.
                store.Remove(Certificate);
            }
            File.Delete(trusted);
            UpdateTrust();
        }
    }

    /// <summary>
    /// xUnit makes one StoredCertificate before the first test of this class and disposes it after
    /// the last one.
    /// </summary>
    public class KeyDialogsTests : IClassFixture<StoredCertificate>
    {
        readonly StoredCertificate stored;

        public KeyDialogsTests(StoredCertificate stored)
        {
            this.stored = stored;
        }

        [Fact]
        public void CypherTakesACertificateFromTheStoreOnEnter()
        {
            using (frmCypher frm = new frmCypher())
            {
                frm.Show();
                ListBox owners = Ui.Control<ListBox>(frm, "lstOwner");
                ComboBox location = Ui.Control<ComboBox>(frm, "cmbStoreLocation");
                location.SelectedIndex = 1;
                // The owner list holds subject strings, and the second store location must not
                // offer this certificate.
                Assert.DoesNotContain(stored.Certificate.Subject, owners.Items.Cast<string>());
                location.SelectedIndex = 0;
                Ui.Control<RadioButton>(frm, "rdString").Checked = true;
                // Going through rdString first turns checking rdStore into a real change, even if
                // it was checked before, so its CheckedChanged handler runs.
                Ui.Control<RadioButton>(frm, "rdStore").Checked = true;
                Assert.True(Ui.Control<ListBox>(frm, "lstSelected").Enabled);
                owners.SelectedItem = stored.Certificate.Subject;

                // Calling the key handler with Return stands in for pressing Enter in the list; it
                // moves the chosen owner's certificate into scollection.
                Ui.Call(frm, "lstOwner_KeyDown", owners, new KeyEventArgs(Keys.Return));

                // Single also proves that exactly one certificate was taken.
                Assert.Equal(stored.Certificate.Thumbprint, frm.scollection.Cast<X509Certificate2>().Single().Thumbprint);
                Assert.True(Ui.Control<Button>(frm, "button_ok").Enabled);
            }
        }

        [Fact]
        public void CypherTakesACertificateFileAndItsMenuRemovesIt()
        {
            string cer = Path.Combine(Documents.NewFolder(), "key.cer");
            // RawData is the DER encoding alone, so key.cer holds the certificate without its
            // private key.
            File.WriteAllBytes(cer, stored.Certificate.RawData);
            using (frmCypher frm = new frmCypher())
            {
                frm.Show();
                Ui.Control<RadioButton>(frm, "rdString").Checked = true;
                Ui.Control<RadioButton>(frm, "rdFile").Checked = true;
                // Answering clicks the button and answers the file dialog it opens with the path
                // to key.cer.
                Ui.Answering(() => Ui.Control<Button>(frm, "btnFile").PerformClick(), form => Ui.ChooseFile(form, cer));
                ListBox selected = Ui.Control<ListBox>(frm, "lstSelected");
                Assert.True(selected.Enabled);
                Assert.Equal(stored.Certificate.Subject, selected.Items.Cast<string>().Single());
                Assert.True(Ui.Control<Button>(frm, "button_ok").Enabled);

                selected.SelectedIndex = 0;
                // The menu handler is called with a null sender and acts on the entry selected
                // just before.
                Ui.Call(frm, "menuDelete_Click", null, EventArgs.Empty);

                Assert.Empty(selected.Items);
                Assert.Empty(frm.scollection);
                // Removing the only entry empties both the list and the collection, which turns OK
                // off.
                Assert.False(Ui.Control<Button>(frm, "button_ok").Enabled);
            }
        }

        [Fact]
        public void CypherOkNeedsAStringKeyThatIsNotBlank()
        {
            using (frmCypher frm = new frmCypher())
            {
                frm.Show();
                // a certificate chosen before does not stand in for the key
                ListBox owners = Ui.Control<ListBox>(frm, "lstOwner");
                owners.SelectedItem = stored.Certificate.Subject;
                Ui.Call(frm, "lstOwner_KeyDown", owners, new KeyEventArgs(Keys.Return));
                Ui.Control<RadioButton>(frm, "rdString").Checked = true;
                TextBox key = Ui.Control<TextBox>(frm, "txtCypherString");
                // A key of blanks only keeps OK off.
                key.Text = "   ";
                Assert.False(Ui.Control<Button>(frm, "button_ok").Enabled);

                key.Text = "  секрет ";

                Assert.True(Ui.Control<Button>(frm, "button_ok").Enabled);
                Assert.True(frm.UseStringKey);
                // The key comes back trimmed of the blanks around it.
                Assert.Equal("секрет", frm.StringKey);
            }
        }

        [Fact]
        public void UncypherTakesTheStoreCertificates()
        {
            using (frmUncypher frm = new frmUncypher())
            {
                frm.Show();
                // The current user's store certificates are loaded as soon as the form shows,
                // without any choice.
                Assert.Contains(stored.Certificate.Thumbprint, frm.scollection.Cast<X509Certificate2>().Select(c => c.Thumbprint));
                ComboBox location = Ui.Control<ComboBox>(frm, "cmbStoreLocation");
                location.SelectedIndex = 1;
                Assert.DoesNotContain(stored.Certificate.Thumbprint, frm.scollection.Cast<X509Certificate2>().Select(c => c.Thumbprint));
                location.SelectedIndex = 0;
                ComboBox storeName = Ui.Control<ComboBox>(frm, "cmbStoreName");
                storeName.SelectedIndex = 1;
                // The second store name does not offer the stored certificate, so OK stays off.
                Assert.False(Ui.Control<Button>(frm, "button_ok").Enabled);

                storeName.SelectedIndex = 0;

                // Going back to the first store name loads the certificate again.
                Assert.Contains(stored.Certificate.Thumbprint, frm.scollection.Cast<X509Certificate2>().Select(c => c.Thumbprint));
                Assert.True(Ui.Control<Button>(frm, "button_ok").Enabled);
            }
        }

        [Fact]
        public void UncypherTakesAPfxFileWithItsPrivateKey()
        {
            string pfx = Path.Combine(Documents.NewFolder(), "key.pfx");
            // The PFX is self-signed, has the default signing usage and is encrypted with
            // Documents.Password.
            File.WriteAllBytes(pfx, Documents.Pfx("CN=Расшифровка"));
            using (frmUncypher frm = new frmUncypher())
            {
                frm.Show();
                Ui.Control<RadioButton>(frm, "rdFile").Checked = true;
                // Choosing file mode alone, with no file loaded yet, leaves OK off.
                Assert.False(Ui.Control<Button>(frm, "button_ok").Enabled);
                TextBox password = Ui.Control<TextBox>(frm, "txtPassword");
                password.Text = "неверный";

                // a wrong password is reported, on choosing the file and on leaving the field
                Assert.Single(Ui.Answering(() => Ui.Control<Button>(frm, "btnFile").PerformClick(), form => Ui.ChooseFileOrClose(form, pfx)));
                password.Text = "";
                // Blanking the password and leaving the field reports the failure again; the
                // message box is closed and nothing is loaded.
                Assert.Single(Ui.Answering(() => Ui.Call(frm, "txtPassword_Leave", password, EventArgs.Empty), form => form.Close()));
                Assert.Empty(frm.scollection);
                Assert.False(Ui.Control<Button>(frm, "button_ok").Enabled);

                password.Text = Documents.Password;
                Ui.Answering(() => Ui.Control<Button>(frm, "btnFile").PerformClick(), form => Ui.ChooseFile(form, pfx));

                // With the right password the file loads as one certificate that carries its
                // private key.
                X509Certificate2 certificate = frm.scollection.Cast<X509Certificate2>().Single();
                Assert.Equal("CN=Расшифровка", certificate.Subject);
                Assert.True(certificate.HasPrivateKey);
                Assert.True(Ui.Control<Button>(frm, "button_ok").Enabled);
            }
        }

        [Fact]
        public void UncypherOkNeedsAStringKeyThatIsNotBlank()
        {
            using (frmUncypher frm = new frmUncypher())
            {
                frm.Show();
                Ui.Control<RadioButton>(frm, "rdString").Checked = true;
                TextBox key = Ui.Control<TextBox>(frm, "txtCypherString");
                key.Text = " ";
                // A key of one blank keeps OK off.
                Assert.False(Ui.Control<Button>(frm, "button_ok").Enabled);

                key.Text = "ключ ";

                Assert.True(Ui.Control<Button>(frm, "button_ok").Enabled);
                Assert.True(frm.UseStringKey);
                // The trailing blank is trimmed from the key the form hands back.
                Assert.Equal("ключ", frm.StringKey);
            }
        }
    }
}
