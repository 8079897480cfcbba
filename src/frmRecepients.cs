using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using IniParser;

namespace SeldaFen
{
    public partial class frmRecepients : Form
    {
        /* Класс отвечает за обработку списка получателей документа
         * Получатели док-та хранятся в ини файле
         * 
         * Путь к ini файлу:
         * %LOCALAPPDATA%\RRIC_E-DOC\recipients.ini (%LOCALAPPDATA% = C:\Users\{username}\AppData\Local)
         */

        string profilePath;
        bool isAllChecked = false;

        string EXE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

        int _lastFoundRow = -1;

        // Размеры основной формы на момент инициализации (для расчёта дельты при ресайзе)
        int initialFormWidth, initialFormHeight;
        // Позиции элементов управления на момент инициализации
        int initialLabelSearchLeft, initialTxtSearchLeft, initialBtnSearchLeft;
        int initialGridWidth, initialGridHeight;
        int initialImportLeft, initialImportTop, initialExportLeft, initialExportTop, initialCancelTop, initialOkLeft, initialOkTop;

        // Добавляем функции работы с ini файлами
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(
        string Section, string Key,
        string Value, string FilePath);


        public frmRecepients()
        {
            InitializeComponent();

            initialFormWidth = this.Width;
            initialFormHeight = this.Height;

            initialLabelSearchLeft = label_search.Left;
            initialTxtSearchLeft = txtSearch.Left;
            initialBtnSearchLeft = btnSearch.Left;

            initialGridWidth = dgv_recipients.Width;
            initialGridHeight = dgv_recipients.Height;

            initialImportLeft = btnImport.Left;
            initialImportTop = btnImport.Top;
            initialExportLeft = btnExport.Left;
            initialExportTop = btnExport.Top;
            initialCancelTop = button_cancel.Top;
            initialOkLeft = button_ok.Left;
            initialOkTop = button_ok.Top;
        }

        private void frmRecepients_Load(object sender, EventArgs e)
        {
            // Ширина колонки выбора 30px
            dgv_recipients.Columns[0].Width = 30;
            // Установим HeaderText для первой колонки как isAllChecked ? "✖" : "✔";
            dgv_recipients.Columns[0].HeaderText = (isAllChecked ? "✖" : "✔");
            dgv_recipients.Columns[0].ToolTipText = isAllChecked ? "Снять выделение" : "Выбрать все";

            // Вычитаем ~20px на ширину вертикальной полосы прокрутки, чтобы горизонтальная не появлялась
            dgv_recipients.Columns[1].Width = (dgv_recipients.Width - 20) * 30 / 100;
            dgv_recipients.Columns[2].Width = (dgv_recipients.Width - 20) * 20 / 100;
            dgv_recipients.Columns[3].Width = (dgv_recipients.Width - 20) * 20 / 100;
            dgv_recipients.Columns[4].Width = (dgv_recipients.Width - 20) * 20 / 100;

            // При открытии формы сбрасываем кнопку поиска
            btnSearch.Enabled = false;

            // This path decides which file the list is loaded from and saved to. Every read and
            // write in this form uses profilePath.
            profilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "//ZENRIVIK_E-DOC//recipients.ini";

            FillRecipientsList();
        }

        private void FillRecipientsList()
        {
            // Заполняем список получателей из INI-файла, игнорируем секции без ключей и с пустыми значениями
            dgv_recipients.Rows.Clear();

            FileIniDataParser parser = new FileIniDataParser();
            IniParser.Model.IniData data = parser.ReadFile(profilePath, Encoding.UTF8);

            int r = 0;
            foreach (IniParser.Model.SectionData section in data.Sections)
            {
                // Проверка на пустую секцию
                if (section.Keys.Count > 0)
                {    
                    // Проверка, что содержимое не все пустое
                    if (string.IsNullOrEmpty(section.Keys["Organization"].ToString()) && string.IsNullOrEmpty(section.Keys["Branch"].ToString()) && string.IsNullOrEmpty(section.Keys["Position"].ToString()) && string.IsNullOrEmpty(section.Keys["Name"].ToString()))
                    {
                        continue;
                    }

                    // Rows are added only for sections that pass the checks above, so r counts the
                    // grid rows and not the sections. It must advance only here, or Rows[r] would
                    // point past the row just added.
                    dgv_recipients.Rows.Add();

                    // The row Tag holds the ini section name, so later edits and deletes of this
                    // row address the same section. Rows without a Tag get a new GUID section on
                    // their first edit.
                    dgv_recipients.Rows[r].Tag = section.SectionName; // <---- Присваиваем строкам айдишники секций
                    dgv_recipients.Rows[r].Cells[0].Value = false;

                    // Читаем организацию
                    dgv_recipients.Rows[r].Cells[1].Value = section.Keys["Organization"];

                    // Читаем подразделение
                    dgv_recipients.Rows[r].Cells[2].Value = section.Keys["Branch"];

                    // Читаем должность
                    dgv_recipients.Rows[r].Cells[3].Value = section.Keys["Position"];

                    // Читаем ФИО
                    dgv_recipients.Rows[r].Cells[4].Value = section.Keys["Name"];

                    r++;
                }
            }


        }

