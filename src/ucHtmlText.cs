/*
 * Hosts a WebBrowser in design mode as a rich-text HTML editor with a formatting toolbar. The
 * constructor loads an empty page holding one div, switches the MSHTML document to design mode and
 * wires events, and DocumentCompleted then makes that div contentEditable. Most toolbar buttons
 * pass a named command to Document.ExecCommand, while links and images are built as HTML strings
 * and pasted over the current selection range. A 200 ms timer, started on Load, waits until the
 * control is enabled and the document reports complete, then attaches the Enter-key listener once
 * and raises Tick on each pass. Hosts read and replace the content through the Html, BodyHtml,
 * BodyText and DocumentText properties.
 */
namespace SeldaFen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MSHTML;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Security.Principal;

	public partial class ucHtmlText : System.Windows.Forms.UserControl
    {

        #region Declarations

        #region Private
        /// <summary>
        /// MSHTML view of the browser's document, cast once in SetupBrowser and then used for
        /// design mode, queryCommandValue, the selection range and readyState, so it must be set
        /// before the timer or any button handler runs.
        /// </summary>
        private MSHTML.IHTMLDocument2 html_doc;
        /// <summary>
        /// Set once Body_KeyDown is attached, so later timer ticks do not subscribe the handler a
        /// second time.
        /// </summary>
        private bool setup = false;
        /// <summary>
        /// False until the first timer tick, which hooks the parent form's FormClosed; ParentForm
        /// is read there because the timer starts only after Load.
        /// </summary>
        private bool init_timer = false;
        private DateTime lastSplash = DateTime.Now;

        /// <summary>
        /// Toolbar items and the browser are created and laid out in InitializeComponent, which
        /// wires each button's Click and the size combo's TextChanged to the handlers below.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsControlPanel;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.ToolStripButton btnRedo;
        private System.Windows.Forms.ToolStripSeparator sp1;
        private System.Windows.Forms.ToolStripButton btnFormatClear;
        private System.Windows.Forms.ToolStripButton btnErase;
        private System.Windows.Forms.ToolStripSeparator sp2;
        private System.Windows.Forms.ToolStripButton btnFontUp;
        private System.Windows.Forms.ToolStripButton btnFontDown;
        private System.Windows.Forms.ToolStripSeparator sp3;
        private System.Windows.Forms.ToolStripButton btnBold;
        private System.Windows.Forms.ToolStripButton btnItalic;
        private System.Windows.Forms.ToolStripButton btnUnderline;
        private System.Windows.Forms.ToolStripButton btnStrikeThrough;
        private System.Windows.Forms.ToolStripSeparator sp4;
        private System.Windows.Forms.ToolStripButton btnSubscript;
        private System.Windows.Forms.ToolStripButton btnSuperscript;
        private System.Windows.Forms.ToolStripSeparator sp5;
        private System.Windows.Forms.ToolStripButton btnAlignLeft;
        private System.Windows.Forms.ToolStripButton btnAlignCenter;
        private System.Windows.Forms.ToolStripButton btnAlignRight;
        private System.Windows.Forms.ToolStripSeparator sp6;
        private System.Windows.Forms.ToolStripButton btnNumberList;
        private System.Windows.Forms.ToolStripButton btnBulletList;
        private System.Windows.Forms.ToolStripButton btnWordIndent;
        private System.Windows.Forms.ToolStripButton btnWordOutdent;
        private System.Windows.Forms.ToolStripComboBox tsFontSize;
        private System.Windows.Forms.ToolStripButton btnForeColor;
        private System.Windows.Forms.ToolStripButton btnBackColor;



	
        private System.Windows.Forms.ToolStripSeparator sp7;
        private System.Windows.Forms.WebBrowser webControl;
        private System.Windows.Forms.ToolStripSeparator sp8;
        private System.Windows.Forms.ToolStripButton btnHyperlinkAdd;
        private System.Windows.Forms.ToolStripButton btnHyperlinkDelete;
        private System.Windows.Forms.ToolStripButton btnAlignJustify;
        /// <summary>
        /// Polls every 200 ms once started in Editor_Load; timer_Tick decides what each tick does.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripButton btnImageAdd;
        #endregion

        #region Public

        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Raised from timer_Tick on each interval while the control is enabled and the document is
        /// complete.
        /// </summary>
        public event TickDelegate Tick;
        /// <summary>
        /// Relays the browser's own Navigated event, with this control as the sender.
        /// </summary>
        public event WebBrowserNavigatedEventHandler Navigated;
        /// <summary>
        /// Raised when Enter is pressed without Shift; a handler that sets Cancel on the arguments
        /// stops the document from acting on that key.
        /// </summary>
        public event EventHandler<EnterKeyEventArgs> EnterKeyEvent;

        public delegate void TickDelegate();
        #endregion

        #region Constructors
        public ucHtmlText()
        {
            // Order matters: InitializeComponent must create webControl and timer before
            // SetupEvents, SetupTimer and SetupBrowser touch them, and the timer itself is only
            // started later by the Load handler.
            InitializeComponent();
            // register for the Load event
            this.Load += new EventHandler(Editor_Load);
            // setup events of our control
            SetupEvents();
            SetupTimer();
            // now setup our web browser
            SetupBrowser();
        }
        #endregion

        #region Web Browser Editor

        #region Events
        /// <summary>
        /// Starting the timer here rather than in the constructor delays polling until the control
        /// has been loaded into its container.
        /// </summary>
        private void Editor_Load(object sender, EventArgs e)
        {
            timer.Start();
        }
        /// <summary>
        /// Only detaches itself from the parent form; it was attached on the first timer tick.
        /// </summary>
        private void ParentForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.ParentForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.ParentForm_FormClosed);
            //we are going away ...
        }
        private void SetupEvents()
        {
            // register events
            webControl.Navigated += new WebBrowserNavigatedEventHandler(webControl_Navigated);
            // Focus given to the browser control is passed on to the body, so keyboard input
            // reaches the editable content.
            webControl.GotFocus += new EventHandler(webControl_GotFocus);
        }
        private void webControl_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Children[0] is the div written by SetupBrowser into the starting page; marking it
            // contentEditable lets the caret enter it, which requires the body to have at least
            // one child element.
            webControl.Document.Body.Children[0].SetAttribute("contentEditable", "true");
        }
        private void webControl_GotFocus(object sender, EventArgs e)
        {
            if (webControl.Document != null && webControl.Document.Body != null)
            {
                webControl.Document.Body.Focus();
            }
        }
        private void webControl_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (Navigated != null)
            {
                Navigated(this, e);
            }
        }
        #endregion

        #region Setup Methods
        private void SetupTimer()
        {
            // With 200 ms between ticks, Tick fires about five times a second once the document is
            // ready.
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
        }
        private void SetupBrowser()
        {
            // Loads a page with a single empty div, which DocumentCompleted later makes
            // contentEditable; the MSHTML interface is taken from this document right after.
            webControl.DocumentText = "<html><body><div></div></body></html>";
            html_doc = webControl.Document.DomDocument as MSHTML.IHTMLDocument2;
            // Design mode makes the document editable and lets the ExecCommand editing commands
            // used by the toolbar act on it.
            html_doc.designMode = "On";
        }
        #endregion
        #endregion
        #region Public Properties

        /// <summary>
        /// Exposes the live HtmlDocument so callers can read or change the DOM directly.
        /// </summary>
        public HtmlDocument Document
        {
            get { return webControl.Document; }
        }

        [System.ComponentModel.Browsable(false)]
        public string DocumentText
        {
            get
            {
                return webControl.DocumentText;
            }
			set
			{


                // A null value writes an empty html/body skeleton instead of nothing.
                if (value == null)
                {
                    webControl.Document.Write("<html><body></body></html>");
                    return;
                }

                webControl.Document.Write(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string DocumentTitle
        {
            get
            {
                return webControl.DocumentTitle;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string BodyHtml
        {
            get
            {
                // Returns an empty string, never null, while no document or body exists; the
                // BodyText and Html getters follow the same rule.
                if (webControl.Document != null && webControl.Document.Body != null)
                {
                    return webControl.Document.Body.InnerHtml;
                }
                return string.Empty;
            }
            set
            {
                // Only Body is checked, so Document must already exist, as it does after
                // SetupBrowser; with no body the value is dropped.
                if (webControl.Document.Body != null)
                {
                    webControl.Document.Body.InnerHtml = value;
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string BodyText
        {
            get
            {
                if (webControl.Document != null && webControl.Document.Body != null)
                {
                    return webControl.Document.Body.InnerText;
                }
                return string.Empty;
            }
            set
            {
				// OpenNew(false) starts a fresh document before the text is set, and InnerText
				// stores the string as literal text, so markup such as <b> shows as characters.
				Document.OpenNew(false);
				if (webControl.Document.Body != null)
                {
                    webControl.Document.Body.InnerText = value;
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string Html
        {
            get
            {
                if (webControl.Document != null && webControl.Document.Body != null)
                {
                    return webControl.Document.Body.InnerHtml;
                }
                return string.Empty;
            }
            set
            {
				// Replaces the whole document: OpenNew empties it, then the MSHTML write puts in
				// the value as full markup, or clear runs when the value is null. Reading Html
				// afterwards returns only the body's inner HTML, so a value that contains head or
				// html tags does not come back unchanged.
				Document.OpenNew(false);


				IHTMLDocument2 doc = Document.DomDocument as IHTMLDocument2;
				try
				{
					if (value == null)
					{
						doc.clear();
						return;
					}
					doc.write(value);
				}
				finally
				{
					// Runs on both paths, including the early return for null, so the write stream
					// is always closed.
					doc.close();
				}
			}
        }
        #endregion

        #region Private Methods
        private void timer_Tick(object sender, System.EventArgs e)
        {

            // First tick only: hook FormClosed on the hosting form and record the time.
            if (!init_timer)
            {
				// wait for the main form to close ...
				this.ParentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
				init_timer = true;
				lastSplash = DateTime.Now;
            }

			// just these guys can do something in the timer tick
			if (!Enabled)
			{
				return;
			}

			// Until the MSHTML document reports complete (see ReadyState), neither the key
			// listener nor Tick is touched.
			if (ReadyState != ReadyState.Complete)
			{
				return;
			}


			// setup to catch the key down event    
			SetupKeyListener();

			// Subscribers run on every qualifying tick, roughly every 200 ms, not just once.
			if (Tick != null)
			{
				Tick();
			}
        }
        private void SetupKeyListener()
        {
            if (!setup)
            {					
                webControl.Document.Body.KeyDown += new HtmlElementEventHandler(Body_KeyDown);

                setup = true;
            }
        }
		private void Body_KeyDown(object sender, HtmlElementEventArgs e)
		{
			// Shift+Enter passes through untouched; only a plain Enter is offered to EnterKeyEvent
			// subscribers.
			if (e.KeyPressedCode == (int)Keys.Enter && !e.ShiftKeyPressed)
			{
				bool cancel = false;
				if (EnterKeyEvent != null)
				{
					EnterKeyEventArgs args = new EnterKeyEventArgs();
					EnterKeyEvent(this, args);
					cancel = args.Cancel;
				}

                // A false ReturnValue cancels the browser's default handling of the key, so a
                // cancelled Enter inserts nothing; with no subscribers cancel stays false and
                // Enter behaves normally.
                e.ReturnValue = !cancel;
			}
		}

        private void btnForeColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // AllowFullOpen false keeps the dialog to its basic palette without the custom-colour
            // section.
            cd.AllowFullOpen = false;
            cd.ShowHelp = false;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // Builds an uppercase hex colour string, for example R=255, G=128, B=0 gives
                // #FF8000.
                string strColor = string.Format("#{0:X2}{1:X2}{2:X2}", cd.Color.R, cd.Color.G, cd.Color.B);

                webControl.Document.ExecCommand("ForeColor", false, strColor);
            }
        }
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = false;
            cd.ShowHelp = false;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // The same #RRGGBB form as the foreground colour, applied as the background of the
                // selection.
                string strColor = string.Format("#{0:X2}{1:X2}{2:X2}", cd.Color.R, cd.Color.G, cd.Color.B);

                webControl.Document.ExecCommand("BackColor", false, strColor);
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Undo and Redo step through the browser document's own edit history, not a list kept
            // by this control.
            webControl.Document.ExecCommand("Undo", false, null);
        }
        private void btnRedo_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("Redo", false, null);
        }
        private void btnFormatClear_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("removeFormat", false, null);
        }
        private void btnErase_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("Delete", false, null);
        }
        private void tsFontSize_TextChanged(object sender, EventArgs e)
        {
            // The combo lists the HTML font sizes 1 to 7; its text goes straight to the FontSize
            // command on each change, including text typed into the box.
            webControl.Document.ExecCommand("FontSize", false, tsFontSize.Text);
        }
        private void btnFontUp_Click(object sender, EventArgs e)
        {
            // queryCommandValue reports the size at the caret, for example 3, and FindString
            // locates the item beginning with that text, "3" at index 2.
            string fontSize = html_doc.queryCommandValue("FontSize").ToString();
            int fontIndex = tsFontSize.FindString(fontSize, 0);
            // Steps up only while below the last item: from index 2 the combo moves to "4", and at
            // index 6 ("7") nothing happens; the handler is then called directly to apply the new
            // size.
            if (fontIndex != -1 & fontIndex < (tsFontSize.Items.Count - 1))
            {
                tsFontSize.SelectedIndex = (fontIndex + 1);
                tsFontSize_TextChanged(sender, e);
            }
        }
        private void btnFontDown_Click(object sender, EventArgs e)
        {
            string fontSize = html_doc.queryCommandValue("FontSize").ToString();
            int fontIndex = tsFontSize.FindString(fontSize, 0);
            // Mirror of font-up: from "3" at index 2 the combo moves to "2", and at index 0 it
            // stays put.
            if (fontIndex != -1 & fontIndex > 0)
            {
                tsFontSize.SelectedIndex = (fontIndex - 1);
                tsFontSize_TextChanged(sender, e);
            }
        }

        private void btnBold_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("Bold", false, null);
        }
        private void btnItalic_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("Italic", false, null);
        }
        private void btnUnderline_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("Underline", false, null);
        }
        private void btnStrikeThrough_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("strikeThrough", false, null);
        }
        private void btnSubscript_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("subscript", false, null);
        }
        private void btnSuperscript_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("superscript", false, null);
        }

        private void btnAlignLeft_Click(object sender, EventArgs e)
        {
            // The Justify commands set the alignment of the block holding the selection.
            webControl.Document.ExecCommand("JustifyLeft", false, null);
        }
        private void btnAlignCenter_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("JustifyCenter", false, null);
        }
        private void btnAlignRight_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("JustifyRight", false, null);
        }
        private void btnAlignJustify_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("JustifyFull", false, null);
        }

        private void btnNumberList_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("InsertOrderedList", false, null);
        }
        private void btnBulletList_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("InsertUnorderedList", false, null);
        }
        private void btnWordIndent_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("Indent", false, null);
        }
        private void btnWordOutdent_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("Outdent", false, null);
        }

        private void btnHyperlinkAdd_Click(object sender, EventArgs e)
        {
            // ReturnCode carries the button pressed and Text the string entered.
            InputBoxResult result = InputBox.Show("Введите URL-адрес", "URL-адрес", "Введите URL-адрес");
            if (result.ReturnCode == DialogResult.OK)
            {
                if (IsUrlValid(result.Text))
                {
                    string text = "";
                    // The current selection range is replaced by the anchor, and its plain text
                    // becomes the link text.
                    IHTMLSelectionObject selectionObject = html_doc.selection;
                    if (selectionObject != null)
                    {
                        IHTMLTxtRange range = selectionObject.createRange() as IHTMLTxtRange;
                        if (range != null)
                        {
                            text = range.text;
                            
                            // Both strings are HTML-encoded, so a quote in the URL becomes &quot;
                            // inside the href attribute and tags in the selection appear as text;
                            // target=_blank makes the link open in a new window.
                            string html = "<a href=\"" + System.Web.HttpUtility.HtmlEncode(result.Text) + "\" target=\"_blank\">" + System.Web.HttpUtility.HtmlEncode(text) + "</a>";

                            range.pasteHTML(html);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Введенная строка не является URL-адресом", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void btnHyperlinkRemove_Click(object sender, EventArgs e)
        {
            webControl.Document.ExecCommand("unlink", false, null);
        }

        private void btnImageAdd_Click(object sender, EventArgs e)
        {
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Открыть файл изображения";
			openFileDialog.Filter = "Файлы изображений  (*.bmp,*.jpg,*.gif,*.png)|*.bmp;*.jpg;*.gif;*.png";
			openFileDialog.RestoreDirectory = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (!string.IsNullOrEmpty(openFileDialog.FileName))
				{
					// Remove(0, 1) drops the leading dot, so photo.png yields png and the image
					// source becomes data:image/png;base64,...
					string ext = System.IO.Path.GetExtension(openFileDialog.FileName).Remove(0, 1);

					// The whole file is read and Base64-encoded into the markup, so the picture is
					// embedded in the document HTML rather than linked to the file on disk.
					string base64 = Convert.ToBase64String(File.ReadAllBytes(openFileDialog.FileName));

					IHTMLSelectionObject selectionObject = html_doc.selection;
					if (selectionObject != null)
					{
						IHTMLTxtRange range = selectionObject.createRange() as IHTMLTxtRange;
						if (range != null)
						{
							string html = "<img src=\"data:image/" + ext + ";base64," + base64 + "\" />";

							range.pasteHTML(html);
						}
					}
				}
			}
		}
        /// <summary>
        /// Matching ignores case. The whole text must be either a scheme followed by "://" and no
        /// whitespace, or a host-like run whose last character is not a period, comma, parenthesis
        /// or whitespace.
        /// </summary>
        private bool IsUrlValid(string url)
        {
            var regex = new Regex("^((http|https|ftp|)\\://\\S+|[a-zA-Z0-9\\-\\.]+\\.[a-zA-Z](:[a-zA-Z0-9]*)?/?([a-zA-Z0-9\\-\\._\\?\\,\\'/\\\\\\+&amp;%\\$#\\=~])*[^\\.\\,\\)\\(\\s])$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            return regex.IsMatch(url);
        }
        private Color ConvertToColor(string clrs)
        {
            int r, g, b;
            if (clrs.StartsWith("#"))
            {
                int colorcodeInt = Convert.ToInt32(clrs.Substring(1), 16);
                r = (colorcodeInt >> 16) & 255;
                g = (colorcodeInt >> 8) & 255;
                b = (colorcodeInt) & 255;
            }
            else
            {
                int colorcodeInt = Convert.ToInt32(clrs);
                r = (colorcodeInt) & 255;
                g = (colorcodeInt >> 8) & 255;
                b = (colorcodeInt >> 16) & 255;
            }
            return Color.FromArgb(r, g, b);
        }
		#endregion

		/// <summary>
		/// Re-raises the browser's Validated as this control's own, so validation handlers attached
		/// to the user control run.
		/// </summary>
		private void webControl_Validated(object sender, EventArgs e)
		{
			this.OnValidated(e);
		}
		public ReadyState ReadyState
		{
			get
			{
				// Maps MSHTML's readyState string, compared in lower case, to the ReadyState enum;
				// an unrecognised string is reported as Uninitialized.
				switch (((IHTMLDocument2)html_doc).readyState.ToLower())
				{
					case "uninitialized":
						return SeldaFen.ReadyState.Uninitialized;
					case "loading":
						return SeldaFen.ReadyState.Loading;
					case "loaded":
						return SeldaFen.ReadyState.Loaded;
					case "interactive":
						return SeldaFen.ReadyState.Interactive;
					case "complete":
						return SeldaFen.ReadyState.Complete;
					default:
						return SeldaFen.ReadyState.Uninitialized;
				}
			}
		}

		private void webControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			//Paste ctrl-v pressed
			if (e.Control && e.KeyCode == Keys.V)
			{
				// On Ctrl+V, when the clipboard text passes IsUrlValid, the clipboard is replaced
				// before the browser pastes, so the paste inserts a link over the selection
				// instead of plain text.
				IDataObject clipData = Clipboard.GetDataObject();
				if (clipData.GetDataPresent(DataFormats.Text))
				{
					string selectedText = (string)clipData.GetData(DataFormats.Text);

                    if (IsUrlValid(selectedText))
                    {
                        var text = "";
                        IHTMLSelectionObject selectionObject = html_doc.selection;
                        if (selectionObject != null)
                        {
                            IHTMLTxtRange range = selectionObject.createRange() as IHTMLTxtRange;
                            if (range != null)
                            {
                                // As in btnHyperlinkAdd_Click, the selected text becomes the link
                                // text and both parts are HTML-encoded.
                                text = range.text;

                                string html = "<a href=\"" + System.Web.HttpUtility.HtmlEncode(selectedText) + "\" target=\"_blank\">" + System.Web.HttpUtility.HtmlEncode(text) + "</a>";

                                // The browser pastes the clipboard's HTML format as markup, so the
                                // anchor goes there in CF_HTML form, beside the URL as text.
                                string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{0:D10}\r\nEndFragment:{1:D10}\r\n";
                                // Each offset is padded to ten digits, so the ASCII header length
                                // does not depend on the values: 13+22+20+26+24 gives 105. The
                                // fragment starts right after the header, and with a 40-byte UTF-8
                                // anchor the end offset is 145.
                                int start = string.Format(header, 0, 0).Length;
                                // The plain-text format keeps the original URL, so targets that
                                // accept only text still receive it; this new object stays on the
                                // clipboard after the paste.
                                DataObject data = new DataObject(DataFormats.Text, selectedText);
                                data.SetData(DataFormats.Html, string.Format(header, start, start + System.Text.Encoding.UTF8.GetByteCount(html)) + html);
                                Clipboard.SetDataObject(data);
                            }
                        }
                    }
                }
            }

			// Forwarded after the clipboard handling and for every key, so the control's own
			// PreviewKeyDown subscribers still see it.
			OnPreviewKeyDown(e);
		}
	}
}
