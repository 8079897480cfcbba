/*
 * Exercises the remarks and resolutions editors through their toolbar buttons. Each test checks
 * both the on-screen fields and the Remarks or Resolutions collection the form was given, which it
 * edits directly. Message boxes raised by Save, and by closing with unsaved changes, are answered
 * through Ui.Answering. Its recorded texts let a test assert which questions were asked and in
 * what order. The Theory test opens the editors from frmMain and checks that the main window is
 * enabled again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SeldaFen.Tests
{
    public class RemarksTests
    {
        static void Click(Form frm, string button)
        {
            Ui.ToolItem(frm, button).PerformClick();
        }

        static bool Enabled(Form frm, string button)
        {
            return Ui.ToolItem(frm, button).Enabled;
        }

        /// <summary>
        /// The account's full name, which the dialogs read over WMI where Mono has none.
        /// </summary>
        static void SetUserName(Form frm, string name)
        {
            // Set after Show, so the value is in place when the add button reads it. GetField
            // returns null if the form type lacks the field, and SetValue would then throw.
            frm.GetType().GetField("userName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, name);
        }

        [Fact]
        public void RemarksAreAddedDatedTodayEditedBrowsedAndRemoved()
        {
            Remarks remarks = new Remarks();
            using (frmAgreements frm = new frmAgreements(remarks))
            {
                frm.Show();
                // Adding fills the date box with today's date.
                Click(frm, "tsbAddMark");
                Assert.Equal(DateTime.Today, DateTime.Parse(Ui.Control<MaskedTextBox>(frm, "textBox_remark_date").Text));
                Ui.Control<TextBox>(frm, "textBox_comment").Text = "первое";
                Click(frm, "tsbSave");
                Click(frm, "tsbAddMark");
                Ui.Control<TextBox>(frm, "textBox_comment").Text = "второе";
                Click(frm, "tsbSave");

                // Moving back reaches the first entry, where the previous button is disabled.
                Click(frm, "tsbPrev");
                Assert.Equal("первое", Ui.Control<TextBox>(frm, "textBox_comment").Text);
                Assert.False(Enabled(frm, "tsbPrev"));
                // Removing the first entry shifts the second to index 0 and shows it. It is now
                // the last entry, so the next button is disabled.
                Click(frm, "tsbRemoveMark");

                Assert.Equal("второе", remarks.GetRemark(0).Comment);
                Assert.Equal("второе", Ui.Control<TextBox>(frm, "textBox_comment").Text);
                Assert.False(Enabled(frm, "tsbNext"));
                Click(frm, "tsbRemoveMark");
                Assert.Empty(remarks.GetList());
                // With no entries left there is nothing to save, so the save button is disabled.
                Assert.False(Enabled(frm, "tsbSave"));
            }
        }

        [Fact]
        public void SavingADateThatDoesNotParseSaysSoAndSavesNothing()
        {
            Remarks remarks = new Remarks();
            using (frmAgreements frm = new frmAgreements(remarks))
            {
                frm.Show();
                Click(frm, "tsbAddMark");
                // Adding puts the entry in the collection at once, holding today's date, before
                // any save.
                string today = remarks.GetRemark(0).RemarkDate;
                // Eight digits fill the date mask but do not form a valid date.
                Ui.Control<MaskedTextBox>(frm, "textBox_remark_date").Text = "99999999";

                var messages = Ui.Answering(() => Click(frm, "tsbSave"), form => form.Close());

                Assert.Equal("Неверная дата", Assert.Single(messages));
                // A failed save leaves the stored date as it was.
                Assert.Equal(today, remarks.GetRemark(0).RemarkDate);

                // Yes on closing saves the same way, and the dialog stays open on the date
                messages = Ui.Answering(() => frm.Close(), form => Ui.Press(form, form.Controls.OfType<Button>().Count() > 1 ? "Yes" : "OK"));
                Assert.Equal(new[] { "Сохранить изменения?", "Неверная дата" }, messages);
                Assert.True(frm.Visible);
                Assert.Equal(today, remarks.GetRemark(0).RemarkDate);
            }
        }

        [Fact]
        public void AnAccountNameOfFewerThanThreeWordsSignsNewEntriesAndLocksOnlyOthers()
        {
            Remarks remarks = new Remarks();
            // An entry by a different author, first in the list.
            remarks.AddRemark(new Remark(0, "чужое", "А.Б.Сидоров", "", ""));
            using (frmAgreements frm = new frmAgreements(remarks))
            {
                frm.Show();
                // Two words with a double space between them give "И.Петров": the first word cut
                // to its initial and a dot, the last kept whole.
                SetUserName(frm, "Иван  Петров");
                Click(frm, "tsbAddMark");
                Assert.Equal("И.Петров", Ui.Control<TextBox>(frm, "textBox_fio").Text);
                Assert.True(Enabled(frm, "tsbSave"));
                Click(frm, "tsbPrev");
                // The other author's entry is locked, while the user's own new entry stayed
                // editable.
                Assert.False(Enabled(frm, "tsbSave"));
            }

            Resolutions resolutions = new Resolutions();
            resolutions.AddResolution(new Resolution(0, "", "", "", "А.Б.Сидоров", "", ""));
            using (frmResolutions frm = new frmResolutions(resolutions))
            {
                frm.Show();
                // A single word is kept whole as the boss name.
                SetUserName(frm, "Петров");
                // Adding a resolution raises no message box.
                Assert.Empty(Ui.Answering(() => Click(frm, "tsbAdd"), form => form.Close()));
                Assert.Equal("Петров", Ui.Control<TextBox>(frm, "textBox_boss_name").Text);
                Assert.True(Enabled(frm, "tsbSave"));
                Click(frm, "tsbPrev");
                Assert.False(Enabled(frm, "tsbSave"));
            }
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndEachAnswerIsKept()
        {
            Remarks remarks = new Remarks();
            frmAgreements frm = new frmAgreements(remarks);
            frm.Show();
            Click(frm, "tsbAddMark");
            Ui.Control<TextBox>(frm, "textBox_comment").Text = "не сохранено";

            // Cancel on the question keeps the form open.
            var asked = Ui.Answering(() => frm.Close(), form => Ui.Press(form, "Cancel"));
            Assert.Equal("Сохранить изменения?", Assert.Single(asked));
            Assert.True(frm.Visible);

            // Yes saves the typed comment and closes with DialogResult.OK.
            Ui.Answering(() => frm.Close(), form => Ui.Press(form, "Yes"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("не сохранено", remarks.GetRemark(0).Comment);

            frm = new frmAgreements(remarks);
            frm.Show();
            Click(frm, "tsbRemoveMark");
            // No closes without saving and gives DialogResult.Cancel.
            Ui.Answering(() => frm.Close(), form => Ui.Press(form, "No"));
            Assert.Equal(DialogResult.Cancel, frm.DialogResult);
        }

        [Theory]
        [InlineData("tsbRemarks", "tsbAddMark")]
        [InlineData("tsbResolutions", "tsbAdd")]
        public void OtmenaAsksOnceCancelKeepsTheDialogOpenAndNoClosesIt(string open, string add)
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // The first question gets Cancel and the second gets No. What is left in the queue
                // shows how many were asked.
                Queue<string> answers = new Queue<string>(new[] { "Cancel", "No" });
                int unanswered = 0;
                bool stayed = false;
                var asked = Ui.Answering(() => Ui.ToolItem(main, open).PerformClick(), form =>
                {
                    // Forms from the program's own assembly are the opened editor. Every other
                    // modal form is a question and takes the next queued answer.
                    if (form.GetType().Assembly == typeof(frmMain).Assembly)
                    {
                        // Adding creates an unsaved change, so "Отмена" has something to ask
                        // about.
                        Click(form, add);
                        // Pressed after the timer's tick, which answers the question it asks.
                        form.BeginInvoke((Action)(() =>
                        {
                            // The first press is answered Cancel, which leaves one answer queued
                            // and the editor open. The second press is answered No, which closes
                            // it.
                            Ui.Press(form, "Отмена");
                            unanswered = answers.Count;
                            stayed = form.Visible && !form.IsDisposed;
                            Ui.Press(form, "Отмена");
                        }));
                    }
                    else
                        Ui.Press(form, answers.Dequeue());
                });

                // Exactly two questions, one per press.
                Assert.Equal(2, asked.Count);
                Assert.Equal(1, unanswered);
                Assert.True(stayed);
                // The main window is enabled again once the modal editor is gone.
                Assert.True(main.Enabled);
            }
        }

        [Fact]
        public void ResolutionsAreAddedWithBothDatesCheckedAndSaved()
        {
            Resolutions resolutions = new Resolutions();
            frmResolutions frm = new frmResolutions(resolutions);
            frm.Show();
            Click(frm, "tsbAdd");
            // Add fills the boss date with today.
            Assert.Equal(DateTime.Today, DateTime.Parse(Ui.Control<MaskedTextBox>(frm, "textBox_boss_date").Text));
            Ui.Control<TextBox>(frm, "textBox_executor_name").Text = "Петров П.П.";
            Ui.Control<TextBox>(frm, "textBox_resolution_content").Text = "Подготовить ответ";
            // Eight digits fill the mask but do not form a valid date.
            Ui.Control<MaskedTextBox>(frm, "textBox_execution_date").Text = "99999999";

            var messages = Ui.Answering(() => Click(frm, "tsbSave"), form => form.Close());
            Assert.Equal("Неверная дата", Assert.Single(messages));
            // Both dates are checked. The bad execution date alone blocks the save and leaves the
            // empty ExecutionDate that Add gave the entry.
            Assert.Equal("", resolutions.GetResolution(0).ExecutionDate);

            MaskedTextBox execution = Ui.Control<MaskedTextBox>(frm, "textBox_execution_date");
            // Copying the already valid boss date makes both dates valid.
            execution.Text = Ui.Control<MaskedTextBox>(frm, "textBox_boss_date").Text;
            Assert.Empty(Ui.Answering(() => Click(frm, "tsbSave"), form => form.Close()));
            Resolution saved = resolutions.GetResolution(0);
            Assert.Equal("Подготовить ответ", saved.Content);
            Assert.Equal(execution.Text, saved.ExecutionDate);

            Click(frm, "tsbAdd");
            // Adding a second entry and moving back shows that the first was kept as saved.
            Click(frm, "tsbPrev");
            Assert.Equal("Петров П.П.", Ui.Control<TextBox>(frm, "textBox_executor_name").Text);
            // The second, unsaved entry makes closing ask. Cancel keeps the form open, so it is
            // disposed by hand below.
            var asked = Ui.Answering(() => frm.Close(), form => Ui.Press(form, "Cancel"));
            Assert.Equal("Сохранить изменения?", Assert.Single(asked));
            Assert.True(frm.Visible);
            frm.Dispose();
        }
    }
}
