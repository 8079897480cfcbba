/*
 * Edits a list of resolutions one record at a time in a modal dialog, with Prev, Next, Add, Remove
 * and Save toolbar buttons. Every handler first sets intPosition, then calls UpdateToolbar and
 * then UpdateForm with it. UpdateForm runs last so that its read-only lock can switch Remove and
 * Save back off after UpdateToolbar has enabled them. The signed-in user's full name is fetched
 * once through WMI at construction; it fills the issuer field of new records and decides which
 * records may be edited. Add and Remove change the shared Resolutions object at once, Save writes
 * the text boxes back into it, and the needSave flag drives the save prompt on closing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Security.Principal;

namespace SeldaFen
{
    public class frmResolutions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced in the constructor by the caller's object, so Add, Remove and Save change that
        /// object directly.
        /// </summary>
        Resolutions resolutions = new Resolutions();
        /// <summary>
        /// Index of the record on screen; it becomes -1 after the last record is removed.
        /// </summary>
        int intPosition;
        /// <summary>
        /// Full name of the signed-in account, or empty if the WMI lookup failed or found no match.
        /// </summary>
        string userName = "";
        /// <summary>
        /// Set by Add and Remove and cleared by a Save that passes both date checks; typing in the
        /// boxes alone does not set it.
        /// </summary>
        bool needSave = false;

        /// <summary>
        /// GetUserName must run before the first UpdateForm, because the ownership lock reads
        /// userName. The designer leaves every toolbar button disabled, and UpdateToolbar(0) is
        /// what first enables Add.
        /// </summary>
        public frmResolutions(Resolutions resolution)
        {
            InitializeComponent();
            resolutions = resolution;
            GetUserName();
            UpdateToolbar(0);
            UpdateForm(0);
        }

        private void tsbAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The new record takes the index equal to the current count, one past the last:
                // with 3 records it becomes index 3.
                intPosition = resolutions.GetList().Count;
                textBox_executor_name.Text = "";
                textBox_execution_date.Text = "";
                textBox_resolution_content.Text = "";
                // Initials plus the third word of the full name, or the last of fewer: "First
                // Middle Last" becomes "F.M.Last" and "First Last" becomes "F.Last".
                if (!string.IsNullOrEmpty(userName))
                {
                    string[] words = userName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // With one word, last is 0, so Take(0) adds no initials and the whole name is
                    // used; words after the third are dropped.
                    int last = Math.Min(2, words.Length - 1);
                    textBox_boss_name.Text = string.Concat(words.Take(last).Select(w => w.Substring(0, 1) + ".")) + words[last];
                }
                else
                    textBox_boss_name.Text = "";
                textBox_boss_position.Text = "";
                // The issue date defaults to today in the current culture's short format, the same
                // culture Convert.ToDateTime later parses with.
                textBox_boss_date.Text = DateTime.Today.ToShortDateString();
                // The record is stored at once with only the issuer name and date; the other
                // fields stay empty until Save copies the text boxes into it.
                resolutions.AddResolution(new Resolution(intPosition, "", "", "", textBox_boss_name.Text, "", textBox_boss_date.Text));
                UpdateToolbar(intPosition);
                UpdateForm(intPosition);
                needSave = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tsbRemove_Click(object sender, System.EventArgs e)
        {
            resolutions.RemoveResolution(intPosition);
            // After removal the view jumps to the last remaining record; with none left
            // intPosition is -1 and UpdateForm locks every field.
            intPosition = (resolutions.GetList().Count - 1);
            // The boxes are blanked here because UpdateForm only overwrites them when it finds a
            // record.
            textBox_executor_name.Text = "";
            textBox_execution_date.Text = "";
            textBox_resolution_content.Text = "";
            textBox_boss_name.Text = "";
            textBox_boss_position.Text = "";
            textBox_boss_date.Text = "";
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
            needSave = true;
        }

        private void tsbPrev_Click(object sender, System.EventArgs e)
        {
            // No lower bound is checked here; Prev itself is disabled at index 0 by UpdateToolbar.
            if (resolutions.GetList().Count > 0)
            {
                intPosition -= 1;
            }
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
        }

        private void tsbNext_Click(object sender, System.EventArgs e)
        {
            // Next itself is disabled at the last index by UpdateToolbar.
            if (intPosition < resolutions.GetList().Count)
            {
                intPosition += 1;
            }
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
        }

        private void tsbSave_Click(object sender, System.EventArgs e)
        {
            // Both dates are checked, and an unparsable one leaves the resolution as it was.
            if (!(textBox_execution_date_test() & textBox_boss_date_test()))
                return;
            // A date box that shows only the '_' prompt and separators counts as blank and is
            // stored as an empty string rather than as the mask text. Stripping '.' covers the
            // separator as it appears in a culture that writes dates with dots.
            resolutions.UpdateResolution(intPosition, textBox_executor_name.Text, (textBox_execution_date.Text.Replace("_", "").Replace(".", "") == "") ? "" : textBox_execution_date.Text, textBox_resolution_content.Text, textBox_boss_name.Text, textBox_boss_position.Text, (textBox_boss_date.Text.Replace("_", "").Replace(".", "") == "") ? "" : textBox_boss_date.Text);
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
            // Only this path clears the flag, and the closing handler reads the flag to tell
            // whether the save went through.
            needSave = false;
        }

        /// <summary>
        /// Copies the record at Index into the boxes and sets their read-only state and the
        /// Remove/Save buttons. A negative index or a missing record locks everything.
        /// </summary>
        private void UpdateForm(int Index)
        {
            if (Index >= 0)
            {
                Resolution resolution = resolutions.GetResolution(Index);
                if (resolution != null)
                {
                    textBox_executor_name.Text = resolution.ExecutorName;
                    textBox_execution_date.Text = resolution.ExecutionDate;
                    textBox_resolution_content.Text = resolution.Content;
                    textBox_boss_name.Text = resolution.BossName;
                    textBox_boss_position.Text = resolution.BossPosition;
                    textBox_boss_date.Text = resolution.ResolutionDate;
                    // A record with no issuer name, or a user whose name could not be found, stays
                    // editable.
                    if (!string.IsNullOrEmpty(textBox_boss_name.Text))
                    {
                        if (!string.IsNullOrEmpty(userName))
                        {
                            // Ownership test: the third word of the signed-in user's full name,
                            // or the last of fewer, must appear in the issuer field, ignoring case.
                            // If it doesn't, every field is locked and Remove and Save are disabled.
                            string[] words = userName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            // For example, userName "First Middle Last" gives "last", which
                            // "F.M.Last" contains, so that record opens for editing; "A.B.Other"
                            // does not contain it and is locked.
                            if (!textBox_boss_name.Text.ToLower().Contains(words[Math.Min(2, words.Length - 1)].ToLower()))
                            {
                                textBox_executor_name.ReadOnly = true;
                                textBox_execution_date.ReadOnly = true;
                                textBox_resolution_content.ReadOnly = true;
                                textBox_boss_name.ReadOnly = true;
                                textBox_boss_position.ReadOnly = true;
                                textBox_boss_date.ReadOnly = true;
                                tsbRemove.Enabled = false;
                                tsbSave.Enabled = false;
                            }
                            else
                            {
                                textBox_executor_name.ReadOnly = false;
                                textBox_execution_date.ReadOnly = false;
                                textBox_resolution_content.ReadOnly = false;
                                textBox_boss_name.ReadOnly = false;
                                textBox_boss_position.ReadOnly = false;
                                textBox_boss_date.ReadOnly = false;
                                tsbRemove.Enabled = true;
                                tsbSave.Enabled = true;
                            }
                        }
                        else
                        {
                            textBox_executor_name.ReadOnly = false;
                            textBox_execution_date.ReadOnly = false;
                            textBox_resolution_content.ReadOnly = false;
                            textBox_boss_name.ReadOnly = false;
                            textBox_boss_position.ReadOnly = false;
                            textBox_boss_date.ReadOnly = false;
                            tsbRemove.Enabled = true;
                            tsbSave.Enabled = true;
                        }
                    }
                    else
                    {
                        textBox_executor_name.ReadOnly = false;
                        textBox_execution_date.ReadOnly = false;
                        textBox_resolution_content.ReadOnly = false;
                        textBox_boss_name.ReadOnly = false;
                        textBox_boss_position.ReadOnly = false;
                        textBox_boss_date.ReadOnly = false;
                        tsbRemove.Enabled = true;
                        tsbSave.Enabled = true;
                    }
                }
                else
                {
                    textBox_executor_name.ReadOnly = true;
                    textBox_execution_date.ReadOnly = true;
                    textBox_resolution_content.ReadOnly = true;
                    textBox_boss_name.ReadOnly = true;
                    textBox_boss_position.ReadOnly = true;
                    textBox_boss_date.ReadOnly = true;
                    tsbRemove.Enabled = false;
                    tsbSave.Enabled = false;
                }
            }
            else
            {
                textBox_executor_name.ReadOnly = true;
                textBox_execution_date.ReadOnly = true;
                textBox_resolution_content.ReadOnly = true;
                textBox_boss_name.ReadOnly = true;
                textBox_boss_position.ReadOnly = true;
                textBox_boss_date.ReadOnly = true;
                tsbRemove.Enabled = false;
                tsbSave.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the buttons from Index against the count, and Add is enabled in every case. With 3
        /// records, index 0 enables only Next, index 2 only Prev and index 1 both; a lone record
        /// enables neither. Remove and Save are on whenever a record exists, and UpdateForm may
        /// turn them off again.
        /// </summary>
        private void UpdateToolbar(int Index)
        {
            if (resolutions.GetList().Count == 0)
            {
                tsbPrev.Enabled = false;
                tsbNext.Enabled = false;
                tsbAdd.Enabled = true;
                tsbRemove.Enabled = false;
                tsbSave.Enabled = false;
            }
            else if (Index == 0 && resolutions.GetList().Count - 1 == 0)
            {
                tsbPrev.Enabled = false;
                tsbNext.Enabled = false;
                tsbAdd.Enabled = true;
                tsbRemove.Enabled = true;
                tsbSave.Enabled = true;
            }
            else if (Index == 0 && resolutions.GetList().Count - 1 > 0)
            {
                tsbPrev.Enabled = false;
                tsbNext.Enabled = true;
                tsbAdd.Enabled = true;
                tsbRemove.Enabled = true;
                tsbSave.Enabled = true;
            }
            else if (Index > 0 && Index == resolutions.GetList().Count - 1)
            {
                tsbPrev.Enabled = true;
                tsbNext.Enabled = false;
                tsbAdd.Enabled = true;
                tsbRemove.Enabled = true;
                tsbSave.Enabled = true;
            }
            else
            {
                tsbPrev.Enabled = true;
                tsbNext.Enabled = true;
                tsbAdd.Enabled = true;
                tsbRemove.Enabled = true;
                tsbSave.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true for a blank box. Otherwise it parses the text with Convert.ToDateTime in
        /// the current culture. If that fails, it shows an invalid-date message, focuses and
        /// selects the box so it can be retyped, and returns false.
        /// </summary>
        private bool textBox_execution_date_test()
        {
            if (textBox_execution_date.Text.Replace("_", "").Replace(".", "") != "")
            {
                try
                {
                    Convert.ToDateTime(textBox_execution_date.Text);
                }
                catch
                {
                    MessageBox.Show("Неверная дата", Application.ProductName, MessageBoxButtons.OK);
                    textBox_execution_date.Focus();
                    textBox_execution_date.SelectAll();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same check as textBox_execution_date_test, applied to the issue date box.
        /// </summary>
        private bool textBox_boss_date_test()
        {
            if (textBox_boss_date.Text.Replace("_", "").Replace(".", "") != "")
            {
                try
                {
                    Convert.ToDateTime(textBox_boss_date.Text);
                }
                catch
                {
                    MessageBox.Show("Неверная дата", Application.ProductName, MessageBoxButtons.OK);
                    textBox_boss_date.Focus();
                    textBox_boss_date.SelectAll();
                    return false;
                }
            }
            return true;
        }

        private void GetUserName()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_UserAccount");
                foreach (ManagementObject user in searcher.Get())
                {
                    if (WindowsIdentity.GetCurrent().Name == user["Caption"].ToString())
                    {
                        userName = user["FullName"].ToString();
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Only pending Add or Remove changes trigger the prompt: Yes saves and closes with OK, No
        /// closes with Cancel, and Cancel keeps the form open. With nothing pending the result is
        /// OK whichever button closed the form, because this handler overwrites the button's
        /// DialogResult.
        /// </summary>
        private void frmResolutions_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (needSave == true)
            {
                DialogResult dialogResult = MessageBox.Show("Сохранить изменения?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // Reusing the toolbar handler applies the same date checks and messages.
                    tsbSave_Click(sender, e);
                    // A date the save refused keeps the dialog open on it.
                    if (needSave)
                    {
                        e.Cancel = true;
                        return;
                    }
                    needSave = false;
                    DialogResult = DialogResult.OK;
                }
                else if (dialogResult == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    e.Cancel = true;
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; the base call disposes
            // the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeldaFen.frmResolutions));
            this.btnClose = new System.Windows.Forms.Button();
            this.label_boss_position = new System.Windows.Forms.Label();
            this.label_boss_fio = new System.Windows.Forms.Label();
            this.label_resolution_content = new System.Windows.Forms.Label();
            this.label_executor_name = new System.Windows.Forms.Label();
            this.textBox_boss_position = new System.Windows.Forms.TextBox();
            this.textBox_boss_name = new System.Windows.Forms.TextBox();
            this.textBox_resolution_content = new System.Windows.Forms.TextBox();
            this.textBox_executor_name = new System.Windows.Forms.TextBox();
            this.label_execution_date = new System.Windows.Forms.Label();
            this.label_boss_date = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.textBox_execution_date = new System.Windows.Forms.MaskedTextBox();
            this.textBox_boss_date = new System.Windows.Forms.MaskedTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // btnClose
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(487, 252);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(133, 48);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Закрыть";
            this.btnClose.UseVisualStyleBackColor = true;
            // label_boss_position
            this.label_boss_position.AutoSize = true;
            this.label_boss_position.Location = new System.Drawing.Point(216, 198);
            this.label_boss_position.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_boss_position.Name = "label_boss_position";
            this.label_boss_position.Size = new System.Drawing.Size(82, 16);
            this.label_boss_position.TabIndex = 27;
            this.label_boss_position.Text = "Должность:";
            // label_boss_fio
            this.label_boss_fio.AutoSize = true;
            this.label_boss_fio.Location = new System.Drawing.Point(12, 198);
            this.label_boss_fio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_boss_fio.Name = "label_boss_fio";
            this.label_boss_fio.Size = new System.Drawing.Size(151, 16);
            this.label_boss_fio.TabIndex = 26;
            this.label_boss_fio.Text = "Инициалы и фамилия:";
            // label_resolution_content
            this.label_resolution_content.AutoSize = true;
            this.label_resolution_content.Location = new System.Drawing.Point(12, 89);
            this.label_resolution_content.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_resolution_content.Name = "label_resolution_content";
            this.label_resolution_content.Size = new System.Drawing.Size(167, 16);
            this.label_resolution_content.TabIndex = 25;
            this.label_resolution_content.Text = "Содержание поручения:";
            // label_executor_name
            this.label_executor_name.AutoSize = true;
            this.label_executor_name.Location = new System.Drawing.Point(12, 36);
            this.label_executor_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_executor_name.Name = "label_executor_name";
            this.label_executor_name.Size = new System.Drawing.Size(130, 16);
            this.label_executor_name.TabIndex = 24;
            this.label_executor_name.Text = "ФИО исполнителя:";
            // textBox_boss_position
            this.textBox_boss_position.Location = new System.Drawing.Point(220, 220);
            this.textBox_boss_position.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_boss_position.Name = "textBox_boss_position";
            this.textBox_boss_position.Size = new System.Drawing.Size(259, 22);
            this.textBox_boss_position.TabIndex = 4;
            // textBox_boss_name
            this.textBox_boss_name.Location = new System.Drawing.Point(12, 220);
            this.textBox_boss_name.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_boss_name.Name = "textBox_boss_name";
            this.textBox_boss_name.Size = new System.Drawing.Size(199, 22);
            this.textBox_boss_name.TabIndex = 3;
            // textBox_resolution_content
            this.textBox_resolution_content.Location = new System.Drawing.Point(12, 111);
            this.textBox_resolution_content.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_resolution_content.Multiline = true;
            this.textBox_resolution_content.Name = "textBox_resolution_content";
            this.textBox_resolution_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_resolution_content.Size = new System.Drawing.Size(607, 83);
            this.textBox_resolution_content.TabIndex = 2;
            // textBox_executor_name
            this.textBox_executor_name.Location = new System.Drawing.Point(12, 58);
            this.textBox_executor_name.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_executor_name.Name = "textBox_executor_name";
            this.textBox_executor_name.Size = new System.Drawing.Size(465, 22);
            this.textBox_executor_name.TabIndex = 0;
            // label_execution_date
            this.label_execution_date.AutoSize = true;
            this.label_execution_date.Location = new System.Drawing.Point(483, 36);
            this.label_execution_date.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_execution_date.Name = "label_execution_date";
            this.label_execution_date.Size = new System.Drawing.Size(124, 16);
            this.label_execution_date.TabIndex = 28;
            this.label_execution_date.Text = "Срок исполнения:";
            // label_boss_date
            this.label_boss_date.AutoSize = true;
            this.label_boss_date.Location = new System.Drawing.Point(483, 198);
            this.label_boss_date.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_boss_date.Name = "label_boss_date";
            this.label_boss_date.Size = new System.Drawing.Size(117, 16);
            this.label_boss_date.TabIndex = 30;
            this.label_boss_date.Text = "Дата поручения:";
            // toolStrip1
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrev,
            this.tsbNext,
            this.toolStripSeparator1,
            this.tsbAdd,
            this.tsbRemove,
            this.toolStripSeparator2,
            this.tsbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(627, 27);
            this.toolStrip1.TabIndex = 31;
            this.toolStrip1.Text = "toolStrip1";
            // tsbPrev
            this.tsbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrev.Enabled = false;
            this.tsbPrev.Image = global::SeldaFen.Properties.Resources.arrow_back_blue;
            this.tsbPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Size = new System.Drawing.Size(23, 24);
            this.tsbPrev.Text = "&Предыдущая резолюция";
            this.tsbPrev.Click += new System.EventHandler(this.tsbPrev_Click);
            // tsbNext
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNext.Enabled = false;
            this.tsbNext.Image = global::SeldaFen.Properties.Resources.arrow_next_blue;
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(23, 24);
            this.tsbNext.Text = "&Следующая резолюция";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // tsbAdd
            this.tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAdd.Enabled = false;
            this.tsbAdd.Image = global::SeldaFen.Properties.Resources.documen_edit;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(23, 24);
            this.tsbAdd.Text = "&Добавить резолюцию";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // tsbRemove
            this.tsbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemove.Enabled = false;
            this.tsbRemove.Image = global::SeldaFen.Properties.Resources.file_delete;
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(23, 24);
            this.tsbRemove.Text = "&Удалить резолюцию";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // tsbSave
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Enabled = false;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(70, 24);
            this.tsbSave.Text = "&Сохранить";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // textBox_execution_date
            this.textBox_execution_date.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.textBox_execution_date.Location = new System.Drawing.Point(487, 58);
            this.textBox_execution_date.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_execution_date.Mask = "00/00/0000";
            this.textBox_execution_date.Name = "textBox_execution_date";
            this.textBox_execution_date.Size = new System.Drawing.Size(132, 22);
            this.textBox_execution_date.TabIndex = 1;
            this.textBox_execution_date.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.textBox_execution_date.ValidatingType = typeof(System.DateTime);
            // textBox_boss_date
            this.textBox_boss_date.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.textBox_boss_date.Location = new System.Drawing.Point(487, 220);
            this.textBox_boss_date.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_boss_date.Mask = "00/00/0000";
            this.textBox_boss_date.Name = "textBox_boss_date";
            this.textBox_boss_date.Size = new System.Drawing.Size(132, 22);
            this.textBox_boss_date.TabIndex = 5;
            this.textBox_boss_date.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.textBox_boss_date.ValidatingType = typeof(System.DateTime);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 252);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 48);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // frmResolutions
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(627, 311);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.textBox_boss_date);
            this.Controls.Add(this.textBox_execution_date);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label_boss_date);
            this.Controls.Add(this.label_execution_date);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label_boss_position);
            this.Controls.Add(this.label_boss_fio);
            this.Controls.Add(this.label_resolution_content);
            this.Controls.Add(this.label_executor_name);
            this.Controls.Add(this.textBox_boss_position);
            this.Controls.Add(this.textBox_boss_name);
            this.Controls.Add(this.textBox_resolution_content);
            this.Controls.Add(this.textBox_executor_name);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(643, 350);
            this.Name = "frmResolutions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZENRIVIK E-DOC Резолюции";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmResolutions_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label_boss_position;
        private System.Windows.Forms.Label label_boss_fio;
        private System.Windows.Forms.Label label_resolution_content;
        private System.Windows.Forms.Label label_executor_name;
        /// <summary>
        /// These four plain text boxes are public, unlike the other controls, so code outside the
        /// form can reach them directly.
        /// </summary>
        public System.Windows.Forms.TextBox textBox_boss_position;
        public System.Windows.Forms.TextBox textBox_boss_name;
        public System.Windows.Forms.TextBox textBox_resolution_content;
        public System.Windows.Forms.TextBox textBox_executor_name;
        private System.Windows.Forms.Label label_execution_date;
        private System.Windows.Forms.Label label_boss_date;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Both date boxes use the mask 00/00/0000 and keep prompt characters and literals in Text,
        /// which is why the blank checks strip '_' and '.'.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox textBox_execution_date;
        private System.Windows.Forms.MaskedTextBox textBox_boss_date;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbSave;

        #endregion
    }
}
