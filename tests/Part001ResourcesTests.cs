using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the calibration program's windows load: the texts of the language files beside the
    /// program.
    /// </summary>
    public class Part001ResourcesTests
    {
        private static object Field(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.True(field != null, owner.GetType().Name + "." + name);
            return field.GetValue(owner);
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

    }
}
