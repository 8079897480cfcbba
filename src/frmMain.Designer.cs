namespace SeldaFen
{
    partial class frmMain
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbRecent = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSign = new System.Windows.Forms.ToolStripButton();
            this.tsbVerify = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveSig = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveAllSigs = new System.Windows.Forms.ToolStripButton();
            this.tsbView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbParameters = new System.Windows.Forms.ToolStripButton();
            this.tsbRecepients = new System.Windows.Forms.ToolStripButton();
            this.tsbCypher = new System.Windows.Forms.ToolStripButton();
            this.tsbUncypher = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRemarks = new System.Windows.Forms.ToolStripButton();
            this.tsbResolutions = new System.Windows.Forms.ToolStripButton();
            this.tsbText = new System.Windows.Forms.ToolStripButton();
            this.lvSignatures = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chSigDate = new System.Windows.Forms.ColumnHeader();
            this.chStampDate = new System.Windows.Forms.ColumnHeader();
            this.ofdDocument = new System.Windows.Forms.OpenFileDialog();
            this.ofdCertificate = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbRecent,
            this.toolStripSeparator1,
            this.tsbSign,
            this.tsbVerify,
            this.tsbRemoveSig,
            this.tsbRemoveAllSigs,
            this.tsbView,
            this.toolStripSeparator2,
            this.tsbParameters,
            this.tsbRecepients,
            this.tsbCypher,
            this.tsbUncypher,
            this.toolStripSeparator3,
            this.tsbRemarks,
            this.tsbResolutions,
            this.tsbText});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbOpen.Image = global::SeldaFen.Properties.Resources.file_open;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Text = "Открыть";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbRecent
            // 
            this.tsbRecent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbRecent.Image = global::SeldaFen.Properties.Resources.file_32;
            this.tsbRecent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecent.Name = "tsbRecent";
            this.tsbRecent.Text = "Последние файлы";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbSign
            // 
            this.tsbSign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbSign.Image = global::SeldaFen.Properties.Resources.Pen48;
            this.tsbSign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSign.Name = "tsbSign";
            this.tsbSign.Text = "Подписать";
            this.tsbSign.Click += new System.EventHandler(this.tsbSign_Click);
            // 
            // tsbVerify
            // 
            this.tsbVerify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbVerify.Image = global::SeldaFen.Properties.Resources.sigMrk_24;
            this.tsbVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVerify.Name = "tsbVerify";
            this.tsbVerify.Text = "Проверить";
            this.tsbVerify.Click += new System.EventHandler(this.tsbVerify_Click);
            // 
            // tsbRemoveSig
            // 
            this.tsbRemoveSig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbRemoveSig.Image = global::SeldaFen.Properties.Resources.file_delete;
            this.tsbRemoveSig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveSig.Name = "tsbRemoveSig";
            this.tsbRemoveSig.Text = "Удалить подпись";
            this.tsbRemoveSig.Click += new System.EventHandler(this.tsbRemoveSig_Click);
            // 
            // tsbRemoveAllSigs
            // 
            this.tsbRemoveAllSigs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbRemoveAllSigs.Image = global::SeldaFen.Properties.Resources.file_delete_mono;
            this.tsbRemoveAllSigs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveAllSigs.Name = "tsbRemoveAllSigs";
            this.tsbRemoveAllSigs.Text = "Удалить все подписи";
            this.tsbRemoveAllSigs.Click += new System.EventHandler(this.tsbRemoveAllSigs_Click);
            // 
            // tsbView
            // 
            this.tsbView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbView.Image = global::SeldaFen.Properties.Resources.Docs48;
            this.tsbView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbView.Name = "tsbView";
            this.tsbView.Text = "Просмотр";
            this.tsbView.Click += new System.EventHandler(this.tsbView_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbParameters
            // 
            this.tsbParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbParameters.Image = global::SeldaFen.Properties.Resources.param48;
            this.tsbParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbParameters.Name = "tsbParameters";
            this.tsbParameters.Text = "Параметры";
            this.tsbParameters.Click += new System.EventHandler(this.tsbParameters_Click);
            // 
            // tsbRecepients
            // 
            this.tsbRecepients.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbRecepients.Image = global::SeldaFen.Properties.Resources.Client48;
            this.tsbRecepients.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecepients.Name = "tsbRecepients";
            this.tsbRecepients.Text = "Получатели";
            this.tsbRecepients.Click += new System.EventHandler(this.tsbRecepients_Click);
            // 
            // tsbCypher
            // 
            this.tsbCypher.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbCypher.Image = global::SeldaFen.Properties.Resources.lock_new;
            this.tsbCypher.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCypher.Name = "tsbCypher";
            this.tsbCypher.Text = "Ключи шифрования";
            this.tsbCypher.Click += new System.EventHandler(this.tsbCypher_Click);
            // 
            // tsbUncypher
            // 
            this.tsbUncypher.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbUncypher.Image = global::SeldaFen.Properties.Resources.unlock_new;
            this.tsbUncypher.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUncypher.Name = "tsbUncypher";
            this.tsbUncypher.Text = "Ключ расшифрования";
            this.tsbUncypher.Click += new System.EventHandler(this.tsbUncypher_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbRemarks
            // 
            this.tsbRemarks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbRemarks.Image = global::SeldaFen.Properties.Resources.file_remarks;
            this.tsbRemarks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemarks.Name = "tsbRemarks";
            this.tsbRemarks.Text = "Замечания";
            this.tsbRemarks.Click += new System.EventHandler(this.tsbRemarks_Click);
            // 
            // tsbResolutions
            // 
            this.tsbResolutions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbResolutions.Image = global::SeldaFen.Properties.Resources.file_resolutions;
            this.tsbResolutions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbResolutions.Name = "tsbResolutions";
            this.tsbResolutions.Text = "Резолюции";
            this.tsbResolutions.Click += new System.EventHandler(this.tsbResolutions_Click);
            // 
            // tsbText
            // 
            this.tsbText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbText.Image = global::SeldaFen.Properties.Resources.file_edit;
            this.tsbText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbText.Name = "tsbText";
            this.tsbText.Text = "Текст";
            this.tsbText.Click += new System.EventHandler(this.tsbText_Click);
            // 
            // lvSignatures
            // 
            this.lvSignatures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chSigDate,
            this.chStampDate});
            this.lvSignatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSignatures.FullRowSelect = true;
            this.lvSignatures.HideSelection = false;
            this.lvSignatures.Location = new System.Drawing.Point(0, 31);
            this.lvSignatures.MultiSelect = false;
            this.lvSignatures.Name = "lvSignatures";
            this.lvSignatures.Size = new System.Drawing.Size(784, 330);
            this.lvSignatures.TabIndex = 1;
            this.lvSignatures.UseCompatibleStateImageBehavior = false;
            this.lvSignatures.View = System.Windows.Forms.View.Details;
            this.lvSignatures.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSignatures_ColumnClick);
            // 
            // chName
            // 
            this.chName.Text = "Подпись";
            this.chName.Width = 330;
            // 
            // chSigDate
            // 
            this.chSigDate.Text = "Дата подписи";
            this.chSigDate.Width = 220;
            // 
            // chStampDate
            // 
            this.chStampDate.Text = "Штамп времени";
            this.chStampDate.Width = 220;
            // 
            // ofdDocument
            // 
            this.ofdDocument.Filter = "Документы (*.pdf;*.docx;*.xlsx;*.pptx;*.doc)|*.pdf;*.docx;*.xlsx;*.pptx;*.doc";
            this.ofdDocument.Title = "Открыть документ";
            // 
            // ofdCertificate
            // 
            this.ofdCertificate.Filter = "Файлы обмена личной информацией (*.pfx;*.p12)|*.pfx;*.p12";
            this.ofdCertificate.Title = "Выбор сертификата подписи";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.lvSignatures);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ЭЦП документов";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripDropDownButton tsbRecent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbSign;
        private System.Windows.Forms.ToolStripButton tsbVerify;
        private System.Windows.Forms.ToolStripButton tsbRemoveSig;
        private System.Windows.Forms.ToolStripButton tsbRemoveAllSigs;
        private System.Windows.Forms.ToolStripButton tsbView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbParameters;
        private System.Windows.Forms.ToolStripButton tsbRecepients;
        private System.Windows.Forms.ToolStripButton tsbCypher;
        private System.Windows.Forms.ToolStripButton tsbUncypher;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbRemarks;
        private System.Windows.Forms.ToolStripButton tsbResolutions;
        private System.Windows.Forms.ToolStripButton tsbText;
        private System.Windows.Forms.ListView lvSignatures;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chSigDate;
        private System.Windows.Forms.ColumnHeader chStampDate;
        private System.Windows.Forms.OpenFileDialog ofdDocument;
        private System.Windows.Forms.OpenFileDialog ofdCertificate;
    }
}
