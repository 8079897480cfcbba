/*
 * Shows a modal prompt for one line of text and returns both the text and the button that closed
 * it. The static Show method builds the form, fills in the title, prompt and default text, blocks
 * until the user answers, and then disposes the form.
 */
using System.Windows.Forms;

namespace SeldaFen
{
    /// <summary>
    /// Результат ввода: кнопка, которой закрыт диалог, и введённый текст
    /// </summary>
    public class InputBoxResult
    {
        public DialogResult ReturnCode { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Диалог ввода строки
    /// </summary>
    public class InputBox : Form
    {
        private Label lblPrompt;
        private TextBox txtInput;
        private Button btnOK;
        private Button btnCancel;

        private InputBox()
        {
            InitializeComponent();
        }

        public static InputBoxResult Show(string prompt, string title, string defaultText)
        {
            using (InputBox frm = new InputBox())
            {
                frm.Text = title;
                frm.lblPrompt.Text = prompt;
                frm.txtInput.Text = defaultText;
                InputBoxResult result = new InputBoxResult();
                result.ReturnCode = frm.ShowDialog();
                // The text is read even after Cancel or Esc, so callers must check ReturnCode
                // before using it.
                result.Text = frm.txtInput.Text;
                return result;
            }
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.txtInput = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.TabIndex = 0;
            this.txtInput.Location = new System.Drawing.Point(12, 36);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(360, 23);
            this.txtInput.TabIndex = 1;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 112);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
