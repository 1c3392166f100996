using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the calibration program's windows load: the images of their .resx files, the texts of
    /// the language files beside the program, and the settings of its App.config.
    /// </summary>
    public class Part001ResourcesTests
    {
        private static readonly Assembly Program = typeof(Form_FileName).Assembly;

        private static string LangFile(string language)
        {
            // As Form_Main.UpdateLang names it: SysInfo.LangPath + "Form_Main." + language + ".resources".
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", "Form_Main." + language + ".resources");
        }

        private static object Field(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.True(field != null, owner.GetType().Name + "." + name);
            return field.GetValue(owner);
        }

        /// <summary>
        /// The main window, made as the program makes it, and each page and dialog, get every
        /// image and icon their designer code reads through ComponentResourceManager, and the
        /// images they take from the program's resource classes.
        /// </summary>
        [Fact]
        public void TheMainWindowItsPagesAndDialogsGetTheirImages()
        {
            using (Form_Main main = new Form_Main(false))
            {
                // The status bar (ImageResource) and a correction step's picture (Properties.Resources).
                Assert.NotNull(((ToolStripItem)Field(main, "toolStripStatusLabel_Camera")).Image);
                Assert.NotNull(((PictureBox)Field(Field(main, "_tabCorrect"), "pictureBox_createCoefs")).Image);

                // The pages are the main window's; a dialog is made as its opener makes it.
                List<object> made = main.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => typeof(System.Windows.Forms.Control).IsAssignableFrom(f.FieldType)).Select(f => f.GetValue(main)).Where(v => v != null).ToList();
                made.Add(main);
                int checkedWindows = 0;
                foreach (string resource in Program.GetManifestResourceNames().Where(r => r.EndsWith(".resources")))
                {
                    Type window = Program.GetType(resource.Substring(0, resource.Length - ".resources".Length));
                    if (window == null || !typeof(System.Windows.Forms.Control).IsAssignableFrom(window))
                    {
                        continue;
                    }
                    object instance = made.FirstOrDefault(m => m.GetType() == window);
                    if (instance == null)
                    {
                        // With what its opener hands it, here nothing.
                        ConstructorInfo constructor = window.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
                        instance = constructor.Invoke(new object[constructor.GetParameters().Length]);
                    }
                    ResourceManager resources = new System.ComponentModel.ComponentResourceManager(window);
                    foreach (DictionaryEntry entry in resources.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false))
                    {
                        string name = (string)entry.Key;
                        if (!(entry.Value is Image) && !(entry.Value is Icon))
                        {
                            continue;
                        }
                        int dot = name.LastIndexOf('.');
                        object owner = name.StartsWith("$this.") ? instance : Field(instance, name.Substring(0, dot));
                        object value = owner.GetType().GetProperty(name.Substring(dot + 1)).GetValue(owner, null);
                        Assert.True(value != null, window.Name + ": " + name);
                        Size expected = entry.Value is Icon ? ((Icon)entry.Value).Size : ((Image)entry.Value).Size;
                        Assert.Equal(expected, value is Icon ? ((Icon)value).Size : ((Image)value).Size);
                    }
                    checkedWindows++;
                }
                Assert.True(checkedWindows >= 21, checkedWindows + " windows");
            }
        }

        /// <summary>
        /// The language buttons of the main window switch its texts to the language chosen, keep
        /// the choice in the settings file, and its pages, the dialogs it opens and its message
        /// boxes' buttons then show that language.
        /// </summary>
        [Fact]
        public void TheLanguageButtonsSwitchTheMainWindowAndItsDialogs()
        {
            // The program reads Lang\ and its settings file beside itself; the tests' host runs
            // from elsewhere, so both are pointed at this test's files.
            FieldInfo langPath = typeof(SysInfo).GetField("LangPath");
            string programLangPath = (string)langPath.GetValue(null);
            string programSettings = SysInfo.StrFileName;
            langPath.SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang") + Path.DirectorySeparatorChar);
            SysInfo.StrFileName = Path.Combine(Path.GetTempPath(), "Part001ResourcesTests_" + Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                using (Form_Main main = new Form_Main(false))
                {
                    // As Form_main_Load starts with no settings file.
                    Form_Main.SysData = new SysInfo();
                    System.Windows.Forms.Control tools = (System.Windows.Forms.Control)Field(main, "naviPanel_Tools");
                    foreach (string[] choice in new[]
                    {
                        new[] { "childButton_english", "en", "Tools", "Cancel", "Connect camera" },
                        new[] { "childButton_koKR", "ko-KR", "도구", "취소", "카메라 연결" },
                        new[] { "childButton_chinese", "zh-CN", "工具", "取消", "连接相机" },
                    })
                    {
                        System.Windows.Forms.Control button = (System.Windows.Forms.Control)Field(main, choice[0]);
                        typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
                        Assert.Equal(choice[2], tools.Text);
                        Assert.Equal(choice[1], ((SysInfo)Form_Main.ConfigDataAccessor.LoadInfo()).language);
                        Assert.Equal(choice[4], ((System.Windows.Forms.Control)Field(main, "_tabCamera")).Controls.Find("btn_connectCamera", true)[0].Text);
                        using (Form box = (Form)typeof(Nova.Windows.Forms.CustomMessageBox).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0]
                            .Invoke(new object[] { "", "", MessageBoxButtons.OKCancel, Nova.Windows.Forms.MessageBoxIconType.Question, false }))
                        {
                            Assert.Equal(choice[3], box.Controls.Find("button_Cancel", true)[0].Text);
                        }
                        using (Form_FileName dialog = new Form_FileName())
                        {
                            dialog.Show();
                            Assert.Equal(choice[3], dialog.Controls.Find("btn_cancel", true)[0].Text);
                            dialog.Close();
                        }
                    }
                }
            }
            finally
            {
                File.Delete(SysInfo.StrFileName);
                SysInfo.StrFileName = programSettings;
                langPath.SetValue(null, programLangPath);
            }
        }

        /// <summary>
        /// Each language file holds every message section and key that the Chinese one holds, so a
        /// switch leaves no page's message in the other language.
        /// </summary>
        [Fact]
        public void EveryLanguageHoldsTheSameSectionsAndKeys()
        {
            Func<string, string[]> keys = language =>
            {
                using (ResourceReader reader = new ResourceReader(LangFile(language)))
                {
                    return reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).OrderBy(k => k, StringComparer.Ordinal).ToArray();
                }
            };
            string[] chinese = keys("zh-CN");
            Assert.Contains("Form_Main_String.str_IsOkCloseApp", chinese);
            Assert.Contains("Tab_Correct_String.str_CorrectStopped", chinese);
            Assert.Equal(chinese, keys("en"));
            Assert.Equal(chinese, keys("ko-KR"));
        }
    }
}
