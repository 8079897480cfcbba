/*
 * A dialog that collects decryption keys from one of three sources picked by radio buttons: a
 * system certificate store, a PFX/P12 file opened with a password, or a free-form string. The
 * store and file handlers fill the shared scollection, while string mode sets UseStringKey and
 * StringKey instead. Each mode clears the collection first, so only the active source's keys
 * remain. Every handler ends in EnableOK, which enables OK only when the active source has
 * something usable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace SeldaFen
{
    public partial class frmUncypher : Form
    {
        /// <summary>
        /// True only while the string radio is selected; the caller uses it to choose StringKey
        /// over scollection.
        /// </summary>
        public bool UseStringKey { get; private set; }
        public string StringKey { get; private set; }

        /// <summary>
        /// A store load replaces this with a new instance rather than clearing it, so read it from
        /// the form after it closes instead of holding an earlier reference.
        /// </summary>
        public X509Certificate2Collection scollection = new X509Certificate2Collection();

        public frmUncypher()
        {
            InitializeComponent();
        }

        private void frmUncypher_Load(object sender, EventArgs e)
        {
            // Moving from -1 to 0 raises SelectedIndexChanged, which loads the current user's
            // store, so the certificates are in place before EnableOK below.
            cmbStoreLocation.SelectedIndex = 0;
            cmbStoreLocation.Enabled = true;
            cmbStoreName.Enabled = true;
            btnFile.Enabled = false;
            txtPassword.Enabled = false;
            cmbStoreName.SelectedIndex = 0;

            txtCypherString.Enabled = false;
            UseStringKey = false;

            EnableOK();
        }

        private void rdStore_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the radio being unchecked, so this guard lets only the
            // newly selected mode reconfigure the controls.
            if (rdStore.Checked == true)
            {
                scollection.Clear();
                cmbStoreLocation.Enabled = true;
                cmbStoreName.Enabled = true;
                btnFile.Enabled = false;
                txtPassword.Enabled = false;

                txtCypherString.Enabled = false;
                UseStringKey = false;

                // Store mode must reload the certificates that file or string mode cleared, so the
                // handler is invoked even when the index was already 0.
                cmbStoreName.SelectedIndex = 0;
                cmbStoreName_SelectedIndexChanged(sender, e);

                EnableOK();
            }
        }

        private void rdFile_CheckedChanged(object sender, EventArgs e)
        {
            if (rdFile.Checked == true)
            {
                // The collection stays empty until a file is chosen and opened, so OK is disabled
                // on entering file mode.
                scollection.Clear();
                cmbStoreLocation.Enabled = false;
                cmbStoreName.Enabled = false;
                btnFile.Enabled = true;
                txtPassword.Enabled = true;

                txtCypherString.Enabled = false;
                UseStringKey = false;

                EnableOK();
            }
        }

        private void rdString_CheckedChanged(object sender, EventArgs e)
        {
            if (rdString.Checked == true)
            {
                // The certificates are cleared so that EnableOK judges this mode by the text box
                // alone.
                scollection.Clear();
                cmbStoreLocation.Enabled = false;
                cmbStoreName.Enabled = false;
                btnFile.Enabled = false;
                txtPassword.Enabled = false;
                txtCypherString.Enabled = true;

                UseStringKey = true;

                EnableOK();
            }
        }


        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();

            openFile.Title = "Выбор файла сертификата";
            openFile.Filter = "Файлы обмена личной информацией (*.pfx;*.p12)|*.pfx;*.p12";
            openFile.RestoreDirectory = true;

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                lblFilePath.Text = openFile.FileName;

                // Without a password the chosen path is only shown; leaving the password box later
                // loads the file with whatever password was typed.
                if (!String.IsNullOrEmpty(txtPassword.Text))
                {
                    scollection.Clear();
                    // The constructor (Mono does not support Import on an existing object) throws
                    // on a wrong password or an unreadable file; the user is told and the
                    // collection stays empty.
                    try
                    {
                        X509Certificate2 fcert = new X509Certificate2(lblFilePath.Text, txtPassword.Text, X509KeyStorageFlags.DefaultKeySet);
                        scollection.Add(fcert);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
                    }
                }

                EnableOK();
            }
        }

        private void txtPassword_Leave(object sender, EventArgs e)
        {
            // The load is attempted on every exit from the password box once a path is shown, so a
            // failed password can be retried by editing it.
            if (!String.IsNullOrEmpty(lblFilePath.Text))
            {
                scollection.Clear();
                try
                {
                    X509Certificate2 fcert = new X509Certificate2(lblFilePath.Text, txtPassword.Text, X509KeyStorageFlags.DefaultKeySet);
                    scollection.Add(fcert);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
                }
            }

            EnableOK();
        }


        private void cmbStoreLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbStoreName.SelectedIndex = 0;
            // Called directly because SelectedIndex may already be 0, in which case the
            // assignment above raises no change event and the old location's store would stay.
            cmbStoreName_SelectedIndexChanged(sender, e);
        }

        private void cmbStoreName_SelectedIndexChanged(object sender, EventArgs e)
        {
            scollection.Clear();
            StoreLocation storeLocation = StoreLocation.CurrentUser;
            // Indexes follow the item order in the designer lists; an unmatched index such as -1
            // keeps the CurrentUser and My defaults set above.
            switch (cmbStoreLocation.SelectedIndex)
            {
                case 0:
                    storeLocation = StoreLocation.CurrentUser;
                    break;

                case 1: storeLocation = StoreLocation.LocalMachine;
                    break;
            }

            StoreName storeName = StoreName.My;
            switch (cmbStoreName.SelectedIndex)
            {
                case 0:
                    storeName = StoreName.My;
                    break;

                case 1:
                    storeName = StoreName.TrustedPeople;
                    break;

                case 2:
                    storeName = StoreName.TrustedPublisher;
                    break;

                case 3:
                    storeName = StoreName.Root;
                    break;

                case 4:
                    storeName = StoreName.CertificateAuthority;
                    break;

                case 5:
                    storeName = StoreName.AuthRoot;
                    break;

                case 6:
                    storeName = StoreName.AddressBook;
                    break;
            }

            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection storeCertificates = store.Certificates;

            // Keeps only certificates valid at this moment whose key usage includes data
            // encipherment; the true flag also drops certificates that fail validation.
            scollection = new X509Certificate2Collection
               (
                   storeCertificates
                    .Find(X509FindType.FindByTimeValid, DateTime.Now, true)
                    .Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DataEncipherment, true).Cast<X509Certificate2>().ToArray()
                   );
            store.Close();

            EnableOK();
        }

        private void EnableOK()
        {
            // Example: in string mode with text of only spaces, Trim yields an empty string and
            // scollection is empty, so OK stays disabled.
            if (scollection.Count > 0 || (rdString.Checked == true && !string.IsNullOrEmpty(txtCypherString.Text.Trim())))
            {
                button_ok.Enabled = true;
            }
            else
            {
                button_ok.Enabled = false;
            }
        }

        private void txtCypherString_TextChanged(object sender, EventArgs e)
        {
            // Trimmed so surrounding whitespace never becomes part of the key; for example, " abc
            // " becomes "abc".
            StringKey = txtCypherString.Text.Trim();
            EnableOK();
        }
    }

    /// <summary>
    /// Event data that carries a single read-write Cancel flag, which is false by default.
    /// </summary>
    public class EnterKeyEventArgs : EventArgs
    {
        private bool _cancel;

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

}
