/*
 * Hosts the data form inside the main window and wires the File menu to it. Each import and export
 * method of the data form is passed as a delegate. importMenu and exportMenu show a file dialog
 * and then call ImportFile or ExportFile, which do the CSV reading and writing and can be called
 * directly. An import gets every line of the file as an array of fields and returns whether it
 * accepted them; an export returns the rows to write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace ADMS11
{
    /// <summary>
    /// The main window: the data form and the File menu that imports and exports its tabs.
    /// </summary>
    public class MainForm : Form
    {
        public readonly DataForm dataForm = new DataForm();

        public MainForm()
        {
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Import...", null, (s, e) => importMenu(dataForm.Import));
            file.DropDownItems.Add("&Export...", null, (s, e) => exportMenu(dataForm.Export));
            file.DropDownItems.Add("Import FT2D...", null, (s, e) => importMenu(dataForm.ImportFromFT2D));
            file.DropDownItems.Add("Export FT2D...", null, (s, e) => exportMenu(dataForm.ExportToFT2D));
            file.DropDownItems.Add("Import FTM...", null, (s, e) => importMenu(dataForm.ImportFromFTM));
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add("&Settings...", null, (s, e) => settingsMenu());
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add("E&xit", null, (s, e) => Close());
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(file);

            // A form can only be added to another control's Controls when it is not top-level.
            dataForm.TopLevel = false;
            dataForm.FormBorderStyle = FormBorderStyle.None;
            dataForm.Dock = DockStyle.Fill;
            Controls.Add(dataForm);
            // The menu is added after the data form, so it docks to the top first and the fill
            // takes only the space left below it.
            Controls.Add(menu);
            MainMenuStrip = menu;
            // A child form stays hidden until it is shown.
            dataForm.Show();
            ClientSize = new System.Drawing.Size(1000, 640);
            Text = "Memory Channel Editor";
        }

        private void importMenu(Func<String[][], Boolean> import)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                // The && skips the import on Cancel, so the warning appears only when a chosen
                // file is refused.
                if (dialog.ShowDialog(this) == DialogResult.OK && !ImportFile(dialog.FileName, import))
                {
                    MessageBox.Show(this, "The file was not loaded into this tab.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void exportMenu(Func<String[][]> export)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportFile(dialog.FileName, export);
                }
            }
        }

        private void settingsMenu()
        {
            // SetForm gets the data form and is disposed once its modal dialog closes.
            using (SetForm setForm = new SetForm(dataForm))
            {
                setForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads a CSV file, one array a line, and hands it to an import. False when the import
        /// refuses it or throws.
        /// </summary>
        public static Boolean ImportFile(String path, Func<String[][], Boolean> import)
        {
            List<String[]> lines = new List<String[]>();
            try
            {
                using (TextFieldParser parser = new TextFieldParser(path))
                {
                    parser.TextFieldType = FieldType.Delimited;
                    parser.SetDelimiters(",");
                    // Quoted fields may hold commas and doubled quotes, so a name such as A,B"C
                    // survives the round trip.
                    parser.HasFieldsEnclosedInQuotes = true;
                    parser.TrimWhiteSpace = false;
                    while (!parser.EndOfData)
                    {
                        lines.Add(parser.ReadFields());
                    }
                }
                // The whole file is parsed before the import runs, so a parse error returns false
                // without touching any grid.
                return import(lines.ToArray());
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes what an export returns, each row joined by commas, null as empty.
        /// </summary>
        public static void ExportFile(String path, Func<String[][]> export)
        {
            // String.Join adds no quoting, so any field with a comma or quote must already come
            // back quoted from the export.
            File.WriteAllLines(path, export().Select(row => String.Join(",", row)));
        }
    }
}
