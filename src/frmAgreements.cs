/*
 * Lets the user browse, add, remove and edit the remarks in a Remarks collection one at a time,
 * with intPosition marking the remark on screen. Each toolbar action follows the same path: change
 * the collection or the position, call UpdateToolbar to set the navigation buttons, then call
 * UpdateForm to fill the boxes and decide whether the remark can be edited. UpdateForm runs last
 * because it overrides the remove and save buttons set by UpdateToolbar. Whether a remark can be
 * edited depends on the account's full name, which is read through WMI. needSave tracks unsaved
 * additions and removals, and FormClosing checks it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;

namespace SeldaFen
{
    public partial class frmAgreements : Form
    {
        /// <summary>
        /// Index into remarks of the remark on screen, passed to both Update methods and to the
        /// Remarks calls; it becomes -1 when a removal empties the list.
        /// </summary>
        private int intPosition = 0;
        /// <summary>
        /// Replaced in the constructor by the collection passed in, which the toolbar actions then
        /// add to, remove from and update.
        /// </summary>
        private Remarks remarks = new Remarks();
        /// <summary>
        /// Full name of the current Windows account, filled by GetUserName; while it is empty,
        /// UpdateForm leaves every remark editable.
        /// </summary>
        string userName = "";
        /// <summary>
        /// Set by add and remove, and cleared only by a save that passes the date check;
        /// FormClosing asks about saving only while it is true.
        /// </summary>
        private bool needSave;
        public frmAgreements(Remarks rem)
        {
            InitializeComponent();
            remarks = rem;
            // The name must be known before UpdateForm runs its ownership test.
            GetUserName();
            // UpdateToolbar goes first so that UpdateForm can then override the remove and save
            // buttons for a remark the user may not edit.
            UpdateToolbar(0);
            UpdateForm(0);
        }

        /// <summary>
        /// Shows the remark at Index and decides whether it can be edited. A negative Index, or a
        /// null from GetRemark, makes the boxes read-only and disables remove and save, but leaves
        /// whatever text they held.
        /// </summary>
        private void UpdateForm(int Index)
        {
            if (Index >= 0)
            {
                var remark = remarks.GetRemark(Index);
                if (remark != null)
                {
                    textBox_comment.Text = remark.Comment;
                    textBox_fio.Text = remark.FIO;
                    textBox_position.Text = remark.Position;
                    textBox_remark_date.Text = remark.RemarkDate;
                    // A remark with no author stays editable, and so does any remark while the
                    // account name is unknown.
                    if (!string.IsNullOrEmpty(textBox_fio.Text))
                    {
                        if (!string.IsNullOrEmpty(userName))
                        {
                            // Ownership test: the third word of the account's full name, or the
                            // last of fewer, lower-cased, must appear in the author field. A full
                            // name such as "Ab Cd Ef" checks for "ef".
                            string[] words = userName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            if (!textBox_fio.Text.ToLower().Contains(words[Math.Min(2, words.Length - 1)].ToLower()))
                            {
                                // Another author's remark: read-only, and it can be neither
                                // removed nor saved.
                                this.textBox_comment.ReadOnly = true;
                                this.textBox_fio.ReadOnly = true;
                                this.textBox_position.ReadOnly = true;
                                this.textBox_remark_date.ReadOnly = true;
                                this.tsbRemoveMark.Enabled = false;
                                this.tsbSave.Enabled = false;
                            }
                            else
                            {
                                this.textBox_comment.ReadOnly = false;
                                this.textBox_fio.ReadOnly = false;
                                this.textBox_position.ReadOnly = false;
                                this.textBox_remark_date.ReadOnly = false;
                                this.tsbRemoveMark.Enabled = true;
                                this.tsbSave.Enabled = true;
                            }
                        }
                        else
                        {
                            this.textBox_comment.ReadOnly = false;
                            this.textBox_fio.ReadOnly = false;
                            this.textBox_position.ReadOnly = false;
                            this.textBox_remark_date.ReadOnly = false;
                            this.tsbRemoveMark.Enabled = true;
                            this.tsbSave.Enabled = true;
                        }
                    }
                    else
                    {
                        this.textBox_comment.ReadOnly = false;
                        this.textBox_fio.ReadOnly = false;
                        this.textBox_position.ReadOnly = false;
                        this.textBox_remark_date.ReadOnly = false;
                        this.tsbRemoveMark.Enabled = true;
                        this.tsbSave.Enabled = true;
                    }
                }
                else
                {
                    this.textBox_comment.ReadOnly = true;
                    this.textBox_fio.ReadOnly = true;
                    this.textBox_position.ReadOnly = true;
                    this.textBox_remark_date.ReadOnly = true;
                    this.tsbRemoveMark.Enabled = false;
                    this.tsbSave.Enabled = false;
                }
            }
            else
            {
                this.textBox_comment.ReadOnly = true;
                this.textBox_fio.ReadOnly = true;
                this.textBox_position.ReadOnly = true;
                this.textBox_remark_date.ReadOnly = true;
                this.tsbRemoveMark.Enabled = false;
                this.tsbSave.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the buttons from Index against the list size. Prev is off at index 0, Next is off
        /// at the last index, and Add is always on. With three remarks, index 0 enables only Next,
        /// index 1 enables both, and index 2 enables only Prev; an empty list leaves only Add.
        /// </summary>
        private void UpdateToolbar(int Index)
        {
            if (remarks.GetList().Count == 0)
            {
                this.tsbPrev.Enabled = false;
                this.tsbNext.Enabled = false;
                this.tsbAddMark.Enabled = true;
                this.tsbRemoveMark.Enabled = false;
                this.tsbSave.Enabled = false;
                return;
            }
            if (Index == 0 && remarks.GetList().Count - 1 == 0)
            {
                this.tsbPrev.Enabled = false;
                this.tsbNext.Enabled = false;
                this.tsbAddMark.Enabled = true;
                this.tsbRemoveMark.Enabled = true;
                this.tsbSave.Enabled = true;
                return;
            }
            if (Index == 0 && remarks.GetList().Count - 1 > 0)
            {
                this.tsbPrev.Enabled = false;
                this.tsbNext.Enabled = true;
                this.tsbAddMark.Enabled = true;
                this.tsbRemoveMark.Enabled = true;
                this.tsbSave.Enabled = true;
                return;
            }
            if (Index > 0 && Index == (remarks.GetList().Count - 1))
            {
                this.tsbPrev.Enabled = true;
                this.tsbNext.Enabled = false;
                this.tsbAddMark.Enabled = true;
                this.tsbRemoveMark.Enabled = true;
                this.tsbSave.Enabled = true;
                return;
            }
            this.tsbPrev.Enabled = true;
            this.tsbNext.Enabled = true;
            this.tsbAddMark.Enabled = true;
            this.tsbRemoveMark.Enabled = true;
            this.tsbSave.Enabled = true;
        }

        private void tsbPrev_Click(object sender, EventArgs e)
        {
            // This only stops a move on an empty list; the lower bound comes from UpdateToolbar
            // disabling tsbPrev at index 0.
            if (remarks.GetList().Count > 0)
                intPosition--;
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
        }

        private void tsbNext_Click(object sender, EventArgs e)
        {
            // The count test still allows reaching Count; what keeps the position on a real remark
            // is UpdateToolbar disabling tsbNext at the last index.
            if (intPosition < remarks.GetList().Count)
                intPosition++;
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
        }

        private void tsbAddMark_Click(object sender, EventArgs e)
        {
            // The old count is the index given to the new remark in its constructor, and it
            // becomes the position the form moves to.
            intPosition = remarks.GetList().Count;
            this.textBox_comment.Text = "";
            // Builds initials plus surname from the full name: "Ab Cd Ef" becomes "A.C.Ef" and "Ab
            // Ef" becomes "A.Ef". This passes the test in UpdateForm, so a new remark stays
            // editable.
            if (!string.IsNullOrEmpty(userName))
            {
                string[] words = userName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int last = Math.Min(2, words.Length - 1);
                // A one-word name gives last 0, so Take yields nothing and the name is used as it
                // stands.
                this.textBox_fio.Text = string.Concat(words.Take(last).Select(w => w.Substring(0, 1) + ".")) + words[last];
            }
            else
                this.textBox_fio.Text = "";
            this.textBox_position.Text = "";
            // Today's date, in the current culture's short format, fills the masked box and goes
            // into the new remark.
            this.textBox_remark_date.Text = DateTime.Today.ToShortDateString();
            // The remark is stored at once with an empty comment and position; text typed
            // afterwards reaches it only through Save.
            remarks.AddRemark(new Remark(intPosition, "", textBox_fio.Text, "", textBox_remark_date.Text));
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
            needSave = true;
        }

        private void tsbRemoveMark_Click(object sender, EventArgs e)
        {
            // After a removal the form jumps to the last remaining remark, not to a neighbour:
            // with three remarks, removing index 0 shows index 1 of the two left. An emptied list
            // gives -1, so the boxes cleared here stay empty while UpdateForm makes them
            // read-only.
            remarks.RemoveRemark(intPosition);
            intPosition = remarks.GetList().Count - 1;
            this.textBox_comment.Text = "";
            this.textBox_fio.Text = "";
            this.textBox_position.Text = "";
            this.textBox_remark_date.Text = "";
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
            needSave = true;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // An unparsable date is reported and the remark is left as it was.
            if (!textBox_remark_date_test())
                return;
            // A date box holding nothing but prompt underscores and dots is stored as an empty
            // string rather than as the mask text.
            remarks.UpdateRemark(intPosition, textBox_comment.Text, textBox_fio.Text, textBox_position.Text,
                textBox_remark_date.Text.Replace("_", "").Replace(".", "") == "" ? "" : textBox_remark_date.Text);
            // Refreshing after the save reruns the ownership test against the author name just
            // stored, so renaming the author can make the remark read-only.
            UpdateToolbar(intPosition);
            UpdateForm(intPosition);
            // This line is reached only past the date check, which is how FormClosing tells
            // whether the save went through.
            needSave = false;
        }

        /// <summary>
        /// Returns true for a blank box (the same underscore-and-dot test Save uses) or for a date
        /// that Convert.ToDateTime accepts in the current culture. Otherwise it shows an error,
        /// focuses and selects the box, and returns false.
        /// </summary>
        private bool textBox_remark_date_test()
        {
            if (textBox_remark_date.Text.Replace("_", "").Replace(".", "") != "")
            {
                try
                {
                    var dt = Convert.ToDateTime(textBox_remark_date.Text);
                }
                catch
                {
                    MessageBox.Show("Неверная дата", Application.ProductName, MessageBoxButtons.OK);
                    textBox_remark_date.Focus();
                    textBox_remark_date.SelectAll();
                    return false;
                }
            }
            return true;
        }

        private void GetUserName()
        {
            // Any exception, including one from a missing FullName value, is swallowed and leaves
            // userName empty.
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_UserAccount");
                foreach (ManagementObject mo in query.Get())
                {
                    if (WindowsIdentity.GetCurrent().Name == mo["Caption"].ToString())
                    {
                        userName = mo["FullName"].ToString();
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks about unsaved changes only while needSave is set. Yes saves and closes with OK, No
        /// closes with Cancel and discards, and the third choice keeps the form open. With no
        /// pending changes the result is set to OK whichever route closed the form.
        /// </summary>
        private void frmAgreements_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (needSave)
            {
                var dr = MessageBox.Show("Сохранить изменения?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    this.tsbSave_Click(sender, e);
                    // A date the save refused keeps the dialog open on it.
                    if (needSave)
                    {
                        e.Cancel = true;
                        return;
                    }
                    needSave = false;
                    this.DialogResult = DialogResult.OK;
                }
                else if (dr == DialogResult.No)
                {
                    this.DialogResult=DialogResult.Cancel;
                }
                else
                {
                    // Choosing Cancel in the prompt aborts the close.
                    e.Cancel = true;
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
                this.DialogResult = DialogResult.OK;
        }
    }
}
