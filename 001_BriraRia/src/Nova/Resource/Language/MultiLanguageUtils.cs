/*
 * Language files. A program reads its texts in one language from one binary .NET resources file
 * in the lan folder beside it, e.g. lan\frm_Main.zh-CN.resources (and .en, .ko-KR). Each entry of
 * the file is a string named "<section>.<key>":
 *   - section: a form or user control, by its Name (e.g. "frm_AutoEdge"), whose controls
 *     UpdateLanguage relabels; or a group of texts that ReadLanguageResource hands over (e.g.
 *     "Form1_String", "Form_ErrorNotice", "CustomMessageBox");
 *   - key: in a form's section, the Name of one of its controls, tool strip items or grid columns,
 *     or "Text" for the form's own caption; in a group of texts, the name of the field that the
 *     text goes into (e.g. "str_Tips"). Keys are compared without case: the tables that
 *     ReadLanguageResource gives hold them in lower case, as their readers look them up.
 * In the repository the files are text, <part>/lan/<name>.restext, one "section.key=text" line
 * per entry ("\n" for a line break, "#" starts a comment line); the build makes each into
 * lan/<name>.resources in the program's output (001_BriraRia/Language.targets).
 */
using System;
using System.Collections;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace Nova.Resource.Language
{
    /// <summary>
    /// Reads the texts of one language from a language file (see the top of this file).
    /// </summary>
    public static class MultiLanguageUtils
    {
        /// <summary>
        /// Gives the texts of one section, keyed by their lower-case keys; an empty table when the
        /// file or the section is missing.
        /// </summary>
        public static void ReadLanguageResource(string fileName, string section, out Hashtable table)
        {
            table = new Hashtable();
            if (String.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }
            string prefix = section + ".";
            using (ResourceReader reader = new ResourceReader(fileName))
            {
                IDictionaryEnumerator entry = reader.GetEnumerator();
                while (entry.MoveNext())
                {
                    string name = (string)entry.Key;
                    if (name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    {
                        table[name.Substring(prefix.Length).ToLower()] = entry.Value as string;
                    }
                }
            }
        }

        /// <summary>
        /// Relabels a form or user control from its section of the file: its own Text, and the
        /// Text of every control, tool strip item and grid column under it whose Name is a key.
        /// </summary>
        public static void UpdateLanguage(string fileName, System.Windows.Forms.Control control)
        {
            string section = String.IsNullOrEmpty(control.Name) ? control.GetType().Name : control.Name;
            Hashtable table;
            ReadLanguageResource(fileName, section, out table);
            if (table.Count == 0)
            {
                return;
            }
            if (table.ContainsKey("text"))
            {
                control.Text = (string)table["text"];
            }
            UpdateChildren(control, table);
        }

        private static void UpdateChildren(System.Windows.Forms.Control parent, Hashtable table)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                SetText(child.Name, table, text => child.Text = text);
                ToolStrip strip = child as ToolStrip;
                if (strip != null)
                {
                    UpdateItems(strip.Items, table);
                }
                DataGridView grid = child as DataGridView;
                if (grid != null)
                {
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        SetText(column.Name, table, text => column.HeaderText = text);
                    }
                }
                UpdateChildren(child, table);
            }
        }

        private static void UpdateItems(ToolStripItemCollection items, Hashtable table)
        {
            foreach (ToolStripItem item in items)
            {
                SetText(item.Name, table, text => item.Text = text);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    UpdateItems(dropDown.DropDownItems, table);
                }
            }
        }

        private static void SetText(string name, Hashtable table, Action<string> set)
        {
            if (!String.IsNullOrEmpty(name) && table.ContainsKey(name.ToLower()))
            {
                set((string)table[name.ToLower()]);
            }
        }
    }
}
