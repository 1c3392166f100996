using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Nova.LanguageFile.AutoFormLanguageFile
{
    /// <summary>
    /// Writes a form's texts as a language file's text (the format at the top of
    /// MultiLanguageUtils): one "section.key=text" line for the form's caption and for each named
    /// control, tool strip item and grid column under it, the section being the form's Name.
    /// </summary>
    public static class FormLanguageFile
    {
        public static void ExportFormLanguage(System.Windows.Forms.Control form, string fileName)
        {
            string section = String.IsNullOrEmpty(form.Name) ? form.GetType().Name : form.Name;
            List<string> lines = new List<string>();
            Add(lines, section, "Text", form.Text);
            AddChildren(lines, section, form);
            try
            {
                File.WriteAllLines(fileName, lines.ToArray());
            }
            catch (IOException)
            {
                // Writing the texts out is an aid to the translator; the form works without it.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static void AddChildren(List<string> lines, string section, System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                Add(lines, section, child.Name, child.Text);
                ToolStrip strip = child as ToolStrip;
                if (strip != null)
                {
                    AddItems(lines, section, strip.Items);
                }
                DataGridView grid = child as DataGridView;
                if (grid != null)
                {
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        Add(lines, section, column.Name, column.HeaderText);
                    }
                }
                AddChildren(lines, section, child);
            }
        }

        private static void AddItems(List<string> lines, string section, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                Add(lines, section, item.Name, item.Text);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    AddItems(lines, section, dropDown.DropDownItems);
                }
            }
        }

        private static void Add(List<string> lines, string section, string key, string text)
        {
            if (!String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(text))
            {
                lines.Add(section + "." + key + "=" + text.Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n"));
            }
        }
    }
}
