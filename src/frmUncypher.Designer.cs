namespace SeldaFen
{
    partial class frmUncypher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            button_ok = new System.Windows.Forms.Button();
            button_cancel = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            txtCypherString = new System.Windows.Forms.TextBox();
            rdString = new System.Windows.Forms.RadioButton();
            txtPassword = new System.Windows.Forms.TextBox();
            lblPassword = new System.Windows.Forms.Label();
            cmbStoreName = new System.Windows.Forms.ComboBox();
            lblFilePath = new System.Windows.Forms.Label();
            cmbStoreLocation = new System.Windows.Forms.ComboBox();
            lblStoreLocation = new System.Windows.Forms.Label();
            btnFile = new System.Windows.Forms.Button();
            lblFile = new System.Windows.Forms.Label();
            rdFile = new System.Windows.Forms.RadioButton();
            rdStore = new System.Windows.Forms.RadioButton();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // button_ok
            // 
            button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            button_ok.Location = new System.Drawing.Point(342, 320);
            button_ok.Margin = new System.Windows.Forms.Padding(5);
            button_ok.Name = "button_ok";
            button_ok.Size = new System.Drawing.Size(153, 48);
            button_ok.TabIndex = 26;
            button_ok.Text = "OK";
            button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button_cancel.Location = new System.Drawing.Point(12, 320);
            button_cancel.Margin = new System.Windows.Forms.Padding(5);
            button_cancel.Name = "button_cancel";
            button_cancel.Size = new System.Drawing.Size(153, 48);
            button_cancel.TabIndex = 27;
            button_cancel.Text = "Отмена";
            button_cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtCypherString);
            groupBox1.Controls.Add(rdString);
            groupBox1.Controls.Add(txtPassword);
            groupBox1.Controls.Add(lblPassword);
            groupBox1.Controls.Add(cmbStoreName);
            groupBox1.Controls.Add(lblFilePath);
            groupBox1.Controls.Add(cmbStoreLocation);
            groupBox1.Controls.Add(lblStoreLocation);
            groupBox1.Controls.Add(btnFile);
            groupBox1.Controls.Add(lblFile);
            groupBox1.Controls.Add(rdFile);
            groupBox1.Controls.Add(rdStore);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(483, 294);
            groupBox1.TabIndex = 29;
            groupBox1.TabStop = false;
            groupBox1.Text = "Местонахождение сертификата с ключом";
            // 
            // txtCypherString
            // 
            txtCypherString.Location = new System.Drawing.Point(174, 256);
            txtCypherString.Name = "txtCypherString";
            txtCypherString.Size = new System.Drawing.Size(287, 23);
            txtCypherString.TabIndex = 14;
            txtCypherString.WordWrap = false;
            txtCypherString.TextChanged += txtCypherString_TextChanged;
            // 
            // rdString
            // 
            rdString.AutoSize = true;
            rdString.ForeColor = System.Drawing.SystemColors.HotTrack;
            rdString.Location = new System.Drawing.Point(7, 256);
            rdString.Name = "rdString";
            rdString.Size = new System.Drawing.Size(160, 21);
            rdString.TabIndex = 13;
            rdString.Text = "Произвольный ключ";
            rdString.UseVisualStyleBackColor = true;
            rdString.CheckedChanged += rdString_CheckedChanged;
            // 
            // txtPassword
            // 
            txtPassword.Location = new System.Drawing.Point(347, 137);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(114, 23);
            txtPassword.TabIndex = 9;
            txtPassword.Leave += txtPassword_Leave;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(279, 144);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(61, 17);
            lblPassword.TabIndex = 8;
            lblPassword.Text = "Пароль:";
            // 
            // cmbStoreName
            // 
            cmbStoreName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStoreName.FormattingEnabled = true;
            cmbStoreName.Items.AddRange(new object[] { "Личные", "Доверенные лица", "Доверенные издатели", "Доверенные корневые центры сертификации", "Промежуточные центры сертификации", "Стронние центры сертификации", "Другие пользователи" });
            cmbStoreName.Location = new System.Drawing.Point(149, 81);
            cmbStoreName.Name = "cmbStoreName";
            cmbStoreName.Size = new System.Drawing.Size(312, 24);
            cmbStoreName.TabIndex = 5;
            cmbStoreName.SelectedIndexChanged += cmbStoreName_SelectedIndexChanged;
            // 
            // lblFilePath
            // 
            lblFilePath.BackColor = System.Drawing.SystemColors.ActiveBorder;
            lblFilePath.Location = new System.Drawing.Point(32, 179);
            lblFilePath.Name = "lblFilePath";
            lblFilePath.Size = new System.Drawing.Size(429, 60);
            lblFilePath.TabIndex = 4;
            // 
            // cmbStoreLocation
            // 
            cmbStoreLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbStoreLocation.FormattingEnabled = true;
            cmbStoreLocation.Items.AddRange(new object[] { "Текущий пользователь", "Локальный компьютер" });
            cmbStoreLocation.Location = new System.Drawing.Point(149, 50);
            cmbStoreLocation.Name = "cmbStoreLocation";
            cmbStoreLocation.Size = new System.Drawing.Size(312, 24);
            cmbStoreLocation.TabIndex = 3;
            cmbStoreLocation.SelectedIndexChanged += cmbStoreLocation_SelectedIndexChanged;
            // 
            // lblStoreLocation
            // 
            lblStoreLocation.AutoSize = true;
            lblStoreLocation.Location = new System.Drawing.Point(29, 53);
            lblStoreLocation.Name = "lblStoreLocation";
            lblStoreLocation.Size = new System.Drawing.Size(109, 17);
            lblStoreLocation.TabIndex = 2;
            lblStoreLocation.Text = "Расположение:";
            // 
            // btnFile
            // 
            btnFile.Location = new System.Drawing.Point(143, 137);
            btnFile.Name = "btnFile";
            btnFile.Size = new System.Drawing.Size(129, 30);
            btnFile.TabIndex = 7;
            btnFile.Text = "Выбрать...";
            btnFile.UseVisualStyleBackColor = true;
            btnFile.Click += btnFile_Click;
            // 
            // lblFile
            // 
            lblFile.AutoSize = true;
            lblFile.Location = new System.Drawing.Point(29, 144);
            lblFile.Name = "lblFile";
            lblFile.Size = new System.Drawing.Size(100, 17);
            lblFile.TabIndex = 6;
            lblFile.Text = "Путь к файлу:";
            // 
            // rdFile
            // 
            rdFile.AutoSize = true;
            rdFile.ForeColor = System.Drawing.SystemColors.HotTrack;
            rdFile.Location = new System.Drawing.Point(7, 111);
            rdFile.Name = "rdFile";
            rdFile.Size = new System.Drawing.Size(154, 21);
            rdFile.TabIndex = 1;
            rdFile.Text = "Файл сертификата";
            rdFile.UseVisualStyleBackColor = true;
            rdFile.CheckedChanged += rdFile_CheckedChanged;
            // 
            // rdStore
            // 
            rdStore.AutoSize = true;
            rdStore.Checked = true;
            rdStore.ForeColor = System.Drawing.SystemColors.HotTrack;
            rdStore.Location = new System.Drawing.Point(7, 23);
            rdStore.Name = "rdStore";
            rdStore.Size = new System.Drawing.Size(200, 21);
            rdStore.TabIndex = 0;
            rdStore.TabStop = true;
            rdStore.Text = "Хранилище сертификатов";
            rdStore.UseVisualStyleBackColor = true;
            rdStore.CheckedChanged += rdStore_CheckedChanged;
            // 
            // frmUncypher
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = button_cancel;
            ClientSize = new System.Drawing.Size(507, 383);
            Controls.Add(groupBox1);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmUncypher";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Выбор ключей расшифрования";
            Load += frmUncypher_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Label lblStoreLocation;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.RadioButton rdFile;
        private System.Windows.Forms.RadioButton rdStore;
        private System.Windows.Forms.ComboBox cmbStoreName;
        private System.Windows.Forms.ComboBox cmbStoreLocation;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtCypherString;
        private System.Windows.Forms.RadioButton rdString;
    }
}
