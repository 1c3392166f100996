using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Nova.Diagnostics;
using Nova.Resource.Language;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The language files: made from their text by the build (lan/*.restext -> lan/*.resources
    /// beside the program) and read by MultiLanguageUtils as the programs read them.
    /// </summary>
    public class LanguageTests
    {
        // The database tool's Chinese file, as FormMain's Form1_Load reads it from its folder.
        private static readonly string LanFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lan", "frm_Main.zh-CN.resources");

        [Fact]
        public void SectionReadFromTheBuiltFileIsKeyedInLowerCase()
        {
            Hashtable table;
            MultiLanguageUtils.ReadLanguageResource(LanFile, "Form_ErrorNotice", out table);

            Assert.Equal("退出程序", table["button_exit"]);
            Assert.Equal("错误", table["text"]);
            Assert.False(table.ContainsKey("ok"));
        }

        [Fact]
        public void MissingSectionOrFileGivesAnEmptyTable()
        {
            Hashtable table;
            MultiLanguageUtils.ReadLanguageResource(LanFile, "NoSuchSection", out table);
            Assert.Empty(table);
            MultiLanguageUtils.ReadLanguageResource(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lan", "frm_Main.xx.resources"), "Form_ErrorNotice", out table);
            Assert.Empty(table);
        }

        [Fact]
        public void ErrorNoticeTakesItsTextsFromTheFile()
        {
            // As FormMain's exception handlers do: the section is read, then handed to the dialog.
            Hashtable table;
            MultiLanguageUtils.ReadLanguageResource(LanFile, "Form_ErrorNotice", out table);
            table["button_ok"] = "OK";
            using (Form_ErrorNotice notice = new Form_ErrorNotice())
            {
                notice.LoadLanguageResource(table);
                Assert.Equal("OK", notice.Controls["button_ok"].Text);
                Assert.Equal("继续", notice.Controls["button_continue"].Text);
            }
        }

        [Fact]
        public void UpdateLanguageRelabelsTheControlsNamedInTheFormsSection()
        {
            using (Form form = new Form { Name = "Form_ErrorNotice", Text = "x" })
            {
                Panel panel = new Panel();
                Button button = new Button { Name = "Button_Exit", Text = "exit" };
                Button other = new Button { Name = "button_unknown", Text = "unchanged" };
                panel.Controls.Add(button);
                panel.Controls.Add(other);
                form.Controls.Add(panel);

                MultiLanguageUtils.UpdateLanguage(LanFile, form);

                Assert.Equal("错误", form.Text);
                Assert.Equal("退出程序", button.Text);
                Assert.Equal("unchanged", other.Text);
            }
        }
    }
}
