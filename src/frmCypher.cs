/*
 * A modal dialog that collects encryption keys in one of three modes chosen by radio buttons:
 * certificates picked from a Windows certificate store, certificates loaded from .cer/.crt files,
 * or a free-text key. In store mode lstOwner lists the certificates of one store and wcollection
 * holds them, and a double-click or Enter copies a subject to lstSelected and its certificate to
 * scollection. File mode adds loaded certificates the same way, and a right-click menu on
 * lstSelected removes entries by subject. Every change ends in EnableOK, which gates the OK
 * button, and the caller reads scollection, UseStringKey and StringKey afterwards.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace SeldaFen
{
    /// <summary>
    /// OK and Cancel close the dialog through their DialogResult values, so a caller checks the
    /// result of ShowDialog before reading the key properties.
    /// </summary>
    public class frmCypher : Form
    {
        /// <summary>
        /// Designer container, released in Dispose when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button button_ok;
        private Button button_cancel;
        private GroupBox groupBox1;
        private Label lblStoreName;
        private Label lblStoreLocation;
        private Button btnFile;
        private Label lblFile;
        private Label lblOwner;
        private ListBox lstOwner;
        private GroupBox groupBox2;
        private ListBox lstSelected;
        private ComboBox cmbStoreName;
        private ComboBox cmbStoreLocation;
        /// <summary>
        /// rdFile, rdStore and rdString share groupBox1, so checking one unchecks the others, and
        /// CheckedChanged fires on both the old and the new choice.
        /// </summary>
        private RadioButton rdFile;
        private RadioButton rdStore;
        private TextBox txtCypherString;
        private RadioButton rdString;
        /// <summary>
        /// Certificates loaded from the stores and shown in lstOwner, used to map a chosen subject
        /// back to its certificate.
        /// </summary>
        private X509Certificate2Collection wcollection = new X509Certificate2Collection();
        /// <summary>
        /// Certificates handed back to the caller; each entry corresponds by subject to one line in
        /// lstSelected.
        /// </summary>
        public X509Certificate2Collection scollection = new X509Certificate2Collection();
        /// <summary>
        /// True only while string mode is checked; every radio handler sets it, so the caller uses
        /// it to choose between StringKey and scollection.
        /// </summary>
        public bool UseStringKey { get; private set; }
        /// <summary>
        /// Trimmed text of txtCypherString, updated on each edit; it keeps its last value after
        /// another mode is chosen, so callers read it together with UseStringKey.
        /// </summary>
        public string StringKey { get; private set; }
        public frmCypher() => InitializeComponent();
        private void frmCypher_Load(object sender, EventArgs e)
        {
            // The list starts at index -1, so selecting 0 raises cmbStoreLocation's change event,
            // which selects the first store and fills lstOwner before EnableControls sets the
            // initial state.
            this.cmbStoreLocation.SelectedIndex = 0;
            this.EnableControls();
        }
        /// <summary>
        /// Puts the controls into store mode, matching rdStore being checked in
        /// InitializeComponent; unlike rdStore_CheckedChanged it leaves lstSelected's enabled state
        /// as it is.
        /// </summary>
        private void EnableControls()
        {
            this.cmbStoreLocation.Enabled = true;
            this.cmbStoreName.Enabled = true;
            this.lstOwner.Enabled = true;
            this.btnFile.Enabled = false;
            this.txtCypherString.Enabled = false;
            this.UseStringKey = false;
            this.cmbStoreName.SelectedIndex = 0;
            this.EnableOK();
        }
        private void rdStore_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that loses its check; only the newly checked
            // button reconfigures the controls.
            if (!this.rdStore.Checked)
                return;
            this.cmbStoreLocation.Enabled = true;
            this.cmbStoreName.Enabled = true;
            this.lstOwner.Enabled = true;
            this.lstSelected.Enabled = true;
            this.btnFile.Enabled = false;
            this.txtCypherString.Enabled = false;
            this.UseStringKey = false;
            this.cmbStoreName.SelectedIndex = 0;
            // Called directly so the owner list is rebuilt even when the store index did not
            // change.
            this.cmbStoreName_SelectedIndexChanged(sender, e);
            this.EnableOK();
        }
        private void rdFile_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rdFile.Checked)
                return;
            // File mode disables the store pickers but keeps lstSelected enabled, so certificates
            // from stores and from files can be combined in one selection.
            this.cmbStoreLocation.Enabled = false;
            this.cmbStoreName.Enabled = false;
            this.lstOwner.Enabled = false;
            this.lstSelected.Enabled = true;
            this.btnFile.Enabled = true;
            this.txtCypherString.Enabled = false;
            this.UseStringKey = false;
            this.EnableOK();
        }

        private void rdString_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.rdString.Checked)
                return;
            this.cmbStoreLocation.Enabled = false;
            this.cmbStoreName.Enabled = false;
            this.lstOwner.Enabled = false;
            this.btnFile.Enabled = false;
            // The selected list is disabled in string mode and enabled again by the other modes;
            // certificates already chosen stay in scollection.
            this.lstSelected.Enabled = false;
            this.txtCypherString.Enabled = true;
            this.UseStringKey = true;
            this.EnableOK();
        }

        private void cmbStoreLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbStoreName.SelectedIndex = 0;
            // Setting SelectedIndex to 0 raises no change event when it is already 0, so the owner
            // list is refilled explicitly to reflect the new location.
            this.cmbStoreName_SelectedIndexChanged(sender, e);
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Выбор файла сертификата";
            openFileDialog.Filter = "Сертификат X509 (*.cer;*.crt)|*.cer;*.crt";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // The constructor reads the file at the chosen path (Mono does not support Import on an
            // existing object); a file that is not a certificate throws here and nothing is added.
            X509Certificate2 x509Certificate2 = new X509Certificate2(openFileDialog.FileName);
            // The subject is the key by which menuDelete_Click later finds this certificate again
            // in scollection.
            this.lstSelected.Items.Add(x509Certificate2.Subject);
            this.scollection.Add(x509Certificate2);
            this.EnableOK();
        }
        private void EnableOK()
        {
            // OK is allowed once any certificate is listed outside string mode, or when string mode
            // is on and the trimmed text is non-empty; whitespace alone never enables it.
            if ((!rdString.Checked && lstSelected.Items.Count > 0) || (rdString.Checked && !string.IsNullOrEmpty(txtCypherString.Text.Trim())))
                button_ok.Enabled = true;
            else
                button_ok.Enabled = false;
        }
        /// <summary>
        /// Rebuilds lstOwner from the store chosen by the two combo boxes. Example: location index
        /// 1 with store index 3 opens the LocalMachine Root store; an index outside the cases keeps
        /// the CurrentUser and My defaults.
        /// </summary>
        private void cmbStoreName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lstOwner.Items.Clear();
            StoreLocation location = StoreLocation.CurrentUser;
            switch (this.cmbStoreLocation.SelectedIndex)
            {
                case 0:
                    location = StoreLocation.CurrentUser;
                    break;
                case 1:
                    location = StoreLocation.LocalMachine;
                    break;
            }
            StoreName name = StoreName.My;
            // Store indexes follow the order of the seven entries added to cmbStoreName in
            // InitializeComponent.
            switch (this.cmbStoreName.SelectedIndex)
            {
                case 0:
                    name = StoreName.My;
                    break;
                case 1:
                    name = StoreName.TrustedPeople;
                    break;
                case 2:
                    name = StoreName.TrustedPublisher;
                    break;
                case 3:
                    name = StoreName.Root;
                    break;
                case 4:
                    name = StoreName.CertificateAuthority;
                    break;
                case 5:
                    name = StoreName.AuthRoot;
                    break;
                case 6:
                    name = StoreName.AddressBook;
                    break;
            }
            X509Store x509Store = new X509Store(name, location);
            // Opened read-only because the store is only enumerated.
            x509Store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certificateCollection = new X509Certificate2Collection();
            // Keeps certificates valid at the current time that carry the data-encipherment key
            // usage; the true flags also restrict each search to certificates that pass
            // validation.
            foreach (X509Certificate2 x509Certificate2 in x509Store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, true).Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DataEncipherment, true))
                certificateCollection.Add(x509Certificate2);
            x509Store.Close();
            // With no matching certificates, lstOwner stays empty after the Clear above.
            if (certificateCollection.Count <= 0)
                return;
            X509Certificate2Enumerator enumerator = certificateCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                X509Certificate2 current = enumerator.Current;
                this.lstOwner.Items.Add(current.Subject);
                // lstOwner is cleared on each refresh but wcollection only grows, so subject
                // lookups search every store loaded so far and take the first match.
                this.wcollection.Add(current);
            }
        }
        /// <summary>
        /// Copies the highlighted subject to lstSelected and the first certificate in wcollection
        /// with that subject distinguished name to scollection; picking the same line twice adds it
        /// twice.
        /// </summary>
        private void lstOwner_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lstOwner.SelectedItem == null)
                return;
            this.lstSelected.Items.Add(this.lstOwner.SelectedItem);
            this.scollection.Add(this.wcollection.Find(X509FindType.FindBySubjectDistinguishedName, this.lstOwner.SelectedItem.ToString(), true)[0]);
            this.EnableOK();
        }
        private void lstSelected_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right-click opens the one-item menu at the cursor, and its entry calls
            // menuDelete_Click.
            if (e.Button != MouseButtons.Right)
                return;
            ContextMenu contextMenu = new ContextMenu()
            {
                MenuItems = { new MenuItem("&Удалить", new EventHandler(this.menuDelete_Click)) }
            };
            contextMenu.Show(this.lstSelected, new System.Drawing.Point(e.X, e.Y));
        }
        private void menuDelete_Click(object sender, EventArgs e)
        {
            if (this.lstSelected.SelectedItem == null)
                return;
            // lstSelected is sorted, so its positions do not match scollection; the certificate is
            // found by subject instead.
            string subject = this.lstSelected.SelectedItem.ToString();
            this.lstSelected.Items.RemoveAt(this.lstSelected.SelectedIndex);
            // validOnly is false here, unlike in the add handlers, so the certificate is found
            // whatever its validity; only the first match is removed, so two entries with one
            // subject need two deletions.
            X509Certificate2Collection found = this.scollection.Find(X509FindType.FindBySubjectDistinguishedName, subject, false);
            if (found.Count > 0)
                this.scollection.Remove(found[0]);
            this.EnableOK();
        }
        private void lstOwner_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as a double-click in lstOwner_MouseDoubleClick.
            if (e.KeyCode == Keys.Return && this.lstOwner.SelectedItem != null)
            {
                this.lstSelected.Items.Add(this.lstOwner.SelectedItem);
                this.scollection.Add(this.wcollection.Find(X509FindType.FindBySubjectDistinguishedName, this.lstOwner.SelectedItem.ToString(), true)[0]);
                this.EnableOK();
            }
        }
        private void txtCypherString_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces gives an empty StringKey and leaves OK disabled.
            this.StringKey = txtCypherString.Text.Trim();
            this.EnableOK();
        }

        /// <summary>
        /// Releases the designer container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out the controls. rdStore.Checked is set before its CheckedChanged
        /// handler is attached, so no handler runs here and the store state is applied in
        /// frmCypher_Load. Cancel is also the form's CancelButton, so Esc closes the dialog with
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.groupBox1 = new GroupBox();
            this.txtCypherString = new TextBox();
            this.rdString = new RadioButton();
            this.lstOwner = new ListBox();
            this.lblOwner = new Label();
            this.btnFile = new Button();
            this.lblFile = new Label();
            this.cmbStoreName = new ComboBox();
            this.lblStoreName = new Label();
            this.cmbStoreLocation = new ComboBox();
            this.lblStoreLocation = new Label();
            this.rdFile = new RadioButton();
            this.rdStore = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.lstSelected = new ListBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.button_ok.DialogResult = DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(388, 416);
            this.button_ok.Margin = new Padding(5);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(153, 48);
            this.button_ok.TabIndex = 26;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_cancel.DialogResult = DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(14, 416);
            this.button_cancel.Margin = new Padding(5);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(153, 48);
            this.button_cancel.TabIndex = 27;
            this.button_cancel.Text = "Отмена";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.txtCypherString);
            this.groupBox1.Controls.Add(this.rdString);
            this.groupBox1.Controls.Add(this.lstOwner);
            this.groupBox1.Controls.Add(this.lblOwner);
            this.groupBox1.Controls.Add(this.btnFile);
            this.groupBox1.Controls.Add(this.lblFile);
            this.groupBox1.Controls.Add(this.cmbStoreName);
            this.groupBox1.Controls.Add(this.lblStoreName);
            this.groupBox1.Controls.Add(this.cmbStoreLocation);
            this.groupBox1.Controls.Add(this.lblStoreLocation);
            this.groupBox1.Controls.Add(this.rdFile);
            this.groupBox1.Controls.Add(this.rdStore);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 267);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Местонахождение ключа шифрования";
            this.txtCypherString.Location = new System.Drawing.Point(174, 231);
            this.txtCypherString.Name = "txtCypherString";
            this.txtCypherString.Size = new System.Drawing.Size(344, 23);
            this.txtCypherString.TabIndex = 12;
            this.txtCypherString.WordWrap = false;
            this.txtCypherString.TextChanged += new EventHandler(this.txtCypherString_TextChanged);
            this.rdString.AutoSize = true;
            this.rdString.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.rdString.Location = new System.Drawing.Point(7, 231);
            this.rdString.Name = "rdString";
            this.rdString.Size = new System.Drawing.Size(160, 21);
            this.rdString.TabIndex = 11;
            this.rdString.Text = "Произвольный ключ";
            this.rdString.UseVisualStyleBackColor = true;
            this.rdString.CheckedChanged += new EventHandler(this.rdString_CheckedChanged);
            this.lstOwner.FormattingEnabled = true;
            this.lstOwner.ItemHeight = 16;
            this.lstOwner.Location = new System.Drawing.Point(149, 110);
            this.lstOwner.Name = "lstOwner";
            this.lstOwner.Size = new System.Drawing.Size(369, 52);
            this.lstOwner.Sorted = true;
            this.lstOwner.TabIndex = 10;
            this.lstOwner.KeyDown += new KeyEventHandler(this.lstOwner_KeyDown);
            this.lstOwner.MouseDoubleClick += new MouseEventHandler(this.lstOwner_MouseDoubleClick);
            this.lblOwner.AutoSize = true;
            this.lblOwner.Location = new System.Drawing.Point(29, 109);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(77, 17);
            this.lblOwner.TabIndex = 9;
            this.lblOwner.Text = "Владелец:";
            this.btnFile.Location = new System.Drawing.Point(149, 185);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(129, 30);
            this.btnFile.TabIndex = 7;
            this.btnFile.Text = "Выбрать...";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new EventHandler(this.btnFile_Click);
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(35, 192);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(100, 17);
            this.lblFile.TabIndex = 6;
            this.lblFile.Text = "Путь к файлу:";
            this.cmbStoreName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStoreName.FormattingEnabled = true;
            this.cmbStoreName.Items.AddRange(new object[7]
            {

                "Личные",
                "Доверенные лица",
                "Доверенные издатели",
                "Доверенные корневые центры сертификации",
                "Промежуточные центры сертификации",
                "Стронние центры сертификации",
                "Другие пользователи"
            });
            this.cmbStoreName.Location = new System.Drawing.Point(149, 79);
            this.cmbStoreName.Name = "cmbStoreName";
            this.cmbStoreName.Size = new System.Drawing.Size(369, 24);
            this.cmbStoreName.TabIndex = 5;
            this.cmbStoreName.SelectedIndexChanged += new EventHandler(this.cmbStoreName_SelectedIndexChanged);
            this.lblStoreName.AutoSize = true;
            this.lblStoreName.Location = new System.Drawing.Point(29, 79);
            this.lblStoreName.Name = "lblStoreName";
            this.lblStoreName.Size = new System.Drawing.Size(65, 17);
            this.lblStoreName.TabIndex = 4;
            this.lblStoreName.Text = "Каталог:";
            this.cmbStoreLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStoreLocation.FormattingEnabled = true;
            this.cmbStoreLocation.Items.AddRange(new object[2]
            {

                "Текущий пользователь",
                "Локальный компьютер"
            });
            this.cmbStoreLocation.Location = new System.Drawing.Point(149, 48);
            this.cmbStoreLocation.Name = "cmbStoreLocation";
            this.cmbStoreLocation.Size = new System.Drawing.Size(251, 24);
            this.cmbStoreLocation.TabIndex = 3;
            this.cmbStoreLocation.SelectedIndexChanged += new EventHandler(this.cmbStoreLocation_SelectedIndexChanged);
            this.lblStoreLocation.AutoSize = true;
            this.lblStoreLocation.Location = new System.Drawing.Point(29, 51);
            this.lblStoreLocation.Name = "lblStoreLocation";
            this.lblStoreLocation.Size = new System.Drawing.Size(109, 17);
            this.lblStoreLocation.TabIndex = 2;
            this.lblStoreLocation.Text = "Расположение:";
            this.rdFile.AutoSize = true;
            this.rdFile.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.rdFile.Location = new System.Drawing.Point(7, 164);
            this.rdFile.Name = "rdFile";
            this.rdFile.Size = new System.Drawing.Size(154, 21);
            this.rdFile.TabIndex = 1;
            this.rdFile.Text = "Файл сертификата";
            this.rdFile.UseVisualStyleBackColor = true;
            this.rdFile.CheckedChanged += new EventHandler(this.rdFile_CheckedChanged);
            this.rdStore.AutoSize = true;
            this.rdStore.Checked = true;
            this.rdStore.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.rdStore.Location = new System.Drawing.Point(7, 23);
            this.rdStore.Name = "rdStore";
            this.rdStore.Size = new System.Drawing.Size(200, 21);
            this.rdStore.TabIndex = 0;
            this.rdStore.TabStop = true;
            this.rdStore.Text = "Хранилище сертификатов";
            this.rdStore.UseVisualStyleBackColor = true;
            this.rdStore.CheckedChanged += new EventHandler(this.rdStore_CheckedChanged);
            this.groupBox2.Controls.Add(this.lstSelected);
            this.groupBox2.Location = new System.Drawing.Point(12, 284);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(529, 118);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Список выбранных сертификатов";
            this.lstSelected.FormattingEnabled = true;
            this.lstSelected.ItemHeight = 16;
            this.lstSelected.Location = new System.Drawing.Point(7, 23);
            this.lstSelected.Name = "lstSelected";
            this.lstSelected.Size = new System.Drawing.Size(511, 84);
            this.lstSelected.Sorted = true;
            this.lstSelected.TabIndex = 0;
            this.lstSelected.MouseDown += new MouseEventHandler(this.lstSelected_MouseDown);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(553, 475);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCypher";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Выбор ключей шифрования";
            this.Load += new EventHandler(this.frmCypher_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
