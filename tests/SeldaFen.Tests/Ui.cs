using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeldaFen.Tests
{
    /// <summary>
    /// Helpers for driving the program's forms: its data folder lives in a temporary home, and a
    /// modal dialog is answered from a timer on the UI thread.
    /// </summary>
    static class Ui
    {
        static Ui()
        {
            string home = Path.Combine(Path.GetTempPath(), "seldafen-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
        }

        /// <summary>
        /// The program's data files, as its start makes them.
        /// </summary>
        public static void Start()
        {
            Program.PrepareDataFiles();
        }

        public static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZENRIVIK_E-DOC"); }
        }

        public static T Control<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The item of the form's toolbar (toolStrip1) with that name.
        /// </summary>
        public static ToolStripItem ToolItem(Form form, string name)
        {
            return Control<ToolStrip>(form, "toolStrip1").Items.Cast<ToolStripItem>().Single(i => i.Name == name);
        }

        /// <summary>
        /// Runs a program of this machine and gives what it printed.
        /// </summary>
        public static string Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            Type type = owner.GetType();
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action while a timer on the UI thread hands each modal form that opens to answer,
        /// which closes it; gives the texts of the message boxes met.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && form.Visible && answered.Add(form))
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                            messages.Add((string)text.GetValue(form));
                        answer(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// Presses the button of a message box or dialog whose text starts with the given one.
        /// </summary>
        public static void Press(Form form, string button)
        {
            form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "").StartsWith(button)).PerformClick();
        }

        /// <summary>
        /// Answers a file dialog with the path, typed as its file name.
        /// </summary>
        public static void ChooseFile(Form form, string path)
        {
            form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        /// <summary>
        /// Answers a file dialog with the path and closes a message box.
        /// </summary>
        public static void ChooseFileOrClose(Form form, string path)
        {
            if (form.Controls.OfType<ComboBox>().Any())
                ChooseFile(form, path);
            else
                form.Close();
        }
    }
}