        private void dgv_recipients_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Запись данных в файл после редактирования строки
            string Section = "";
            if (dgv_recipients.Rows[e.RowIndex].Tag != null)
            {
                Section = dgv_recipients.Rows[e.RowIndex].Tag.ToString();
            }
            else
            {
                // A row typed into the new-row line has no section yet. A GUID name keeps it from
                // clashing with existing sections, and storing it in the Tag makes later edits of
                // the row update this section instead of creating another.
                Section = Guid.NewGuid().ToString();
                dgv_recipients.Rows[e.RowIndex].Tag = Section;
            }
            
            FileIniDataParser parser = new FileIniDataParser();
            // The file is read again on every edit, so the write below keeps all other sections as
            // they are on disk and replaces only this row's keys.
            IniParser.Model.IniData data = parser.ReadFile(profilePath, Encoding.UTF8);

            // Полная перезапись всех ключей секции, чтобы предотвратить дублирование или неправильное смещение ключей в индексе ini файла
            data[Section].RemoveAllKeys();
            data[Section].AddKey("Organization", dgv_recipients.Rows[e.RowIndex].Cells[1].Value == null ? "" : dgv_recipients.Rows[e.RowIndex].Cells[1].Value.ToString());
            data[Section].AddKey("Branch", dgv_recipients.Rows[e.RowIndex].Cells[2].Value == null ? "" : dgv_recipients.Rows[e.RowIndex].Cells[2].Value.ToString());
            data[Section].AddKey("Position", dgv_recipients.Rows[e.RowIndex].Cells[3].Value == null ? "" : dgv_recipients.Rows[e.RowIndex].Cells[3].Value.ToString());
            data[Section].AddKey("Name", dgv_recipients.Rows[e.RowIndex].Cells[4].Value == null ? "" : dgv_recipients.Rows[e.RowIndex].Cells[4].Value.ToString());

            parser.WriteFile(profilePath, data);
        }

