using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriraRia.Cabinet;
using Nova.CabinetDatabaseManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The language job: each program, switched to a language, shows its windows, pages, message
    /// boxes and exports in it, from the language files that the build puts beside it.
    /// </summary>
    public class LanguageTests
    {
        /// <summary>
        /// The calibration program's language buttons switch its navigation bar to the language
        /// chosen and keep the choice in the settings file; About then shows its title and its OK
        /// button, inside the box, in that language, and so do the first page, the cabinet display
        /// page, the previous/next bar under them and a dialog the window opens.
        /// </summary>
        [Fact]
        public void TheMainWindowsLanguageButtonsSwitchItsPagesDialogsAndAbout()
        {
            // The program reads Lang\ and its settings file beside itself; the tests' host runs
            // from elsewhere, so both are pointed at this test's files.
            FieldInfo langPath = typeof(SysInfo).GetField("LangPath");
            string programLangPath = (string)langPath.GetValue(null);
            string programSettings = SysInfo.StrFileName;
            langPath.SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang") + Path.DirectorySeparatorChar);
            SysInfo.StrFileName = Path.Combine(Path.GetTempPath(), "LanguageTests_" + Guid.NewGuid().ToString("N") + ".bin");
            Form_Main main = Part001Tests.ShowMainWindow();
            try
            {
                foreach (string[] choice in new[]
                {
                    new[] { "childButton_english", "en", "Tools", "Information", "OK", "New", "Online correction", "Next", "Cancel" },
                    new[] { "childButton_koKR", "ko-KR", "도구", "알림", "확인", "새로 만들기", "온라인 보정", "다음", "취소" },
                    new[] { "childButton_chinese", "zh-CN", "工具", "提示", "确定", "新建", "联机校正", "下一步", "取消" },
                })
                {
                    Part001Tests.WithPopUpsClosed(main, () => Part001Tests.Click(Part001Tests.Field(main, choice[0])));
                    Assert.Equal(choice[2], Part001Tests.Field(main, "naviPanel_Tools").Text);
                    Assert.Equal(choice[1], ((SysInfo)Form_Main.ConfigDataAccessor.LoadInfo()).language);

                    string about = null;
                    Part001Tests.WithPopUpsClosed(main, () => Part001Tests.Click(Part001Tests.Field(main, "cbAbout")), box =>
                    {
                        Control panel = box.Controls.OfType<FlowLayoutPanel>().Single();
                        Button ok = panel.Controls.OfType<Button>().Single();
                        about = box.Text + "|" + ok.Text + "|" + box.ClientRectangle.Contains(new Rectangle(panel.Left + ok.Left, panel.Top + ok.Top, ok.Width, ok.Height));
                        return false;
                    });
                    Assert.Equal(choice[3] + "|" + choice[4] + "|True", about);

                    Part001Tests.WithPopUpsClosed(main, () => Part001Tests.Click(Part001Tests.Field(main, "childButton_creatDB")));
                    Assert.Equal(choice[5], Part001Tests.Field(main, "_tabCreatDB").Controls.Find("btn_newScreenFile", true)[0].Text);
                    Part001Tests.WithPopUpsClosed(main, () => Part001Tests.Click(Part001Tests.Field(main, "childButton_cabninetCtrl")));
                    Assert.Equal(choice[6], Part001Tests.Field(main, "_tabControl").Controls.Find("seperatePanel_onlineCalibration", true)[0].Text);
                    Assert.Equal(choice[7], Part001Tests.Field(main, "cainetPreOrNext").Controls.Find("btn_Next", true)[0].Text);
                    using (Form_FileName dialog = new Form_FileName())
                    {
                        dialog.Show();
                        Assert.Equal(choice[8], dialog.Controls.Find("btn_cancel", true)[0].Text);
                        dialog.Close();
                    }
                }
            }
            finally
            {
                Part001Tests.PutAway(main);
                File.Delete(SysInfo.StrFileName);
                SysInfo.StrFileName = programSettings;
                langPath.SetValue(null, programLangPath);
            }
        }

        /// <summary>
        /// The database tool started in English, as the calibration program starts it: its window,
        /// an export's sheet, and the auto-edge and blue correction windows are in English; its
        /// language menu then switches the window to Korean and to Chinese.
        /// </summary>
        [Fact]
        public void TheDatabaseToolFollowsItsLanguageInItsWindowsAndExports()
        {
            // The tool reads its language files from lan beside the program that runs it (here
            // the test host): this build's are put there for the test.
            string lan = Path.Combine(Application.StartupPath, "lan");
            bool made = !Directory.Exists(lan);
            Directory.CreateDirectory(lan);
            List<string> copied = new List<string>();
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lan")))
            {
                string target = Path.Combine(lan, Path.GetFileName(file));
                if (!File.Exists(target))
                {
                    copied.Add(target);
                }
                File.Copy(file, target, true);
            }
            using (DatabaseToolTests tool = new DatabaseToolTests())
            {
                try
                {
                    FormMain form = tool.Start(tool.CreateProject("hall", "C1", "C2"), "en");
                    Assert.Equal("Cabinet Database Manager V1.1", form.Text.Trim());
                    Assert.Equal("Simulate", DatabaseToolTests.Get<Control>(form, "button_Simulate").Text);
                    Assert.Equal("Color", DatabaseToolTests.Get<DataGridView>(form, "dataGridView_EdgeAdjust").Columns["Color1"].HeaderText);
                    Assert.Equal("Tips", DatabaseToolTests.Get<string>(form, "str_Tips"));

                    string export = Path.Combine(tool._dir, "guns.xls");
                    tool.Click("button_ExportGuns_Click", DialogResult.OK, export);
                    tool.WaitFor(() => tool._messages.Contains(DatabaseToolTests.Get<string>(form, "str_ExportOK")));
                    Assert.Equal("Cabinet", DatabaseToolTests.Cell(export, 0, 0, 0));
                    Assert.Equal("Red Lv", DatabaseToolTests.Cell(export, 0, 0, 1));

                    List<string> shown = new List<string>();
                    tool._dialogs["frm_AutoEdge"] = dialog =>
                    {
                        shown.Add(dialog.Controls.Find("label13", true)[0].Text);
                        dialog.Close();
                    };
                    tool._dialogs["frmBLueAmendment"] = dialog =>
                    {
                        shown.Add(dialog.Text + "|" + dialog.Controls.Find("crystalButton_OK", true)[0].Text);
                        dialog.Close();
                    };
                    tool.OpenAdjustment(form, 2, 3);
                    tool.Click("button_EdgeAuto_Click");
                    tool.Click("crystalButton_BlueRatiodvanceSetting_Click");
                    Assert.Equal(new[] { "Numbers:", "Blue correction settings|Confirm" }, shown);

                    tool.Click("ToolStripMenuItem_KoKR_Click");
                    Assert.Equal("시뮬레이션", DatabaseToolTests.Get<Control>(form, "button_Simulate").Text);
                    Assert.Equal("ko-KR", FormMain.LanType);
                    tool.Click("ToolStripMenuItem_Ch_Click");
                    Assert.Equal("仿真", DatabaseToolTests.Get<Control>(form, "button_Simulate").Text);
                    Assert.Equal("提示", DatabaseToolTests.Get<string>(form, "str_Tips"));
                    Assert.False(FormMain._isEnglish);
                }
                finally
                {
                    copied.ForEach(File.Delete);
                    if (made)
                    {
                        Directory.Delete(lan, true);
                    }
                }
            }
        }
    }
}
