/*
 * Covers start-up and a few shared pieces: Program.PrepareDataFiles through Ui.Start, the column
 * sort of frmMain's signature list, RecentFilesManager's list, and InputBox. The data-file test
 * calls Start twice, so the second run finds one file present and one missing. The recent-files
 * test writes its twelve files into a temporary folder of its own.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SeldaFen.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartMakesMissingDataFilesEmptyAndKeepsExistingOnes()
        {
            // The first Start makes sure the data files exist before one is overwritten and
            // another deleted.
            Ui.Start();
            File.WriteAllText(Path.Combine(Ui.DataFolder, "profiles.ini"), "[p]\nk=v\n");
            File.Delete(Path.Combine(Ui.DataFolder, "recipients.ini"));

            Ui.Start();

            Assert.Equal("[p]\nk=v\n", File.ReadAllText(Path.Combine(Ui.DataFolder, "profiles.ini")));
            // A missing file is recreated empty, while an existing one keeps its content.
            Assert.Equal("", File.ReadAllText(Path.Combine(Ui.DataFolder, "recipients.ini")));
        }

        [Fact]
        public void ColumnClickSortsSignaturesAscendingThenDescending()
        {
            using (frmMain frm = new frmMain())
            {
                frm.Show();
                ListView list = Ui.Control<ListView>(frm, "lvSignatures");
                // Only the day differs in column 1, so ascending order is c, b, a.
                list.Items.Add(new ListViewItem(new[] { "b", "02.01.2026", "" }));
                list.Items.Add(new ListViewItem(new[] { "c", "01.01.2026", "" }));
                list.Items.Add(new ListViewItem(new[] { "a", "03.01.2026", "" }));

                // OnColumnClick is protected, so it is called by name to raise ColumnClick as a
                // header click would. A repeated click on the same column reverses the order.
                Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "c", "b", "a" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                Ui.Call(list, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "a", "b", "c" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void RecentFilesMoveToFrontWithoutDuplicatesDropMissingAndKeepTen()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Twelve files, two more than the list's limit of ten.
            string[] files = Enumerable.Range(0, 12).Select(i => Path.Combine(folder, i + ".pdf")).ToArray();
            foreach (string file in files)
            {
                File.WriteAllText(file, "");
                RecentFilesManager.Add(file);
            }
            // Re-adding an entry moves it to the front rather than listing it twice.
            RecentFilesManager.Add(files[5]);
            // The newest entry's file is deleted, so reading the list must drop it.
            File.Delete(files[11]);

            StringCollection list = RecentFilesManager.GetList();

            // Adding files 0 to 11 leaves 11 down to 2, ten in all. Re-adding 5 gives 5, 11, 10,
            // 9, 8, 7, 6, 4, 3, 2. Dropping the missing 11 leaves nine, because 0 and 1 were
            // pushed out earlier and do not return.
            Assert.Equal(new[] { files[5], files[10], files[9], files[8], files[7], files[6], files[4], files[3], files[2] }, list.Cast<string>());
        }

        [Fact]
        public void InputBoxGivesOkWithTheTypedText()
        {
            InputBoxResult result = null;
            // InputBox.Show blocks until its modal form closes. The answer callback types into the
            // box and presses OK.
            Ui.Answering(() => result = InputBox.Show("Введите URL-адрес", "URL-адрес", "по умолчанию"), form =>
            {
                Ui.Control<TextBox>(form, "txtInput").Text = "http://example.org";
                Ui.Press(form, "OK");
            });

            Assert.Equal(DialogResult.OK, result.ReturnCode);
            Assert.Equal("http://example.org", result.Text);
        }
    }
}
