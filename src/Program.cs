using System;
using System.IO;
using System.Windows.Forms;

namespace SeldaFen
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            PrepareDataFiles();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }

        /// <summary>
        /// Папка данных программы с profiles.ini и recipients.ini. IniParser не читает
        /// отсутствующий файл, поэтому недостающий создаётся пустым.
        /// </summary>
        internal static void PrepareDataFiles()
        {
            string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ZENRIVIK_E-DOC");
            Directory.CreateDirectory(dataPath);
            foreach (string name in new string[] { "profiles.ini", "recipients.ini" })
            {
                string iniFile = Path.Combine(dataPath, name);
                if (!File.Exists(iniFile))
                {
                    File.WriteAllText(iniFile, null);
                }
            }
        }
    }
}
