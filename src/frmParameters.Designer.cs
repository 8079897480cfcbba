namespace SeldaFen
{
    partial class frmParameters
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ofdLogo = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tvProfile = new System.Windows.Forms.TreeView();
            this.lblProfile = new System.Windows.Forms.Label();
            this.btnProfileAdd = new System.Windows.Forms.Button();
            this.btnReady = new System.Windows.Forms.Button();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.txtTelex = new System.Windows.Forms.TextBox();
            this.lblTelex = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPost = new System.Windows.Forms.TextBox();
            this.lblPost = new System.Windows.Forms.Label();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnLogoLoad = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblLogo = new System.Windows.Forms.Label();
            this.txtNameMD = new System.Windows.Forms.TextBox();
            this.txtNameUA = new System.Windows.Forms.TextBox();
            this.txtNameRU = new System.Windows.Forms.TextBox();
            this.txtMainNameMD = new System.Windows.Forms.TextBox();
            this.txtMainNameUA = new System.Windows.Forms.TextBox();
            this.txtMainNameRU = new System.Windows.Forms.TextBox();
            this.lblNameMD = new System.Windows.Forms.Label();
            this.lblNameUA = new System.Windows.Forms.Label();
            this.lblNameRU = new System.Windows.Forms.Label();
            this.lblBossName = new System.Windows.Forms.Label();
            this.txtBossName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblBossPosition = new System.Windows.Forms.Label();
            this.lblMainNameMD = new System.Windows.Forms.Label();
            this.lblMainNameUA = new System.Windows.Forms.Label();
            this.lblMainNameRU = new System.Windows.Forms.Label();
            this.txtBossPosition = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // ofdLogo
            // 
            this.ofdLogo.DefaultExt = "*.png";
            this.ofdLogo.Filter = "PNG|*.png|JPG|*.jpg|BMP|*.bmp";
            this.ofdLogo.Title = "Выберите файл c логотипом Вашей организации";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnReady);
            this.splitContainer1.Panel2.Controls.Add(this.txtEMail);
            this.splitContainer1.Panel2.Controls.Add(this.lblEMail);
            this.splitContainer1.Panel2.Controls.Add(this.txtAccount);
            this.splitContainer1.Panel2.Controls.Add(this.lblAccount);
            this.splitContainer1.Panel2.Controls.Add(this.txtTelex);
            this.splitContainer1.Panel2.Controls.Add(this.lblTelex);
            this.splitContainer1.Panel2.Controls.Add(this.txtFax);
            this.splitContainer1.Panel2.Controls.Add(this.lblFax);
            this.splitContainer1.Panel2.Controls.Add(this.txtPhone);
            this.splitContainer1.Panel2.Controls.Add(this.lblPhone);
            this.splitContainer1.Panel2.Controls.Add(this.txtPost);
            this.splitContainer1.Panel2.Controls.Add(this.lblPost);
            this.splitContainer1.Panel2.Controls.Add(this.btnClearAll);
            this.splitContainer1.Panel2.Controls.Add(this.btnLogoLoad);
            this.splitContainer1.Panel2.Controls.Add(this.pbLogo);
            this.splitContainer1.Panel2.Controls.Add(this.lblLogo);
            this.splitContainer1.Panel2.Controls.Add(this.txtNameMD);
            this.splitContainer1.Panel2.Controls.Add(this.txtNameUA);
            this.splitContainer1.Panel2.Controls.Add(this.txtNameRU);
            this.splitContainer1.Panel2.Controls.Add(this.txtMainNameMD);
            this.splitContainer1.Panel2.Controls.Add(this.txtMainNameUA);
            this.splitContainer1.Panel2.Controls.Add(this.txtMainNameRU);
            this.splitContainer1.Panel2.Controls.Add(this.lblNameMD);
            this.splitContainer1.Panel2.Controls.Add(this.lblNameUA);
            this.splitContainer1.Panel2.Controls.Add(this.lblNameRU);
            this.splitContainer1.Panel2.Controls.Add(this.lblBossName);
            this.splitContainer1.Panel2.Controls.Add(this.txtBossName);
            this.splitContainer1.Panel2.Controls.Add(this.btnOK);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.lblBossPosition);
            this.splitContainer1.Panel2.Controls.Add(this.lblMainNameMD);
            this.splitContainer1.Panel2.Controls.Add(this.lblMainNameUA);
            this.splitContainer1.Panel2.Controls.Add(this.lblMainNameRU);
            this.splitContainer1.Panel2.Controls.Add(this.txtBossPosition);
            this.splitContainer1.Size = new System.Drawing.Size(1345, 635);
            this.splitContainer1.SplitterDistance = 306;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.tvProfile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblProfile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnProfileAdd, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(306, 635);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tvProfile
            // 
            this.tvProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tvProfile.FullRowSelect = true;
            this.tvProfile.LabelEdit = true;
            this.tvProfile.Location = new System.Drawing.Point(4, 70);
            this.tvProfile.Margin = new System.Windows.Forms.Padding(4);
            this.tvProfile.Name = "tvProfile";
            this.tvProfile.ShowLines = false;
            this.tvProfile.ShowPlusMinus = false;
            this.tvProfile.ShowRootLines = false;
            this.tvProfile.Size = new System.Drawing.Size(298, 561);
            this.tableLayoutPanel1.SetColumnSpan(this.tvProfile, 2);
            this.tvProfile.TabIndex = 1;
            this.tvProfile.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvProfile_AfterLabelEdit);
            this.tvProfile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProfile_AfterSelect);
            this.tvProfile.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvProfile_NodeMouseClick);
            this.tvProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvProfile_KeyPress);
            // 
            // lblProfile
            // 
            this.lblProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(4, 15);
            this.lblProfile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(128, 16);
            this.lblProfile.TabIndex = 94;
            this.lblProfile.Text = "Список профилей:";
            // 
            // btnProfileAdd
            // 
            this.btnProfileAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnProfileAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnProfileAdd.Location = new System.Drawing.Point(4, 35);
            this.btnProfileAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnProfileAdd.Name = "btnProfileAdd";
            this.btnProfileAdd.Size = new System.Drawing.Size(298, 27);
            this.btnProfileAdd.TabIndex = 0;
            this.btnProfileAdd.Text = "Добавить профиль";
            this.btnProfileAdd.UseVisualStyleBackColor = true;
            this.btnProfileAdd.Click += new System.EventHandler(this.btnProfileAdd_Click);
            // 
            // btnReady
            // 
            this.btnReady.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnReady.Enabled = false;
            this.btnReady.Location = new System.Drawing.Point(701, 569);
            this.btnReady.Margin = new System.Windows.Forms.Padding(4);
            this.btnReady.Name = "btnReady";
            this.btnReady.Size = new System.Drawing.Size(153, 48);
            this.btnReady.TabIndex = 17;
            this.btnReady.Text = "Применить";
            this.btnReady.UseVisualStyleBackColor = true;
            this.btnReady.Click += new System.EventHandler(this.btnReady_Click);
            // 
            // txtEMail
            // 
            this.txtEMail.Enabled = false;
            this.txtEMail.Location = new System.Drawing.Point(533, 366);
            this.txtEMail.Margin = new System.Windows.Forms.Padding(4);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(480, 22);
            this.txtEMail.TabIndex = 11;
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.Location = new System.Drawing.Point(529, 346);
            this.lblEMail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(180, 16);
            this.lblEMail.TabIndex = 93;
            this.lblEMail.Text = "Адрес электронной почты";
            // 
            // txtAccount
            // 
            this.txtAccount.Enabled = false;
            this.txtAccount.Location = new System.Drawing.Point(533, 300);
            this.txtAccount.Margin = new System.Windows.Forms.Padding(4);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(480, 22);
            this.txtAccount.TabIndex = 10;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(529, 281);
            this.lblAccount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(224, 16);
            this.lblAccount.TabIndex = 92;
            this.lblAccount.Text = "Номер расчетного счета в банке";
            // 
            // txtTelex
            // 
            this.txtTelex.Enabled = false;
            this.txtTelex.Location = new System.Drawing.Point(533, 235);
            this.txtTelex.Margin = new System.Windows.Forms.Padding(4);
            this.txtTelex.Name = "txtTelex";
            this.txtTelex.Size = new System.Drawing.Size(480, 22);
            this.txtTelex.TabIndex = 9;
            // 
            // lblTelex
            // 
            this.lblTelex.AutoSize = true;
            this.lblTelex.Location = new System.Drawing.Point(529, 215);
            this.lblTelex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTelex.Name = "lblTelex";
            this.lblTelex.Size = new System.Drawing.Size(107, 16);
            this.lblTelex.TabIndex = 91;
            this.lblTelex.Text = "Номер телекса";
            // 
            // txtFax
            // 
            this.txtFax.Enabled = false;
            this.txtFax.Location = new System.Drawing.Point(533, 170);
            this.txtFax.Margin = new System.Windows.Forms.Padding(4);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(480, 22);
            this.txtFax.TabIndex = 8;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(529, 150);
            this.lblFax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(95, 16);
            this.lblFax.TabIndex = 90;
            this.lblFax.Text = "Номер факса";
            // 
            // txtPhone
            // 
            this.txtPhone.Enabled = false;
            this.txtPhone.Location = new System.Drawing.Point(533, 105);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(480, 22);
            this.txtPhone.TabIndex = 7;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(529, 85);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(120, 16);
            this.lblPhone.TabIndex = 89;
            this.lblPhone.Text = "Номер телефона";
            // 
            // txtPost
            // 
            this.txtPost.Enabled = false;
            this.txtPost.Location = new System.Drawing.Point(533, 39);
            this.txtPost.Margin = new System.Windows.Forms.Padding(4);
            this.txtPost.Multiline = true;
            this.txtPost.Name = "txtPost";
            this.txtPost.Size = new System.Drawing.Size(480, 41);
            this.txtPost.TabIndex = 6;
            // 
            // lblPost
            // 
            this.lblPost.AutoSize = true;
            this.lblPost.Location = new System.Drawing.Point(529, 16);
            this.lblPost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(116, 16);
            this.lblPost.TabIndex = 88;
            this.lblPost.Text = "Почтовый адрес";
            // 
            // btnClearAll
            // 
            this.btnClearAll.Enabled = false;
            this.btnClearAll.Location = new System.Drawing.Point(691, 487);
            this.btnClearAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(324, 48);
            this.btnClearAll.TabIndex = 15;
            this.btnClearAll.Text = "Очистить данные формы";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnLogoLoad
            // 
            this.btnLogoLoad.Enabled = false;
            this.btnLogoLoad.Location = new System.Drawing.Point(344, 487);
            this.btnLogoLoad.Margin = new System.Windows.Forms.Padding(4);
            this.btnLogoLoad.Name = "btnLogoLoad";
            this.btnLogoLoad.Size = new System.Drawing.Size(153, 48);
            this.btnLogoLoad.TabIndex = 14;
            this.btnLogoLoad.Text = "Загрузить...";
            this.btnLogoLoad.UseVisualStyleBackColor = true;
            this.btnLogoLoad.Click += new System.EventHandler(this.btnLogoLoad_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.SystemColors.WindowText;
            this.pbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogo.Location = new System.Drawing.Point(199, 487);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(123, 129);
            this.pbLogo.TabIndex = 87;
            this.pbLogo.TabStop = false;
            // 
            // lblLogo
            // 
            this.lblLogo.AutoSize = true;
            this.lblLogo.Location = new System.Drawing.Point(16, 487);
            this.lblLogo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(151, 16);
            this.lblLogo.TabIndex = 86;
            this.lblLogo.Text = "Логотип организации";
            // 
            // txtNameMD
            // 
            this.txtNameMD.Enabled = false;
            this.txtNameMD.Location = new System.Drawing.Point(16, 366);
            this.txtNameMD.Margin = new System.Windows.Forms.Padding(4);
            this.txtNameMD.Multiline = true;
            this.txtNameMD.Name = "txtNameMD";
            this.txtNameMD.Size = new System.Drawing.Size(480, 41);
            this.txtNameMD.TabIndex = 5;
            // 
            // txtNameUA
            // 
            this.txtNameUA.Enabled = false;
            this.txtNameUA.Location = new System.Drawing.Point(16, 300);
            this.txtNameUA.Margin = new System.Windows.Forms.Padding(4);
            this.txtNameUA.Multiline = true;
            this.txtNameUA.Name = "txtNameUA";
            this.txtNameUA.Size = new System.Drawing.Size(480, 41);
            this.txtNameUA.TabIndex = 4;
            // 
            // txtNameRU
            // 
            this.txtNameRU.Enabled = false;
            this.txtNameRU.Location = new System.Drawing.Point(16, 235);
            this.txtNameRU.Margin = new System.Windows.Forms.Padding(4);
            this.txtNameRU.Multiline = true;
            this.txtNameRU.Name = "txtNameRU";
            this.txtNameRU.Size = new System.Drawing.Size(480, 41);
            this.txtNameRU.TabIndex = 3;
            // 
            // txtMainNameMD
            // 
            this.txtMainNameMD.Enabled = false;
            this.txtMainNameMD.Location = new System.Drawing.Point(16, 170);
            this.txtMainNameMD.Margin = new System.Windows.Forms.Padding(4);
            this.txtMainNameMD.Multiline = true;
            this.txtMainNameMD.Name = "txtMainNameMD";
            this.txtMainNameMD.Size = new System.Drawing.Size(480, 41);
            this.txtMainNameMD.TabIndex = 2;
            // 
            // txtMainNameUA
            // 
            this.txtMainNameUA.Enabled = false;
            this.txtMainNameUA.Location = new System.Drawing.Point(16, 105);
            this.txtMainNameUA.Margin = new System.Windows.Forms.Padding(4);
            this.txtMainNameUA.Multiline = true;
            this.txtMainNameUA.Name = "txtMainNameUA";
            this.txtMainNameUA.Size = new System.Drawing.Size(480, 41);
            this.txtMainNameUA.TabIndex = 1;
            // 
            // txtMainNameRU
            // 
            this.txtMainNameRU.Enabled = false;
            this.txtMainNameRU.Location = new System.Drawing.Point(16, 39);
            this.txtMainNameRU.Margin = new System.Windows.Forms.Padding(4);
            this.txtMainNameRU.Multiline = true;
            this.txtMainNameRU.Name = "txtMainNameRU";
            this.txtMainNameRU.Size = new System.Drawing.Size(480, 41);
            this.txtMainNameRU.TabIndex = 0;
            // 
            // lblNameMD
            // 
            this.lblNameMD.AutoSize = true;
            this.lblNameMD.Location = new System.Drawing.Point(12, 346);
            this.lblNameMD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameMD.Name = "lblNameMD";
            this.lblNameMD.Size = new System.Drawing.Size(340, 16);
            this.lblNameMD.TabIndex = 85;
            this.lblNameMD.Text = "Наименование организации на молдавском языке";
            // 
            // lblNameUA
            // 
            this.lblNameUA.AutoSize = true;
            this.lblNameUA.Location = new System.Drawing.Point(12, 281);
            this.lblNameUA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameUA.Name = "lblNameUA";
            this.lblNameUA.Size = new System.Drawing.Size(338, 16);
            this.lblNameUA.TabIndex = 84;
            this.lblNameUA.Text = "Наименование организации на украинском языке";
            // 
            // lblNameRU
            // 
            this.lblNameRU.AutoSize = true;
            this.lblNameRU.Location = new System.Drawing.Point(12, 215);
            this.lblNameRU.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameRU.Name = "lblNameRU";
            this.lblNameRU.Size = new System.Drawing.Size(314, 16);
            this.lblNameRU.TabIndex = 83;
            this.lblNameRU.Text = "Наименование организации на русском языке";
            // 
            // lblBossName
            // 
            this.lblBossName.AutoSize = true;
            this.lblBossName.Location = new System.Drawing.Point(529, 423);
            this.lblBossName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBossName.Name = "lblBossName";
            this.lblBossName.Size = new System.Drawing.Size(135, 16);
            this.lblBossName.TabIndex = 82;
            this.lblBossName.Text = "ФИО руководителя";
            // 
            // txtBossName
            // 
            this.txtBossName.Enabled = false;
            this.txtBossName.Location = new System.Drawing.Point(533, 443);
            this.txtBossName.Margin = new System.Windows.Forms.Padding(4);
            this.txtBossName.Name = "txtBossName";
            this.txtBossName.Size = new System.Drawing.Size(480, 22);
            this.txtBossName.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(533, 569);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(153, 48);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(864, 569);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(151, 48);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblBossPosition
            // 
            this.lblBossPosition.AutoSize = true;
            this.lblBossPosition.Location = new System.Drawing.Point(12, 423);
            this.lblBossPosition.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBossPosition.Name = "lblBossPosition";
            this.lblBossPosition.Size = new System.Drawing.Size(175, 16);
            this.lblBossPosition.TabIndex = 81;
            this.lblBossPosition.Text = "Должность руководителя";
            // 
            // lblMainNameMD
            // 
            this.lblMainNameMD.AutoSize = true;
            this.lblMainNameMD.Location = new System.Drawing.Point(12, 150);
            this.lblMainNameMD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainNameMD.Name = "lblMainNameMD";
            this.lblMainNameMD.Size = new System.Drawing.Size(431, 16);
            this.lblMainNameMD.TabIndex = 80;
            this.lblMainNameMD.Text = "Наименование вышестоящей организации на молдавском языке";
            // 
            // lblMainNameUA
            // 
            this.lblMainNameUA.AutoSize = true;
            this.lblMainNameUA.Location = new System.Drawing.Point(12, 85);
            this.lblMainNameUA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainNameUA.Name = "lblMainNameUA";
            this.lblMainNameUA.Size = new System.Drawing.Size(429, 16);
            this.lblMainNameUA.TabIndex = 79;
            this.lblMainNameUA.Text = "Наименование вышестоящей организации на украинском языке";
            // 
            // lblMainNameRU
            // 
            this.lblMainNameRU.AutoSize = true;
            this.lblMainNameRU.Location = new System.Drawing.Point(12, 16);
            this.lblMainNameRU.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainNameRU.Name = "lblMainNameRU";
            this.lblMainNameRU.Size = new System.Drawing.Size(405, 16);
            this.lblMainNameRU.TabIndex = 78;
            this.lblMainNameRU.Text = "Наименование вышестоящей организации на русском языке";
            // 
            // txtBossPosition
            // 
            this.txtBossPosition.Enabled = false;
            this.txtBossPosition.Location = new System.Drawing.Point(16, 443);
            this.txtBossPosition.Margin = new System.Windows.Forms.Padding(4);
            this.txtBossPosition.Name = "txtBossPosition";
            this.txtBossPosition.Size = new System.Drawing.Size(480, 22);
            this.txtBossPosition.TabIndex = 12;
            // 
            // frmParameters
            // 
            this.AcceptButton = this.btnReady;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1345, 635);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1361, 674);
            this.Name = "frmParameters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZENRIVIK E-DOC Атрибуты документа";
            this.Load += new System.EventHandler(this.frmParameters_Load);
            this.Shown += new System.EventHandler(this.frmParameters_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog ofdLogo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView tvProfile;
        private System.Windows.Forms.Label lblProfile;
        public System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.Label lblEMail;
        public System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label lblAccount;
        public System.Windows.Forms.TextBox txtTelex;
        private System.Windows.Forms.Label lblTelex;
        public System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblFax;
        public System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblPhone;
        public System.Windows.Forms.TextBox txtPost;
        private System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnLogoLoad;
        public System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblLogo;
        public System.Windows.Forms.TextBox txtNameMD;
        public System.Windows.Forms.TextBox txtNameUA;
        public System.Windows.Forms.TextBox txtNameRU;
        public System.Windows.Forms.TextBox txtMainNameMD;
        public System.Windows.Forms.TextBox txtMainNameUA;
        public System.Windows.Forms.TextBox txtMainNameRU;
        private System.Windows.Forms.Label lblNameMD;
        private System.Windows.Forms.Label lblNameUA;
        private System.Windows.Forms.Label lblNameRU;
        private System.Windows.Forms.Label lblBossName;
        public System.Windows.Forms.TextBox txtBossName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblBossPosition;
        private System.Windows.Forms.Label lblMainNameMD;
        private System.Windows.Forms.Label lblMainNameUA;
        private System.Windows.Forms.Label lblMainNameRU;
        public System.Windows.Forms.TextBox txtBossPosition;
        private System.Windows.Forms.Button btnProfileAdd;
        public System.Windows.Forms.Button btnReady;
    }
}
