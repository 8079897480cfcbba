namespace SeldaFen
{
    partial class frmRecepients
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Label label_recip_list;
        public System.Windows.Forms.DataGridView dgv_recipients;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.SaveFileDialog saveExportFile;
        private System.Windows.Forms.OpenFileDialog openImportFile;
        private System.Windows.Forms.Label label_search;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn org;
        private System.Windows.Forms.DataGridViewTextBoxColumn branch;
        private System.Windows.Forms.DataGridViewTextBoxColumn position;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;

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
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.dgv_recipients = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.org = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.branch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_recip_list = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.saveExportFile = new System.Windows.Forms.SaveFileDialog();
            this.openImportFile = new System.Windows.Forms.OpenFileDialog();
            this.label_search = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_recipients)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(498, 283);
            this.button_ok.Margin = new System.Windows.Forms.Padding(4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(153, 48);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(10, 283);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(153, 48);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "Отмена";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // dgv_recipients
            // 
            this.dgv_recipients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_recipients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.org,
            this.branch,
            this.position,
            this.name});
            this.dgv_recipients.Location = new System.Drawing.Point(10, 36);
            this.dgv_recipients.Margin = new System.Windows.Forms.Padding(4);
            this.dgv_recipients.Name = "dgv_recipients";
            this.dgv_recipients.RowHeadersVisible = false;
            this.dgv_recipients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_recipients.Size = new System.Drawing.Size(640, 195);
            this.dgv_recipients.TabIndex = 0;
            this.dgv_recipients.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_recipients_CellEndEdit);
            this.dgv_recipients.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_recipients_ColumnHeaderMouseClick);
            this.dgv_recipients.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgv_recipients_UserDeletedRow);
            this.dgv_recipients.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgv_recipients_UserDeletingRow);
            this.dgv_recipients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_recipients_KeyDown);
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "";
            this.colSelect.Name = "colSelect";
            this.colSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelect.Width = 30;
            // 
            // org
            // 
            this.org.HeaderText = "Организация";
            this.org.Name = "org";
            this.org.Width = 150;
            // 
            // branch
            // 
            this.branch.HeaderText = "Подразделение";
            this.branch.Name = "branch";
            // 
            // position
            // 
            this.position.HeaderText = "Должность";
            this.position.Name = "position";
            // 
            // name
            // 
            this.name.HeaderText = "ФИО";
            this.name.Name = "name";
            // 
            // label_recip_list
            // 
            this.label_recip_list.AutoSize = true;
            this.label_recip_list.Location = new System.Drawing.Point(10, 9);
            this.label_recip_list.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_recip_list.Name = "label_recip_list";
            this.label_recip_list.Size = new System.Drawing.Size(148, 16);
            this.label_recip_list.TabIndex = 19;
            this.label_recip_list.Text = "Список получателей:";
            // 
            // btnImport
            // 
            this.btnImport.Image = global::SeldaFen.Properties.Resources.Export;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(356, 238);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(144, 30);
            this.btnImport.TabIndex = 20;
            this.btnImport.Tag = "Импорт списка из файла...";
            this.btnImport.Text = "Импорт списка...";
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Image = global::SeldaFen.Properties.Resources.Import;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(506, 238);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(144, 30);
            this.btnExport.TabIndex = 21;
            this.btnExport.Tag = "Экспорт списка в файл...";
            this.btnExport.Text = "Экспорт списка...";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // saveExportFile
            // 
            this.saveExportFile.DefaultExt = "xml";
            this.saveExportFile.Filter = "XML файлы|*.xml";
            this.saveExportFile.Title = "Выберите файл";
            // 
            // openImportFile
            // 
            this.openImportFile.DefaultExt = "xml";
            this.openImportFile.Filter = "XML файлы|*.xml";
            this.openImportFile.Title = "Выберите файл";
            // 
            // label_search
            // 
            this.label_search.AutoSize = true;
            this.label_search.Location = new System.Drawing.Point(255, 9);
            this.label_search.Name = "label_search";
            this.label_search.Size = new System.Drawing.Size(49, 16);
            this.label_search.TabIndex = 22;
            this.label_search.Text = "Найти";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(310, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(240, 22);
            this.txtSearch.TabIndex = 23;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(556, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 24;
            this.btnSearch.Text = "Поиск";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // frmRecepients
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(664, 345);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label_search);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.label_recip_list);
            this.Controls.Add(this.dgv_recipients);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 384);
            this.Name = "frmRecepients";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZENRIVIK E-DOC Получатели документа";
            this.Load += new System.EventHandler(this.frmRecepients_Load);
            this.SizeChanged += new System.EventHandler(this.frmRecepients_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_recipients)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
