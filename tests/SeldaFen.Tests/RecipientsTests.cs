/*
 * Drives the recipients dialog against recipients.ini in the program's data folder. xUnit builds a
 * new instance per test, and the constructor rewrites the file with sections a, b and c and opens
 * the form, so every test starts from the rows Альфа, Бета and Альфа-2. Tests read the grid
 * through Names and the file through ini-parser. Grid events are raised by calling their handlers
 * by name with Ui.Call. File dialogs from the import and export buttons are answered with
 * Ui.ChooseFileOrClose.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using Xunit;

namespace SeldaFen.Tests
{
    public class RecipientsTests
    {
        static string RecipientsIni
        {
            get { return Path.Combine(Ui.DataFolder, "recipients.ini"); }
        }

        static IniData Recipients()
        {
            // Read as UTF-8 so the Cyrillic values come back intact.
            return new FileIniDataParser().ReadFile(RecipientsIni, Encoding.UTF8);
        }

        static string Row(string org, string branch, string position, string name)
        {
            // Builds one section's four keys in the order Organization, Branch, Position, Name.
            // The first test compares a section's values in this same order.
            return "Organization=" + org + "\nBranch=" + branch + "\nPosition=" + position + "\nName=" + name + "\n";
        }

        static string[] Names(DataGridView grid)
        {
            // Cell index 4 holds the name. The grid's empty new-row placeholder at the bottom is
            // left out.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[4].Value).ToArray();
        }

        frmRecepients frm;
        DataGridView grid;

        public RecipientsTests()
        {
            Ui.Start();
            // Three sections, two of whose names both contain "Альфа", which the search test
            // relies on.
            File.WriteAllText(RecipientsIni, "[a]\n" + Row("Министерство", "Отдел", "Начальник", "Альфа") + "[b]\n" + Row("Агентство", "Сектор", "Инспектор", "Бета")
                + "[c]\n" + Row("Служба", "Бюро", "Референт", "Альфа-2"));
            frm = new frmRecepients();
            frm.Show();
            grid = Ui.Control<DataGridView>(frm, "dgv_recipients");
        }

        [Fact]
        public void EditingACellRewritesItsSectionAndDeletingARowRemovesIt()
        {
            // Setting the value does not write the file by itself. The end-edit handler is then
            // called for column 4, row 0, as the grid would call it after a user edit.
            grid.Rows[0].Cells[4].Value = "Гамма";
            Ui.Call(frm, "dgv_recipients_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
            Assert.Equal(new[] { "Министерство", "Отдел", "Начальник", "Гамма" }, Recipients()["a"].Select(k => k.Value));

            // Mono's grid removes a row on the Delete key without raising UserDeletingRow, so the
            // test raises it as .NET's grid does before removing the row
            Ui.Call(frm, "dgv_recipients_UserDeletingRow", grid, new DataGridViewRowCancelEventArgs(grid.Rows[1]));
            // The handler has already removed section b from the file; this removes the row from
            // the grid as Delete would.
            grid.Rows.RemoveAt(1);

            Assert.Equal(new[] { "Гамма", "Альфа-2" }, Names(grid));
            Assert.Equal(new[] { "a", "c" }, Recipients().Sections.Select(s => s.SectionName));
            // Sections keep their names rather than being renumbered by row: after row 1 goes,
            // "Альфа-2" is still under c.
            Assert.Equal("Альфа-2", Recipients()["c"]["Name"]);
        }

        [Fact]
        public void ImportReplacesTheListAndAnExportIsReadBack()
        {
            string folder = Documents.NewFolder();
            string import = Path.Combine(folder, "list.xml");
            // Import uses short element names o, b, p and n. Empty elements are allowed, and
            // escaped entities must come back decoded.
            File.WriteAllText(import, "<root><row><o>Фонд</o><b>Отдел</b><p>Юрист</p><n>Дельта</n></row><row><o>Бюро</o><b/><p/><n>А &lt;&amp;&gt; Б</n></row></root>");
            string export = Path.Combine(folder, "export.xml");

            Ui.Answering(() => Ui.Control<Button>(frm, "btnImport").PerformClick(), form => Ui.ChooseFileOrClose(form, import));
            // Import replaces the list: the three starting rows are gone and only the two imported
            // ones remain.
            Assert.Equal(new[] { "Дельта", "А <&> Б" }, Names(grid));
            Assert.Equal(2, Recipients().Sections.Count);

            Ui.Answering(() => Ui.Control<Button>(frm, "btnExport").PerformClick(), form => Ui.ChooseFileOrClose(form, export));
            // Export writes the full key names as elements and escapes <, & and > again.
            Assert.Contains("<Name>А &lt;&amp;&gt; Б</Name>", File.ReadAllText(export));
            // The ini is emptied so the rows shown next can only have come from reading the
            // exported file back.
            File.WriteAllText(RecipientsIni, "");
            Ui.Answering(() => Ui.Control<Button>(frm, "btnImport").PerformClick(), form => Ui.ChooseFileOrClose(form, export));
            Assert.Equal(new[] { "Дельта", "А <&> Б" }, Names(grid));
        }

        [Fact]
        public void ImportOfARowWithFewerThanFourFieldsShowsTheError()
        {
            string import = Path.Combine(Documents.NewFolder(), "short.xml");
            // A row with two of the four fields, which import must reject.
            File.WriteAllText(import, "<root><row><o>Фонд</o><b>Отдел</b></row></root>");

            var messages = Ui.Answering(() => Ui.Control<Button>(frm, "btnImport").PerformClick(), form => Ui.ChooseFileOrClose(form, import));

            Assert.StartsWith("Ошибка: ", Assert.Single(messages));
            // After the error the grid still shows the original three rows.
            Assert.Equal(new[] { "Альфа", "Бета", "Альфа-2" }, Names(grid));
        }

        [Fact]
        public void SearchGoesOnFromTheCurrentRowAndWrapsRound()
        {
            TextBox search = Ui.Control<TextBox>(frm, "txtSearch");
            // Lowercase input still finds "Альфа", so the match ignores case.
            search.Text = "альфа";
            // Search starts after the current row. From row 0 the next match is row 2 ("Альфа-2"),
            // not row 0 itself.
            grid.CurrentCell = grid.Rows[0].Cells[1];

            Ui.Control<Button>(frm, "btnSearch").PerformClick();
            Assert.Equal(2, grid.CurrentCell.RowIndex);

            // F3 repeats the search from row 2. No later row matches, so it wraps to row 0.
            Ui.Call(frm, "txtSearch_KeyDown", search, new KeyEventArgs(Keys.F3));
            Assert.Equal(0, grid.CurrentCell.RowIndex);

            // with no current cell the search starts from the top
            grid.CurrentCell = null;
            Ui.Control<Button>(frm, "btnSearch").PerformClick();
            Assert.Equal(0, grid.CurrentCell.RowIndex);
        }

        [Fact]
        public void TheFirstHeaderChecksThenClearsEveryRow()
        {
            // Column 0, row -1 is the header cell of the first column, clicked with the left
            // button.
            DataGridViewCellMouseEventArgs header = new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            Ui.Call(frm, "dgv_recipients_ColumnHeaderMouseClick", grid, header);
            Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.Equal(true, r.Cells[0].Value));
            // After checking every row, the header shows "✖".
            Assert.Equal("✖", grid.Columns[0].HeaderText);

            Ui.Call(frm, "dgv_recipients_ColumnHeaderMouseClick", grid, header);
            // A second click on the same header clears every box.
            Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.Equal(false, r.Cells[0].Value));
        }
    }
}
