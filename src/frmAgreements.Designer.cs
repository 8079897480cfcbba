namespace SeldaFen
{
    partial class frmAgreements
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgreements));
            this.label_boss_date = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label_boss_position = new System.Windows.Forms.Label();
            this.label_boss_fio = new System.Windows.Forms.Label();
            this.label_comment = new System.Windows.Forms.Label();
            this.textBox_position = new System.Windows.Forms.TextBox();
            this.textBox_fio = new System.Windows.Forms.TextBox();
            this.textBox_comment = new System.Windows.Forms.TextBox();
            this.textBox_remark_date = new System.Windows.Forms.MaskedTextBox();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddMark = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveMark = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_boss_date
            // 
            this.label_boss_date.AutoSize = true;
            this.label_boss_date.Location = new System.Drawing.Point(485, 144);
            this.label_boss_date.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_boss_date.Name = "label_boss_date";
            this.label_boss_date.Size = new System.Drawing.Size(43, 16);
            this.label_boss_date.TabIndex = 44;
            this.label_boss_date.Text = "Дата:";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(489, 201);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(133, 48);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 201);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 48);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label_boss_position
            // 
            this.label_boss_position.AutoSize = true;
            this.label_boss_position.Location = new System.Drawing.Point(220, 144);
            this.label_boss_position.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_boss_position.Name = "label_boss_position";
            this.label_boss_position.Size = new System.Drawing.Size(82, 16);
            this.label_boss_position.TabIndex = 41;
            this.label_boss_position.Text = "Должность:";
            // 
            // label_boss_fio
            // 
            this.label_boss_fio.AutoSize = true;
            this.label_boss_fio.Location = new System.Drawing.Point(12, 144);
            this.label_boss_fio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_boss_fio.Name = "label_boss_fio";
            this.label_boss_fio.Size = new System.Drawing.Size(151, 16);
            this.label_boss_fio.TabIndex = 40;
            this.label_boss_fio.Text = "Инициалы и фамилия:";
            // 
            // label_comment
            // 
            this.label_comment.AutoSize = true;
            this.label_comment.Location = new System.Drawing.Point(12, 34);
            this.label_comment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_comment.Name = "label_comment";
            this.label_comment.Size = new System.Drawing.Size(168, 16);
            this.label_comment.TabIndex = 39;
            this.label_comment.Text = "Содержание замечания:";
            // 
            // textBox_position
            // 
            this.textBox_position.Location = new System.Drawing.Point(220, 166);
            this.textBox_position.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_position.Name = "textBox_position";
            this.textBox_position.ReadOnly = true;
            this.textBox_position.Size = new System.Drawing.Size(259, 22);
            this.textBox_position.TabIndex = 2;
            // 
            // textBox_fio
            // 
            this.textBox_fio.Location = new System.Drawing.Point(12, 166);
            this.textBox_fio.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_fio.Name = "textBox_fio";
            this.textBox_fio.ReadOnly = true;
            this.textBox_fio.Size = new System.Drawing.Size(199, 22);
            this.textBox_fio.TabIndex = 1;
            // 
            // textBox_comment
            // 
            this.textBox_comment.Location = new System.Drawing.Point(12, 57);
            this.textBox_comment.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_comment.Multiline = true;
            this.textBox_comment.Name = "textBox_comment";
            this.textBox_comment.ReadOnly = true;
            this.textBox_comment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_comment.Size = new System.Drawing.Size(607, 83);
            this.textBox_comment.TabIndex = 0;
            // 
            // textBox_remark_date
            // 
            this.textBox_remark_date.Location = new System.Drawing.Point(489, 166);
            this.textBox_remark_date.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_remark_date.Mask = "00/00/0000";
            this.textBox_remark_date.Name = "textBox_remark_date";
            this.textBox_remark_date.ReadOnly = true;
            this.textBox_remark_date.Size = new System.Drawing.Size(132, 22);
            this.textBox_remark_date.TabIndex = 3;
            this.textBox_remark_date.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.textBox_remark_date.ValidatingType = typeof(System.DateTime);
            // 
            // tsbPrev
            // 
            this.tsbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrev.Enabled = false;
            this.tsbPrev.Image = global::SeldaFen.Properties.Resources.arrow_back_blue;
            this.tsbPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Size = new System.Drawing.Size(23, 24);
            this.tsbPrev.Text = "&Предыдущее замечание";
            this.tsbPrev.Click += new System.EventHandler(this.tsbPrev_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNext.Enabled = false;
            this.tsbNext.Image = global::SeldaFen.Properties.Resources.arrow_next_blue;
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(23, 24);
            this.tsbNext.Text = "&Следующее замечание";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbAddMark
            // 
            this.tsbAddMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddMark.Enabled = false;
            this.tsbAddMark.Image = global::SeldaFen.Properties.Resources.Comment_add;
            this.tsbAddMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddMark.Name = "tsbAddMark";
            this.tsbAddMark.Size = new System.Drawing.Size(23, 24);
            this.tsbAddMark.Text = "&Добавить замечание";
            this.tsbAddMark.Click += new System.EventHandler(this.tsbAddMark_Click);
            // 
            // tsbRemoveMark
            // 
            this.tsbRemoveMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemoveMark.Enabled = false;
            this.tsbRemoveMark.Image = global::SeldaFen.Properties.Resources.Comment_delete;
            this.tsbRemoveMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveMark.Name = "tsbRemoveMark";
            this.tsbRemoveMark.Size = new System.Drawing.Size(23, 24);
            this.tsbRemoveMark.Text = "&Удалить замечание";
            this.tsbRemoveMark.Click += new System.EventHandler(this.tsbRemoveMark_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrev,
            this.tsbNext,
            this.toolStripSeparator1,
            this.tsbAddMark,
            this.tsbRemoveMark,
            this.toolStripSeparator2,
            this.tsbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(629, 27);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Enabled = false;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(70, 24);
            this.tsbSave.Text = "Сохранить";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // frmAgreements
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(629, 261);
            this.Controls.Add(this.textBox_remark_date);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label_boss_date);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label_boss_position);
            this.Controls.Add(this.label_boss_fio);
            this.Controls.Add(this.label_comment);
            this.Controls.Add(this.textBox_position);
            this.Controls.Add(this.textBox_fio);
            this.Controls.Add(this.textBox_comment);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(645, 300);
            this.Name = "frmAgreements";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZENRIVIK E-DOC Замечания";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAgreements_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label_boss_date;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label_boss_position;
        private System.Windows.Forms.Label label_boss_fio;
        private System.Windows.Forms.Label label_comment;
        public System.Windows.Forms.TextBox textBox_position;
        public System.Windows.Forms.TextBox textBox_fio;
        public System.Windows.Forms.TextBox textBox_comment;
        private System.Windows.Forms.MaskedTextBox textBox_remark_date;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbAddMark;
        private System.Windows.Forms.ToolStripButton tsbRemoveMark;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbSave;
    }
}
