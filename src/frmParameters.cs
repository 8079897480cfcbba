/*
 * Lets the user edit document profiles stored in profiles.ini under the local application data
 * folder. Each profile is one INI section, and a CurrentProfile section records which profile is
 * chosen. On load, the tree is filled with the section names; the form then either creates a new
 * profile filled from a given DocProfile or reselects the stored current one. Selecting a node
 * reads its section into the text boxes, btnOK writes them back, and btnReady records the node as
 * current. The handlers share selectedNode (the working profile), oldName (its name before a
 * rename) and img64 (the logo), and each one rereads the file before writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using IniParser;
using IniParser.Model;
using System.Drawing.Imaging;

namespace SeldaFen
{
    public partial class frmParameters : Form
    {
        /// <summary>
        /// Logo of the profile on screen, as Base64 text of the image bytes. It is empty or null
        /// when there is no logo, and btnOK writes it to the logo key.
        /// </summary>
        public string img64;
        /// <summary>
        /// Profile whose section btnOK, btnReady and the delete menu act on. It stays null until a
        /// node is selected, added or clicked.
        /// </summary>
        private TreeNode selectedNode;
        /// <summary>
        /// Set in frmParameters_Load; every other handler reads or writes the file through it, so
        /// Load must run first.
        /// </summary>
        private String profilePath;
        /// <summary>
        /// Optional profile passed to the constructor; when it is set, Load creates a new profile
        /// and fills the form from it.
        /// </summary>
        private DocProfile dp;
        /// <summary>
        /// Section name before a rename, set by a key press or a left click. AfterLabelEdit uses it
        /// to find the header line to rewrite.
        /// </summary>
        private String oldName = "";

        /// <summary>
        /// A null profile leaves dp null, so Load reselects the stored current profile instead of
        /// creating a new one.
        /// </summary>
        public frmParameters(DocProfile profile)
        {
            InitializeComponent();
            if (profile != null)
            {
                this.dp = profile;
            }                
        }

        #region "event"

        /// <summary>
        /// Saves the form into the section named by the selected node.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            FileIniDataParser parser = new FileIniDataParser();
            IniData data = parser.ReadFile(profilePath, Encoding.UTF8);
            // Existing keys are removed first, so only the fifteen keys written below remain in
            // the section.
            if (data[selectedNode.Text].Count > 0)
            {
                data[selectedNode.Text].RemoveAllKeys();
            }
            data[selectedNode.Text]["mainNameRU"] = txtMainNameRU.Text;
            data[selectedNode.Text]["mainNameUA"] = txtMainNameUA.Text;
            data[selectedNode.Text]["mainNameMD"] = txtMainNameMD.Text;

            data[selectedNode.Text]["nameRU"] = txtNameRU.Text;
            data[selectedNode.Text]["nameUA"] = txtNameUA.Text;
            data[selectedNode.Text]["nameMD"] = txtNameMD.Text;

            data[selectedNode.Text]["postAddress"] = txtPost.Text;
            data[selectedNode.Text]["phoneNumber"] = txtPhone.Text;
            data[selectedNode.Text]["faxNumber"] = txtFax.Text;
            data[selectedNode.Text]["telexNumber"] = txtTelex.Text;
            data[selectedNode.Text]["bankAccount"] = txtAccount.Text;
            data[selectedNode.Text]["emailAddress"] = txtEMail.Text;

            data[selectedNode.Text]["bossPosition"] = txtBossPosition.Text;
            data[selectedNode.Text]["bossName"] = txtBossName.Text;

            // Empty when no logo was loaded or the form was cleared, so the key is still written.
            data[selectedNode.Text]["logo"] = img64;
            parser.WriteFile(profilePath, data);
            MessageBox.Show("Профиль сохранен.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Stores the selected node's name as CurrentProfile/selected, replacing any earlier entry;
        /// the button's DialogResult of OK then closes the dialog.
        /// </summary>
        private void btnReady_Click(object sender, EventArgs e)
        {
            FileIniDataParser parser = new FileIniDataParser();
            IniData data = parser.ReadFile(profilePath, Encoding.UTF8);
            if (data["CurrentProfile"].Count > 0)
            {
                data["CurrentProfile"].RemoveAllKeys();
            }
            data["CurrentProfile"]["selected"] = selectedNode.Text;
            parser.WriteFile(profilePath, data);
        }

        /// <summary>
        /// Loads a picture, fits it into 100×100, and keeps it both in the picture box and as
        /// Base64 in img64 for btnOK to save.
        /// </summary>
        private void btnLogoLoad_Click(object sender, EventArgs e)
        {
            if (ofdLogo.ShowDialog() == DialogResult.OK)
            {
                Image img = Image.FromFile(ofdLogo.FileName);
                // Images that are already 100×100 skip ResizeOrigImg, so their orientation tag is
                // never applied to them. The original of a resized image is released at once.
                if (img.Width != 100 || img.Height != 100)
                {
                    using (Image original = img)
                        img = ResizeOrigImg(original);
                }                
                pbLogo.Image = img;
                // The Base64 of these bytes is what Load and AfterSelect later decode back with
                // Image.FromStream.
                byte[] byteImage = ImageToByte(img);
                img64 = Convert.ToBase64String(byteImage);
            }
        }

        private void frmParameters_Load(object sender, EventArgs e)
        {            
            profilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"//ZENRIVIK_E-DOC//profiles.ini";            
            IniData data = new FileIniDataParser().ReadFile(profilePath, Encoding.UTF8);
            // Name stored by btnReady; it is read before the tree is filled so it can be matched
            // against the nodes below.
            string s = data["CurrentProfile"]["selected"];
            foreach (SectionData section in data.Sections)
            {
                // Every section except CurrentProfile becomes a node, using its name as both node
                // key and text.
                if (section.SectionName != "CurrentProfile")
                {
                    tvProfile.Nodes.Add(section.SectionName, section.SectionName);
                }                
            }
            if (dp != null)
            {
                // Adding the profile also clears the form, so dp's values below land in empty
                // fields. Nothing reaches the file until btnOK is clicked.
                btnProfileAdd_Click(null, null);
                txtMainNameRU.Text = dp.mainNameRU;
                txtMainNameUA.Text = dp.mainNameUA;
                txtMainNameMD.Text = dp.mainNameMD;
                txtNameRU.Text = dp.nameRU;
                txtNameUA.Text = dp.nameUA;
                txtNameMD.Text = dp.nameMD;
                txtPost.Text = dp.postAddress;
                txtPhone.Text = dp.phoneNumber;
                txtFax.Text = dp.faxNumber;
                txtTelex.Text = dp.telexNumber;
                txtAccount.Text = dp.bankAccount;
                txtEMail.Text = dp.emailAddress;
                txtBossPosition.Text = dp.bossPosition;
                txtBossName.Text = dp.bossName;
                img64 = dp.logo;
                // The logo is decoded only when present; otherwise the picture box stays as the
                // clear step left it.
                if (!string.IsNullOrEmpty(img64))
                {
                    Image img = Image.FromStream(new MemoryStream(Convert.FromBase64String(img64)));
                    pbLogo.Image = img;
                }                
            }
            else
            {
                // If no node matches the stored name, nothing is selected and the fields keep
                // their disabled design-time state.
                if (!string.IsNullOrEmpty(s))
                {
                    foreach (TreeNode item in tvProfile.Nodes)
                    {
                        if (item.Text == s)
                        {
                            // Setting SelectedNode raises AfterSelect, which fills the form from
                            // this section and enables editing.
                            tvProfile.SelectedNode = item;
                            selectedNode = tvProfile.SelectedNode;
                            break;
                        }
                    }                    
                }             
            }            
        }

        private void frmParameters_Shown(object sender, EventArgs e)
        {
            // With the tree focused, typing at once starts a rename through tvProfile_KeyPress.
            tvProfile.Focus();
        }

        /// <summary>
        /// Empties every field and the logo in memory only; the file is left unchanged. Adding a
        /// profile, AfterSelect on an empty section, and deleting the last profile also call it.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            txtMainNameRU.Text = "";
            txtMainNameUA.Text = "";
            txtMainNameMD.Text = "";

            txtNameRU.Text = "";
            txtNameUA.Text = "";
            txtNameMD.Text = "";

            txtPost.Text = "";
            txtPhone.Text = "";
            txtFax.Text = "";
            txtTelex.Text = "";
            txtAccount.Text = "";
            txtEMail.Text = "";

            txtBossPosition.Text = "";
            txtBossName.Text = "";

            pbLogo.Image = null;
            img64 = "";
        }

        /// <summary>
        /// Creates a profile with a generated name, adds it to the tree, selects it, and appends it
        /// to the file as an empty section.
        /// </summary>
        private void btnProfileAdd_Click(object sender, EventArgs e)
        {
            btnClearAll_Click(null, null);
            // The name is "profile_" followed by the MD5 of the new GUID's text. Each of the 16
            // hash bytes becomes two lowercase hex digits through "x2", giving 32 characters.
            Guid guid = Guid.NewGuid();
            byte[] hash = Encoding.Default.GetBytes(guid.ToString());
            MD5 md5 = MD5.Create();
            byte[] hashenc = md5.ComputeHash(hash);
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < hashenc.Length; i++)
            {
                s.Append(hashenc[i].ToString("x2"));
            }
            string newNode = "profile_" + s.ToString();
            tvProfile.Nodes.Add(newNode, newNode);
            // The new node is always last, so Nodes[Count - 1] picks it.
            tvProfile.SelectedNode = tvProfile.Nodes[tvProfile.Nodes.Count - 1];
            selectedNode = tvProfile.SelectedNode;
            IniParser.FileIniDataParser parser = new IniParser.FileIniDataParser();
            IniParser.Model.IniData data = parser.ReadFile(profilePath, Encoding.UTF8);
            data.Sections.AddSection(newNode);
            parser.WriteFile(profilePath, data);
            tvProfile.Focus();
        }

        /// <summary>
        /// Makes the selected node the working profile, enables editing, and fills the form from
        /// its section. A section with no keys clears the form instead.
        /// </summary>
        private void tvProfile_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedNode = tvProfile.SelectedNode;
            EnableControls();
            IniParser.FileIniDataParser parser = new IniParser.FileIniDataParser();
            IniParser.Model.IniData data = parser.ReadFile(profilePath, Encoding.UTF8);
            if (data[selectedNode.Text].Count > 0)
            {
                txtMainNameRU.Text = data[selectedNode.Text]["mainNameRU"];
                txtMainNameUA.Text = data[selectedNode.Text]["mainNameUA"];
                txtMainNameMD.Text = data[selectedNode.Text]["mainNameMD"];

                txtNameRU.Text = data[selectedNode.Text]["nameRU"];
                txtNameUA.Text = data[selectedNode.Text]["nameUA"];
                txtNameMD.Text = data[selectedNode.Text]["nameMD"];

                txtPost.Text = data[selectedNode.Text]["postAddress"];
                txtPhone.Text = data[selectedNode.Text]["phoneNumber"];
                txtFax.Text = data[selectedNode.Text]["faxNumber"];
                txtTelex.Text = data[selectedNode.Text]["telexNumber"];
                txtAccount.Text = data[selectedNode.Text]["bankAccount"];
                txtEMail.Text = data[selectedNode.Text]["emailAddress"];

                txtBossPosition.Text = data[selectedNode.Text]["bossPosition"];
                txtBossName.Text = data[selectedNode.Text]["bossName"];

                // Decodes the stored Base64 logo into the picture box; an empty value clears the
                // picture.
                img64 = data[selectedNode.Text]["logo"];
                if (!string.IsNullOrEmpty(img64))
                {
                    Image img = Image.FromStream(new MemoryStream(Convert.FromBase64String(img64)));
                    pbLogo.Image = img;
                }
                else
                {
                    pbLogo.Image = null;
                }
            }
            else
            {
                btnClearAll_Click(null, null);
            }                       
        }

        /// <summary>
        /// Renames a profile by editing the file's text lines directly rather than through the
        /// parser. A null Label (edit cancelled or unchanged) and an empty Label are both ignored.
        /// </summary>
        private void tvProfile_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    e.Node.EndEdit(false);
                    e.Node.Name = e.Node.Text = e.Label;
                    selectedNode = e.Node;
                    string[] content = File.ReadAllLines(profilePath, Encoding.UTF8);
                    // A name that already has a section is refused: the node gets oldName back and
                    // the edit is cancelled.
                    if (!content.Contains("[" + selectedNode.Text + "]"))
                    {
                        // Only the first line exactly equal to "[" + oldName + "]" is rewritten;
                        // for example, [profile_…] becomes [Office]. If no line matches, the file
                        // is left as it was.
                        for (int x = 0; x < content.Length; x++)
                        {
                            if (content[x].Equals("[" + oldName + "]"))
                            {
                                content[x] = content[x].Replace(oldName, selectedNode.Text);
                                File.WriteAllLines(profilePath, content, Encoding.UTF8);
                                break;
                            }
                        }
                    }
                    else
                    {
                        e.Node.Text = oldName;
                        e.CancelEdit = true;
                    }
                    tvProfile.SelectedNode = e.Node;
                }
            }
        }

        /// <summary>
        /// Any character typed on a selected node starts a rename. The current name goes to
        /// oldName, the label editor opens, and the key is sent again so it becomes the editor's
        /// first input.
        /// </summary>
        private void tvProfile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tvProfile.SelectedNode != null)
            {
                oldName = tvProfile.SelectedNode.Text;
                tvProfile.SelectedNode.BeginEdit();
                SendKeys.Send(e.KeyChar.ToString());
            }
        }

        private void tvProfile_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click leaves selectedNode, the profile shown and saved, as it is until
            // Удалить is chosen. The delete handler then acts on the clicked node even when the
            // tree's own selection is a different one.
            TreeNode clicked = tvProfile.GetNodeAt(e.X, e.Y);
            if (clicked != null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    MenuItem menuDelete = new MenuItem("&Удалить");
                    // The lambda captures clicked, so the delete removes the node under the
                    // pointer at the moment of the right click.
                    menuDelete.Click += (s, a) => { selectedNode = clicked; menuDelete_Click(s, a); };
                    ContextMenu menu = new ContextMenu()
                    {
                        MenuItems =
                                    {
                                         menuDelete                                         
                                    }
                    };
                    menu.Show(tvProfile, new Point(e.X, e.Y));
                }
                else
                {
                    selectedNode = clicked;
                    oldName = tvProfile.SelectedNode.Text;
                }
            }
        }

        /// <summary>
        /// Removes the selected profile's section from the file and its node from the tree.
        /// </summary>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            FileIniDataParser parser = new FileIniDataParser();
            IniData data = parser.ReadFile(profilePath, Encoding.UTF8);
            data.Sections.RemoveSection(selectedNode.Text);
            parser.WriteFile(profilePath, data);
            selectedNode.Remove();
            // With no profiles left, the form is emptied and disabled. Otherwise, selecting the
            // first node raises AfterSelect to show it.
            if (tvProfile.Nodes.Count == 0)
            {
                btnClearAll_Click(null, null);
                DisableControls();
            }
            else
            {
                tvProfile.SelectedNode = tvProfile.Nodes[0];
                selectedNode = tvProfile.Nodes[0];
            }
        }
        #endregion


        #region "functions"

        /// <summary>
        /// Turns on every input plus the logo, clear and save buttons; btnReady and btnCancel are
        /// not touched.
        /// </summary>
        private void EnableControls()
        {
            txtMainNameRU.Enabled = true;
            txtMainNameUA.Enabled = true;
            txtMainNameMD.Enabled = true;

            txtNameRU.Enabled = true;
            txtNameMD.Enabled = true;
            txtNameUA.Enabled = true;

            txtPost.Enabled = true;
            txtPhone.Enabled = true;
            txtFax.Enabled = true;
            txtTelex.Enabled = true;
            txtAccount.Enabled = true;
            txtEMail.Enabled = true;

            txtBossName.Enabled = true;
            txtBossPosition.Enabled = true;

            btnLogoLoad.Enabled = true;
            btnClearAll.Enabled = true;
            btnOK.Enabled = true;
        }
        /// <summary>
        /// Exact inverse of EnableControls, used once the last profile is deleted.
        /// </summary>
        private void DisableControls()
        {
            txtMainNameRU.Enabled = false;
            txtMainNameUA.Enabled = false;
            txtMainNameMD.Enabled = false;

            txtNameRU.Enabled = false;
            txtNameMD.Enabled = false;
            txtNameUA.Enabled = false;

            txtPost.Enabled = false;
            txtPhone.Enabled = false;
            txtFax.Enabled = false;
            txtTelex.Enabled = false;
            txtAccount.Enabled = false;
            txtEMail.Enabled = false;

            txtBossName.Enabled = false;
            txtBossPosition.Enabled = false;

            btnLogoLoad.Enabled = false;
            btnClearAll.Enabled = false;
            btnOK.Enabled = false;
        }

        /// <summary>
        /// Turns the image in place according to a stored property, then draws it, fitted, onto a
        /// new transparent 100×100 bitmap.
        /// </summary>
        private Image ResizeOrigImg(Image image)
        {
            // Workaround to correct image rotation
            foreach (PropertyItem prop in image.PropertyItems)
            {
                // Only the first byte of the value is read. Values 6, 8 and 3 rotate the image by
                // 90, 270 and 180 degrees; other values leave it unchanged. The loop stops after
                // the first rotation.
                if (prop.Id == 0x0112 || prop.Id == 0x13a5 || prop.Id == 0x0112)
                {
                    int value = prop.Value[0];
                    if (value == 6)
                    {
                        image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    }
                    else if (value == 8)
                    {
                        image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                    }
                    else if (value == 3)
                    {
                        image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    }
                }
            }
            int origHeight, origWidth;
            double scaleW, scaleH, scaleLG, scaleSM;
            Image result;            
            scaleW = 100.0;
            scaleH = 100.0;
            // The longer side is scaled to 100 and the other side by the same factor, truncated.
            // Example: 400×200 gives a factor of 0.25, so 100×50; a square image takes the else
            // branch.
            if (image.Height > image.Width)
            {
                scaleSM = scaleH / image.Height;
                origHeight = (int)(image.Height * scaleSM);
                origWidth = (int)(image.Width * scaleSM);
            }
            else
            {
                scaleLG = scaleW / image.Width;
                origHeight = (int)(image.Height * scaleLG);
                origWidth = (int)(image.Width * scaleLG);

            }
            result = new Bitmap(100, 100);
            using (var g = Graphics.FromImage(result))
            {
                g.Clear(Color.Transparent);
                // Offsets centre the picture: for 100×50 it is drawn at (0, 25), leaving
                // transparent bands above and below.
                g.DrawImage(image, ((int)scaleW - origWidth) / 2, ((int)scaleH - origHeight) / 2, origWidth, origHeight);
                g.Flush();
                g.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Converts the image into the byte array that btnLogoLoad encodes as Base64 for img64.
        /// </summary>
        private byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
        #endregion
    }
}