        private void dgv_recipients_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Удаление строки из файла
            if (e.Row.Tag != null)
            {
                string Section = e.Row.Tag.ToString();
                this.DeleteSection(Section);
            }
        }

        public void DeleteSection(string Section = null)
        {
            // Passing a null key to WritePrivateProfileString removes the whole section named by
            // Section, with all its keys, from the ini file. The parser writes a byte order mark,
            // which the profile API would read as part of the first header, so it goes first.
            File.WriteAllText(profilePath, File.ReadAllText(profilePath, Encoding.UTF8), new UTF8Encoding(false));
            WritePrivateProfileString(Section, null, null, profilePath);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Импорт списка получателей из файла
            // Записи из файла заменяют текущий список
            string xml_string = "";

            if (openImportFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    xml_string = System.IO.File.ReadAllText(openImportFile.FileName, encoding: Encoding.UTF8);

                    XmlDocument xmldoc = new XmlDocument();
                    // With XmlResolver set to null, the document is loaded without resolving
                    // external entities or DTDs that the imported file refers to.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(xml_string);

                    // A root with no children leaves the current list and file untouched.
                    if (xmldoc.DocumentElement.ChildNodes.Count > 0)
                    {
                        // Убедимся, что файл существует
                        if (!System.IO.File.Exists(profilePath))
                        {
                            System.IO.File.WriteAllText(profilePath, null);
                        }

                        FileIniDataParser parser = new FileIniDataParser();
                        // A fresh IniData is built, so the import replaces every existing
                        // recipient instead of merging with them. Each imported row gets a new
                        // GUID section.
                        IniParser.Model.IniData data = new IniParser.Model.IniData();

                        for (int i = 0; i < xmldoc.DocumentElement.ChildNodes.Count; i++)
                        {
                            // Добавляем в конец inidata секцию для получателя
                            string Section = Guid.NewGuid().ToString();
                            // Each child of the root is read by position: children 0 to 3 are
                            // taken as Organization, Branch, Position and Name, whatever their
                            // element names. A row with fewer than four children throws, and the
                            // catch below reports it.
                            data[Section].AddKey("Organization", xmldoc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText);
                            data[Section].AddKey("Branch", xmldoc.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText);
                            data[Section].AddKey("Position", xmldoc.DocumentElement.ChildNodes[i].ChildNodes[2].InnerText);
                            data[Section].AddKey("Name", xmldoc.DocumentElement.ChildNodes[i].ChildNodes[3].InnerText);

                            // Записываем полученные параметры в файл inidata
                            parser.WriteFile(profilePath, data);
                        }

                        FillRecipientsList();
                    }
                }
                catch(Exception ex)
                {
                    // Выводим ошибки
                    MessageBox.Show(this, "Ошибка: " + ex.Message, "Ошибка импорта", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Экспорт списка получателей в XML-файл
            try
            {
                string xml_string = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><root>";

                foreach (DataGridViewRow row in dgv_recipients.Rows)
                {
                    // Rows whose four data cells are all null are skipped. This covers the new-row
                    // line, whose cells hold no values.
                    if (row.Cells[1].Value != null || row.Cells[2].Value != null || row.Cells[3].Value != null || 
                        row.Cells[4].Value != null)
                    {
                        xml_string += "<row><Organization>";
                        // Values are escaped so that characters such as < and & in names do not
                        // break the XML that import reads back.
                        xml_string += System.Security.SecurityElement.Escape(row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString());
                        xml_string += "</Organization>";

                        xml_string += "<Branch>";
                        xml_string += System.Security.SecurityElement.Escape(row.Cells[2].Value == null ? "" : row.Cells[2].Value.ToString());
                        xml_string += "</Branch>";

                        xml_string += "<Position>";
                        xml_string += System.Security.SecurityElement.Escape(row.Cells[3].Value == null ? "" : row.Cells[3].Value.ToString());
                        xml_string += "</Position>";

                        xml_string += "<Name>";
                        xml_string += System.Security.SecurityElement.Escape(row.Cells[4].Value == null ? "" : row.Cells[4].Value.ToString());
                        xml_string += "</Name></row>";

                    }
                }

                xml_string += "</root>";

                if (saveExportFile.ShowDialog() == DialogResult.OK)
                {
                    // The XML is built before the dialog is shown. Cancelling the dialog writes
                    // nothing.
                    File.WriteAllText(saveExportFile.FileName, xml_string);
                }
            }
            catch (Exception ex)
            {
                // Выводим ошибки
                MessageBox.Show(this, "Ошибка: " + ex.Message, "Ошибка экспорта", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void dgv_recipients_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // After the last real row is deleted, only the new-row line is left, so Count is 1.
            // The file is then emptied so it holds no leftover sections. Mono also raises this
            // event while it creates the grid, before Load has set the path: nothing to empty yet.
            if (dgv_recipients.Rows.Count <= 1 && profilePath != null)
            {
                System.IO.File.WriteAllText(profilePath, null);
            }
        }

        private void FindNextRow()
        {
            // Ищем следующую совпадающую строку с Последовательным перебором таблицы
            
            string search = txtSearch.Text.Trim();
            if (string.IsNullOrEmpty(search)) return;

            int total = dgv_recipients.Rows.Count;
            // The search starts just after the last match. A value of -1 means it starts from the
            // top.
            int startIdx = _lastFoundRow + 1;

            // от текущей строки до конца
            for (int i = startIdx; i < total; i++)
            {
                if (IsRowMatch(i, search))
                {
                    _lastFoundRow = i;
                    FocusRow(i);
                    return;
                }
            }

            // от начала до текущей строки — "обходим круг"
            for (int i = 0; i < startIdx && i < total; i++)
            {
                if (IsRowMatch(i, search))
                {
                    _lastFoundRow = i;
                    FocusRow(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Выделяет строку в DataGridView по индексу и делает её видимой.
        /// </summary>
        private void FocusRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= dgv_recipients.Rows.Count) return;
            // The new-row line is never selected as a search result.
            if (dgv_recipients.Rows[rowIndex].IsNewRow) return;
            dgv_recipients.CurrentCell = dgv_recipients.Rows[rowIndex].Cells[0];
            dgv_recipients.FirstDisplayedScrollingRowIndex = rowIndex;
            dgv_recipients.Focus();
        }

        /// <summary>
        /// Проверяет, содержит ли любая ячейка строки искомый текст (без учёта регистра).
        /// </summary>
        private bool IsRowMatch(int rowIndex, string search)
        {
            var row = dgv_recipients.Rows[rowIndex];
            if (row.IsNewRow) return false;

            // Перебираем ячейки
            for (int col = 1; col < 5; col++)
            {
                string value = row.Cells[col].Value?.ToString() ?? string.Empty;
                if (value.IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSearch.Text))
            {
                _lastFoundRow = -1;
            }
            else
            {
                // The search continues from the current cell's row, so a row the user clicked
                // moves the starting point. With no current cell it starts from the top.
                _lastFoundRow = dgv_recipients.CurrentCell?.RowIndex ?? -1;
                FindNextRow();
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Обработка нажатия F3 для поиска
            if (e.KeyCode == Keys.F3)
            {
                btnSearch_Click(sender, e);
                // SuppressKeyPress stops F3 from reaching the text box as a key press.
                e.Handled = true;               // Предотвращает фокус в ячейку
                e.SuppressKeyPress = true;      // Останавливает aggressive propagation
                txtSearch.Focus();              // Возвращаем фокус поисковой строке
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSearch.Text))
            {
                _lastFoundRow = -1;
                btnSearch.Enabled = false;
                return;
            }

            btnSearch.Enabled = true;
        }

        private void dgv_recipients_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Выбор всех ячеек по клику на шапке столбца выбора
            if (e.ColumnIndex == 0)
            {
                isAllChecked = !isAllChecked;
                dgv_recipients.Columns[0].HeaderText = (isAllChecked ? "✖" : "✔");
                dgv_recipients.Columns[0].ToolTipText = isAllChecked ? "Снять выделение" : "Выбрать все";

                foreach (DataGridViewRow row in dgv_recipients.Rows)
                {
                    // Hidden rows and the new-row line keep their checkbox state when all rows are
                    // toggled.
                    if (!row.IsNewRow && row.Visible)
                    {
                        row.Cells[0].Value = isAllChecked;
                    }
                }

                // EndEdit commits a checkbox cell left in edit mode, so its shown state matches
                // the values set above.
                dgv_recipients.EndEdit();
            }
        }

        private void dgv_recipients_KeyDown(object sender, KeyEventArgs e)
        {
            // Обработка нажатия F3 для поиска
            if (e.KeyCode == Keys.F3)
            {
                btnSearch_Click(sender, e);
            }
        }

        private void frmRecepients_Resize(object sender, EventArgs e)
        {
            // The baseline sizes are zero until the constructor has recorded them. Resizing before
            // that would move the controls by the full form size.
            if (initialFormWidth == 0 || initialFormHeight == 0)
            {
                return; // защита от сброса
            }

            // Controls move or grow by how far the form size has changed since construction.
            // Example: a form 100 px wider makes the grid 100 px wider and shifts the search
            // controls and the right-hand buttons right by 100.
            int deltaX = this.Width - initialFormWidth;
            int deltaY = this.Height - initialFormHeight;

            label_search.Left = initialLabelSearchLeft + deltaX;
            txtSearch.Left = initialTxtSearchLeft + deltaX;
            btnSearch.Left = initialBtnSearchLeft + deltaX;

            dgv_recipients.Width = initialGridWidth + deltaX;
            dgv_recipients.Height = initialGridHeight + deltaY;

            btnImport.Left = initialImportLeft + deltaX;
            btnImport.Top = initialImportTop + deltaY;
            btnExport.Left = initialExportLeft + deltaX;
            btnExport.Top = initialExportTop + deltaY;
            button_cancel.Top = initialCancelTop + deltaY;
            button_ok.Left = initialOkLeft + deltaX;
            button_ok.Top = initialOkTop + deltaY;
        }
    }
}
