/*
 * Tests frmParameters, which edits named document profiles saved as sections of profiles.ini in
 * Ui.DataFolder. xUnit makes a new instance for each test, so the constructor starts Ui and
 * empties profiles.ini before every test, and each test begins with no profiles. Tests add
 * profiles with the form's button, call its tree handlers directly, answer dialogs with
 * Ui.Answering and read the INI back with IniParser to check what was saved. RightClick needs a
 * second thread because Mono's context menu blocks in its own loop.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using Xunit;

namespace SeldaFen.Tests
{
    public class ParametersTests
    {
        static string ProfilesIni
        {
            get { return Path.Combine(Ui.DataFolder, "profiles.ini"); }
        }

        static IniData Profiles()
        {
            // The file is read as UTF-8, as its names and values are Cyrillic.
            return new FileIniDataParser().ReadFile(ProfilesIni, Encoding.UTF8);
        }

        static frmParameters Open(DocProfile profile = null)
        {
            // Null opens the form plainly; a profile handed in starts a new profile filled from
            // it, as the last test shows.
            frmParameters frm = new frmParameters(profile);
            frm.Show();
            return frm;
        }

        static TreeNode AddProfile(frmParameters frm)
        {
            Ui.Control<Button>(frm, "btnProfileAdd").PerformClick();
            // The added profile's node becomes the selected one, and that node is returned.
            return Ui.Control<TreeView>(frm, "tvProfile").SelectedNode;
        }

        static void Click(frmParameters frm, TreeNode node)
        {
            TreeView tree = Ui.Control<TreeView>(frm, "tvProfile");
            tree.SelectedNode = node;
            // The node is selected first, then the handler gets a left click one pixel inside the
            // node's bounds.
            Ui.Call(frm, "tvProfile_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X + 1, node.Bounds.Y + 1));
        }

        /// <summary>
        /// Right-clicks the node, then chooses the menu's item or, with none, leaves the menu
        /// unused, as a click elsewhere does. Mono runs the menu's own loop until then, which only
        /// calls posted from another thread reach.
        /// </summary>
        static void RightClick(frmParameters frm, TreeNode node, bool choose)
        {
            TreeView tree = Ui.Control<TreeView>(frm, "tvProfile");
            // ActiveTracker is a non-public Control property, read by reflection; it is non-null
            // while a menu of the form is open.
            PropertyInfo active = typeof(Control).GetProperty("ActiveTracker", BindingFlags.NonPublic | BindingFlags.Instance);
            // Once the menu is handled, done stops both the polling thread and any calls it has
            // already posted.
            bool done = false;
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    if (done)
                        break;
                    // Every 100 ms a call is posted to the form's thread, which the menu loop runs
                    // while the handler below is blocked.
                    frm.BeginInvoke((System.Action)(() =>
                    {
                        object tracker = active.GetValue(frm);
                        if (done || tracker == null)
                            return;
                        done = true;
                        // TopMenu is read before Deactivate, which ends the menu loop and lets the
                        // handler call below return; with choose the first item is then clicked.
                        Menu menu = (Menu)tracker.GetType().GetField("TopMenu", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tracker);
                        tracker.GetType().GetMethod("Deactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tracker, null);
                        if (choose)
                            menu.MenuItems[0].PerformClick();
                    }));
                }
            }) { IsBackground = true }.Start();
            // This call does not return until the helper thread has closed the menu.
            Ui.Call(frm, "tvProfile_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, node.Bounds.X + 1, node.Bounds.Y + 1));
        }

        public ParametersTests()
        {
            Ui.Start();
            File.WriteAllText(ProfilesIni, "");
        }

        [Fact]
        public void AProfileIsAddedFilledWithALogoAndSavedWithItsFifteenKeys()
        {
            string png = Path.Combine(Documents.NewFolder(), "logo.png");
            // A 200 by 100 image; once loaded, the form must show it as 100 by 100.
            new Bitmap(200, 100).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            using (frmParameters frm = Open())
            {
                TreeNode node = AddProfile(frm);
                Ui.Control<TextBox>(frm, "txtMainNameRU").Text = "Министерство";
                Ui.Control<TextBox>(frm, "txtBossName").Text = "А.Б. Иванов";
                Ui.Answering(() => Ui.Control<Button>(frm, "btnLogoLoad").PerformClick(), form => Ui.ChooseFile(form, png));
                Assert.Equal(new Size(100, 100), Ui.Control<PictureBox>(frm, "pbLogo").Image.Size);
                var messages = Ui.Answering(() => Ui.Control<Button>(frm, "btnOK").PerformClick(), form => form.Close());

                // OK saves the selected profile and reports it in one message box.
                Assert.Equal("Профиль сохранен.", Assert.Single(messages));
                KeyDataCollection keys = Profiles()[node.Text];
                // A saved profile section holds exactly fifteen keys.
                Assert.Equal(15, keys.Count);
                Assert.Equal("Министерство", keys["mainNameRU"]);
                Assert.Equal("А.Б. Иванов", keys["bossName"]);
                Assert.NotEmpty(keys["logo"]);

                AddProfile(frm);
                // A new profile starts with no logo.
                Assert.Null(Ui.Control<PictureBox>(frm, "pbLogo").Image);
                Ui.Control<TreeView>(frm, "tvProfile").SelectedNode = node;
                Assert.Equal("Министерство", Ui.Control<TextBox>(frm, "txtMainNameRU").Text);
                // Selecting the first profile again loads its saved fields and logo back into the
                // form.
                Assert.Equal(new Size(100, 100), Ui.Control<PictureBox>(frm, "pbLogo").Image.Size);
            }
        }

        [Fact]
        public void RenamingChangesOnlyTheHeaderAndRefusesATakenName()
        {
            using (frmParameters frm = Open())
            {
                TreeView tree = Ui.Control<TreeView>(frm, "tvProfile");
                TreeNode first = AddProfile(frm);
                Ui.Control<TextBox>(frm, "txtPost").Text = "ул. Главная, 1";
                Ui.Answering(() => Ui.Control<Button>(frm, "btnOK").PerformClick(), form => form.Close());
                TreeNode second = AddProfile(frm);

                Click(frm, first);
                // Renaming moves the saved data to the new section name, leaving the fields
                // unchanged.
                Ui.Call(frm, "tvProfile_AfterLabelEdit", tree, new NodeLabelEditEventArgs(first, "Бланк"));
                Assert.Equal("ул. Главная, 1", Profiles()["Бланк"]["postAddress"]);

                string secondName = second.Text;
                Click(frm, second);
                // BeginEdit puts the node into label editing, as a user's rename would.
                second.BeginEdit();
                NodeLabelEditEventArgs taken = new NodeLabelEditEventArgs(second, "Бланк");
                Ui.Call(frm, "tvProfile_AfterLabelEdit", tree, taken);
                Assert.True(taken.CancelEdit);
                Assert.Equal(secondName, second.Text);
                // A name already in use cancels the edit; the node keeps its old text and both
                // sections stay, in their order.
                Assert.Equal(new[] { "Бланк", secondName }, Profiles().Sections.Select(s => s.SectionName));
            }
        }

        [Fact]
        public void DeletingAProfileRemovesItsSection()
        {
            using (frmParameters frm = Open())
            {
                TreeView tree = Ui.Control<TreeView>(frm, "tvProfile");
                TreeNode first = AddProfile(frm);
                TreeNode second = AddProfile(frm);

                // a right click whose menu is left unused does not change the profile saved
                Ui.Control<TextBox>(frm, "txtPhone").Text = "111";
                RightClick(frm, first, false);
                Ui.Answering(() => Ui.Control<Button>(frm, "btnOK").PerformClick(), form => form.Close());
                // The unused menu left the second profile selected, so OK saved the phone number
                // there.
                Assert.Equal("111", Profiles()[second.Text]["phoneNumber"]);
                // The first profile's section still exists, with no keys.
                Assert.Equal(0, Profiles()[first.Text].Count);

                RightClick(frm, first, true);

                Assert.Equal(new[] { second.Text }, Profiles().Sections.Select(s => s.SectionName));
                // Choosing the menu's first item deletes the first profile and selects the one
                // that remains.
                Assert.Same(second, tree.SelectedNode);
            }
        }

        [Fact]
        public void TheAppliedProfileIsSelectedOnTheNextOpening()
        {
            string name;
            using (frmParameters frm = Open())
            {
                name = AddProfile(frm).Text;
                Ui.Control<TextBox>(frm, "txtEMail").Text = "office@example.org";
                Ui.Answering(() => Ui.Control<Button>(frm, "btnOK").PerformClick(), form => form.Close());
                AddProfile(frm);
            }

            using (frmMain main = new frmMain())
            {
                Ui.Answering(() => Ui.ToolItem(main, "tsbParameters").PerformClick(), form =>
                {
                    TreeView tree = Ui.Control<TreeView>(form, "tvProfile");
                    tree.SelectedNode = tree.Nodes[0];
                    // The main window's button opens the parameters form, where the first profile
                    // is chosen and applied with btnReady.
                    Ui.Control<Button>(form, "btnReady").PerformClick();
                });
            }

            // The applied profile's name is saved under the selected key of the CurrentProfile
            // section.
            Assert.Equal(name, Profiles()["CurrentProfile"]["selected"]);
            using (frmParameters frm = Open())
            {
                TreeView tree = Ui.Control<TreeView>(frm, "tvProfile");
                Button add = Ui.Control<Button>(frm, "btnProfileAdd");
                // The label and the button share the top row, the tree lies below both.
                Assert.True(tree.Top >= add.Bottom && tree.Right >= add.Right && Ui.Control<Label>(frm, "lblProfile").Right <= add.Left);
                Assert.Equal(name, tree.SelectedNode.Text);
                // On the next opening, the applied profile is selected and its saved fields are
                // shown.
                Assert.Equal("office@example.org", Ui.Control<TextBox>(frm, "txtEMail").Text);
            }
        }

        [Fact]
        public void AProfileHandedInStartsANewProfileFilledFromIt()
        {
            using (frmParameters frm = Open(new DocProfile { mainNameRU = "Агентство", bossPosition = "Директор" }))
            {
                TreeNode node = Ui.Control<TreeView>(frm, "tvProfile").SelectedNode;

                // The new profile gets a name beginning with profile_ and is not saved yet: its
                // section has no keys.
                Assert.StartsWith("profile_", node.Text);
                Assert.Equal("Агентство", Ui.Control<TextBox>(frm, "txtMainNameRU").Text);
                Assert.Equal("Директор", Ui.Control<TextBox>(frm, "txtBossPosition").Text);
                Assert.Equal(0, Profiles()[node.Text].Count);
            }
        }
    }
}
