namespace SeldaFen
{
	partial class ucHtmlText
	{
		/// <summary> 
		/// Обязательная переменная конструктора.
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

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.tsControlPanel = new System.Windows.Forms.ToolStrip();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRedo = new System.Windows.Forms.ToolStripButton();
            this.sp1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFormatClear = new System.Windows.Forms.ToolStripButton();
            this.btnErase = new System.Windows.Forms.ToolStripButton();
            this.sp2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.btnFontUp = new System.Windows.Forms.ToolStripButton();
            this.btnFontDown = new System.Windows.Forms.ToolStripButton();
            this.btnForeColor = new System.Windows.Forms.ToolStripButton();
            this.btnBackColor = new System.Windows.Forms.ToolStripButton();
            this.sp3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBold = new System.Windows.Forms.ToolStripButton();
            this.btnItalic = new System.Windows.Forms.ToolStripButton();
            this.btnUnderline = new System.Windows.Forms.ToolStripButton();
            this.btnStrikeThrough = new System.Windows.Forms.ToolStripButton();
            this.sp4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSubscript = new System.Windows.Forms.ToolStripButton();
            this.btnSuperscript = new System.Windows.Forms.ToolStripButton();
            this.sp5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.btnAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.btnAlignRight = new System.Windows.Forms.ToolStripButton();
            this.btnAlignJustify = new System.Windows.Forms.ToolStripButton();
            this.sp6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNumberList = new System.Windows.Forms.ToolStripButton();
            this.btnBulletList = new System.Windows.Forms.ToolStripButton();
            this.sp7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnWordIndent = new System.Windows.Forms.ToolStripButton();
            this.btnWordOutdent = new System.Windows.Forms.ToolStripButton();
            this.sp8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHyperlinkAdd = new System.Windows.Forms.ToolStripButton();
            this.btnHyperlinkDelete = new System.Windows.Forms.ToolStripButton();
            this.btnImageAdd = new System.Windows.Forms.ToolStripButton();
            this.webControl = new System.Windows.Forms.WebBrowser();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tsControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsControlPanel
            // 
            this.tsControlPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUndo,
            this.btnRedo,
            this.sp1,
            this.btnFormatClear,
            this.btnErase,
            this.sp2,
            this.tsFontSize,
            this.btnFontUp,
            this.btnFontDown,
            this.btnForeColor,
            this.btnBackColor,
            this.sp3,
            this.btnBold,
            this.btnItalic,
            this.btnUnderline,
            this.btnStrikeThrough,
            this.sp4,
            this.btnSubscript,
            this.btnSuperscript,
            this.sp5,
            this.btnAlignLeft,
            this.btnAlignCenter,
            this.btnAlignRight,
            this.btnAlignJustify,
            this.sp6,
            this.btnNumberList,
            this.btnBulletList,
            this.sp7,
            this.btnWordIndent,
            this.btnWordOutdent,
            this.sp8,
            this.btnHyperlinkAdd,
            this.btnHyperlinkDelete,
            this.btnImageAdd});            
			this.tsControlPanel.Location = new System.Drawing.Point(0, 0);
			this.tsControlPanel.Name = "tsControlPanel";
			this.tsControlPanel.Size = new System.Drawing.Size(741, 25);
			this.tsControlPanel.TabIndex = 0;
            // 
            // btnUndo
            // 
            this.btnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUndo.Image = global::SeldaFen.Properties.Resources.arrow_turn_180_left;
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(23, 22);
            this.btnUndo.ToolTipText = "Отменить";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRedo.Image = global::SeldaFen.Properties.Resources.arrow_turn;
            this.btnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(23, 22);
            this.btnRedo.ToolTipText = "Повторить";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // sp1
            // 
            this.sp1.Name = "sp1";
            this.sp1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnFormatClear
            // 
            this.btnFormatClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFormatClear.Image = global::SeldaFen.Properties.Resources.eraser;
            this.btnFormatClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFormatClear.Name = "btnFormatClear";
            this.btnFormatClear.Size = new System.Drawing.Size(23, 22);
            this.btnFormatClear.ToolTipText = "Удалить форматирование";
            this.btnFormatClear.Click += new System.EventHandler(this.btnFormatClear_Click);
            // 
            // btnErase
            // 
            this.btnErase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnErase.Image = global::SeldaFen.Properties.Resources.cross;
            this.btnErase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(23, 22);
            this.btnErase.ToolTipText = "Удалить выделенное";
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // sp2
            // 
            this.sp2.Name = "sp2";
            this.sp2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsFontSize
            // 
            this.tsFontSize.AutoCompleteCustomSource.AddRange(new string[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.tsFontSize.AutoSize = false;
            this.tsFontSize.DropDownWidth = 40;
            this.tsFontSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.tsFontSize.Name = "tsFontSize";
            this.tsFontSize.Size = new System.Drawing.Size(40, 23);
            this.tsFontSize.ToolTipText = "Размер шрифта";
            this.tsFontSize.TextChanged += new System.EventHandler(this.tsFontSize_TextChanged);
            // 
            // btnFontUp
            // 
            this.btnFontUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFontUp.Image = global::SeldaFen.Properties.Resources.edit_size_up;
            this.btnFontUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFontUp.Name = "btnFontUp";
            this.btnFontUp.Size = new System.Drawing.Size(23, 22);
            this.btnFontUp.ToolTipText = "Увеличить размер шрифта";
            this.btnFontUp.Click += new System.EventHandler(this.btnFontUp_Click);
            // 
            // btnFontDown
            // 
            this.btnFontDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFontDown.Image = global::SeldaFen.Properties.Resources.edit_size_down;
            this.btnFontDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFontDown.Name = "btnFontDown";
            this.btnFontDown.Size = new System.Drawing.Size(23, 22);
            this.btnFontDown.ToolTipText = "Уменьшить размер шрифта";
            this.btnFontDown.Click += new System.EventHandler(this.btnFontDown_Click);
            // 
            // btnForeColor
            // 
            this.btnForeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnForeColor.Image = global::SeldaFen.Properties.Resources.fore_color;
            this.btnForeColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.Size = new System.Drawing.Size(23, 22);
            this.btnForeColor.ToolTipText = "Цвет текста";
            this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
            // 
            // btnBackColor
            // 
            this.btnBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBackColor.Image = global::SeldaFen.Properties.Resources.back_color;
            this.btnBackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(23, 22);
            this.btnBackColor.ToolTipText = "Цвет фона";
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // sp3
            // 
            this.sp3.Name = "sp3";
            this.sp3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnBold
            // 
            this.btnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBold.Image = global::SeldaFen.Properties.Resources.edit_bold;
            this.btnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(23, 22);
            this.btnBold.ToolTipText = "Жирный текст";
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // btnItalic
            // 
            this.btnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnItalic.Image = global::SeldaFen.Properties.Resources.edit_italic;
            this.btnItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(23, 22);
            this.btnItalic.ToolTipText = "Наклонный текст";
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnUnderline
            // 
            this.btnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnderline.Image = global::SeldaFen.Properties.Resources.edit_underline;
            this.btnUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Size = new System.Drawing.Size(23, 22);
            this.btnUnderline.ToolTipText = "Подчёркнутый текст";
            this.btnUnderline.Click += new System.EventHandler(this.btnUnderline_Click);
            // 
            // btnStrikeThrough
            // 
            this.btnStrikeThrough.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStrikeThrough.Image = global::SeldaFen.Properties.Resources.edit_strike;
            this.btnStrikeThrough.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStrikeThrough.Name = "btnStrikeThrough";
            this.btnStrikeThrough.Size = new System.Drawing.Size(23, 22);
            this.btnStrikeThrough.ToolTipText = "Зачёркнутый текст";
            this.btnStrikeThrough.Click += new System.EventHandler(this.btnStrikeThrough_Click);
            // 
            // sp4
            // 
            this.sp4.Name = "sp4";
            this.sp4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnSubscript
            // 
            this.btnSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSubscript.Image = global::SeldaFen.Properties.Resources.edit_subscript;
            this.btnSubscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSubscript.Name = "btnSubscript";
            this.btnSubscript.Size = new System.Drawing.Size(23, 22);
            this.btnSubscript.ToolTipText = "Нижний индекс";
            this.btnSubscript.Click += new System.EventHandler(this.btnSubscript_Click);
            // 
            // btnSuperscript
            // 
            this.btnSuperscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSuperscript.Image = global::SeldaFen.Properties.Resources.edit_superscript;
            this.btnSuperscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSuperscript.Name = "btnSuperscript";
            this.btnSuperscript.Size = new System.Drawing.Size(23, 22);
            this.btnSuperscript.ToolTipText = "Верхний индекс";
            this.btnSuperscript.Click += new System.EventHandler(this.btnSuperscript_Click);
            // 
            // sp5
            // 
            this.sp5.Name = "sp5";
            this.sp5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignLeft.Image = global::SeldaFen.Properties.Resources.edit_alignment;
            this.btnAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Size = new System.Drawing.Size(23, 22);
            this.btnAlignLeft.ToolTipText = "Выровнять по левому краю";
            this.btnAlignLeft.Click += new System.EventHandler(this.btnAlignLeft_Click);
            // 
            // btnAlignCenter
            // 
            this.btnAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignCenter.Image = global::SeldaFen.Properties.Resources.edit_alignment_center;
            this.btnAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlignCenter.Name = "btnAlignCenter";
            this.btnAlignCenter.Size = new System.Drawing.Size(23, 22);
            this.btnAlignCenter.ToolTipText = "Выровнять по центру";
            this.btnAlignCenter.Click += new System.EventHandler(this.btnAlignCenter_Click);
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignRight.Image = global::SeldaFen.Properties.Resources.edit_alignment_right;
            this.btnAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Size = new System.Drawing.Size(23, 22);
            this.btnAlignRight.ToolTipText = "Выровнять по правому краю";
            this.btnAlignRight.Click += new System.EventHandler(this.btnAlignRight_Click);
            // 
            // btnAlignJustify
            // 
            this.btnAlignJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignJustify.Image = global::SeldaFen.Properties.Resources.edit_alignment_justify;
            this.btnAlignJustify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAlignJustify.Name = "btnAlignJustify";
            this.btnAlignJustify.Size = new System.Drawing.Size(23, 22);
            this.btnAlignJustify.ToolTipText = "Выровнять по содержимому";
            this.btnAlignJustify.Click += new System.EventHandler(this.btnAlignJustify_Click);
            // 
            // sp6
            // 
            this.sp6.Name = "sp6";
            this.sp6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnNumberList
            // 
            this.btnNumberList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNumberList.Image = global::SeldaFen.Properties.Resources.edit_list_order;
            this.btnNumberList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNumberList.Name = "btnNumberList";
            this.btnNumberList.Size = new System.Drawing.Size(23, 22);
            this.btnNumberList.ToolTipText = "Нумерованный список";
            this.btnNumberList.Click += new System.EventHandler(this.btnNumberList_Click);
            // 
            // btnBulletList
            // 
            this.btnBulletList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBulletList.Image = global::SeldaFen.Properties.Resources.edit_list;
            this.btnBulletList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBulletList.Name = "btnBulletList";
            this.btnBulletList.Size = new System.Drawing.Size(23, 22);
            this.btnBulletList.ToolTipText = "Маркированный список";
            this.btnBulletList.Click += new System.EventHandler(this.btnBulletList_Click);
            // 
            // sp7
            // 
            this.sp7.Name = "sp7";
            this.sp7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnWordIndent
            // 
            this.btnWordIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWordIndent.Image = global::SeldaFen.Properties.Resources.WordIndent;
            this.btnWordIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWordIndent.Name = "btnWordIndent";
            this.btnWordIndent.Size = new System.Drawing.Size(23, 22);
            this.btnWordIndent.ToolTipText = "Добавить отступ";
            this.btnWordIndent.Click += new System.EventHandler(this.btnWordIndent_Click);
            // 
            // btnWordOutdent
            // 
            this.btnWordOutdent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWordOutdent.Image = global::SeldaFen.Properties.Resources.WordOutdent;
            this.btnWordOutdent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWordOutdent.Name = "btnWordOutdent";
            this.btnWordOutdent.Size = new System.Drawing.Size(23, 22);
            this.btnWordOutdent.ToolTipText = "Удалить отступ";
            this.btnWordOutdent.Click += new System.EventHandler(this.btnWordOutdent_Click);
            // 
            // sp8
            // 
            this.sp8.Name = "sp8";
            this.sp8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnHyperlinkAdd
            // 
            this.btnHyperlinkAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHyperlinkAdd.Image = global::SeldaFen.Properties.Resources.VerifySelectedHyperlinks;
            this.btnHyperlinkAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHyperlinkAdd.Name = "btnHyperlinkAdd";
            this.btnHyperlinkAdd.Size = new System.Drawing.Size(23, 22);
            this.btnHyperlinkAdd.ToolTipText = "Вставить ссылку";
            this.btnHyperlinkAdd.Click += new System.EventHandler(this.btnHyperlinkAdd_Click);
            // 
            // btnHyperlinkDelete
            // 
            this.btnHyperlinkDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHyperlinkDelete.Image = global::SeldaFen.Properties.Resources.HyperlinkRemove;
            this.btnHyperlinkDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHyperlinkDelete.Name = "btnHyperlinkDelete";
            this.btnHyperlinkDelete.Size = new System.Drawing.Size(23, 22);
            this.btnHyperlinkDelete.ToolTipText = "Удалить ссылку";
            this.btnHyperlinkDelete.Click += new System.EventHandler(this.btnHyperlinkRemove_Click);
            // 
            // btnImageAdd
            // 
            this.btnImageAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImageAdd.Image = global::SeldaFen.Properties.Resources.PictureRecolorGallery;
            this.btnImageAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImageAdd.Name = "btnImageAdd";
            this.btnImageAdd.Size = new System.Drawing.Size(23, 22);
            this.btnImageAdd.ToolTipText = "Вставить изображение";
            this.btnImageAdd.Click += new System.EventHandler(this.btnImageAdd_Click);
            // 
            // webControl
            // 
            this.webControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webControl.IsWebBrowserContextMenuEnabled = false;
            this.webControl.Location = new System.Drawing.Point(0, 25);
            this.webControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.webControl.Name = "webControl";
            this.webControl.Size = new System.Drawing.Size(741, 123);
            this.webControl.TabIndex = 1;
			this.webControl.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webControl_DocumentCompleted);
			this.webControl.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webControl_PreviewKeyDown);
			this.webControl.Validated += new System.EventHandler(this.webControl_Validated);			
            // 
            // ucHtmlText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.webControl);
            this.Controls.Add(this.tsControlPanel);
            this.Name = "ucHtmlText";
            this.Size = new System.Drawing.Size(741, 148);
            this.tsControlPanel.ResumeLayout(false);
            this.tsControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
