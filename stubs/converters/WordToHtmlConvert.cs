// Replacement for the WordToHtmlConverter library: a Word 97 .doc is turned into .docx by
// LibreOffice (Debian's libreoffice-writer), run headless.
using System;
using System.Diagnostics;
using System.IO;

namespace WordToHtmlConverter
{
    public class WordToHtmlConvert
    {
        /// <summary>
        /// True when docxPath exists afterwards.
        /// </summary>
        public bool Convert(string docPath, string docxPath)
        {
            // a folder of its own for the output and for LibreOffice's profile
            string work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(work);
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("soffice",
                    "-env:UserInstallation=file://" + work + "/profile --headless --convert-to docx --outdir \"" + work + "\" \"" + docPath + "\"");
                start.UseShellExecute = false;
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                }
                string converted = Path.Combine(work, Path.GetFileNameWithoutExtension(docPath) + ".docx");
                if (File.Exists(converted))
                {
                    if (File.Exists(docxPath))
                        File.Delete(docxPath);
                    File.Move(converted, docxPath);
                }
            }
            finally
            {
                Directory.Delete(work, true);
            }
            return File.Exists(docxPath);
        }
    }
}
