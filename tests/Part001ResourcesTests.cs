using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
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

        /// <summary>
        /// Every window built here whose designer code reads its resources through
        /// ComponentResourceManager gets each image and icon it reads.
        /// </summary>
        [Fact]
        public void EachWindowGetsTheImagesItsDesignerCodeReads()
        {
            int checkedWindows = 0;
            foreach (string resource in Program.GetManifestResourceNames().Where(r => r.EndsWith(".resources")))
            {
                Type window = Program.GetType(resource.Substring(0, resource.Length - ".resources".Length));
                // The main window is started as the program starts it, in its own test.
                if (window == null || window == typeof(Form_Main) || !typeof(System.Windows.Forms.Control).IsAssignableFrom(window) || window.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }
                using (System.Windows.Forms.Control instance = (System.Windows.Forms.Control)Activator.CreateInstance(window))
                {
                    ResourceManager resources = new System.ComponentModel.ComponentResourceManager(window);
                    foreach (DictionaryEntry entry in resources.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false))
                    {
                        string name = (string)entry.Key;
                        if (!(entry.Value is Image) && !(entry.Value is Icon))
                        {
                            continue;
                        }
                        int dot = name.LastIndexOf('.');
                        FieldInfo field = name.StartsWith("$this.") ? null : window.GetField(name.Substring(0, dot), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                        Assert.True(field != null || name.StartsWith("$this."), window.Name + ": " + name);
                        object owner = field == null ? instance : field.GetValue(instance);
                        object value = owner.GetType().GetProperty(name.Substring(dot + 1)).GetValue(owner, null);
                        Assert.True(value != null, window.Name + ": " + name);
                        Size expected = entry.Value is Icon ? ((Icon)entry.Value).Size : ((Image)entry.Value).Size;
                        Assert.Equal(expected, value is Icon ? ((Icon)value).Size : ((Image)value).Size);
                    }
                }
                checkedWindows++;
            }
            Assert.True(checkedWindows >= 10, checkedWindows + " windows");
        }

        /// <summary>
        /// A dialog's Load takes its texts from the language file Form_Main has chosen: switching
        /// the file switches the texts, and back.
        /// </summary>
        [Fact]
        public void ADialogShowsTheTextsOfTheChosenLanguage()
        {
            string before = Form_Main.LangResFile;
            try
            {
                Dictionary<string, string> seen = new Dictionary<string, string>();
                foreach (string language in new[] { "en", "ko-KR", "zh-CN" })
                {
                    Form_Main.LangResFile = LangFile(language);
                    using (Form_FileName dialog = new Form_FileName())
                    {
                        dialog.Show();
                        seen[language] = dialog.Controls.Find("btn_cancel", true)[0].Text + "|" + dialog.Text;
                        dialog.Close();
                    }
                }
                Assert.Equal("Cancel|File name", seen["en"]);
                Assert.Equal("취소|파일 이름", seen["ko-KR"]);
                Assert.Equal("取消|文件名称", seen["zh-CN"]);
            }
            finally
            {
                Form_Main.LangResFile = before;
            }
        }

        /// <summary>
        /// The program's App.config (the tests run with it) holds what Form_Main's constructor
        /// reads, names a barcode gun class that the program can create as it does, and points
        /// each device stand-in at files of this machine, where the stand-in finds its device.
        /// </summary>
        [Fact]
        public void TheProgramsSettingsCreateTheBarcodeGunAndFindTheDevices()
        {
            foreach (string key in new[] { "IsShowLEDTempratureMenu", "AutoDevice", "CompanyID", "BigCabinetCorect", "BarcodeGunType", "CabinetRow", "CabinetCol", "SaveToFactory" })
            {
                Assert.True(ConfigurationManager.AppSettings[key] != null, key);
            }
            // As Form_Main's constructor creates it.
            Nova.Correct.BarcodeManage.IBarcodeGunControl gun = (Nova.Correct.BarcodeManage.IBarcodeGunControl)Assembly.Load(ConfigurationManager.AppSettings["NameSpace"]).CreateInstance(ConfigurationManager.AppSettings["Class"]);
            gun.ComName = "COM2";
            gun.Baud = 9600;
            Assert.True(gun.Start());
            gun.Stop();

            LCT3Lib.LCTCorrection screen = new LCT3Lib.LCTCorrection();
            Assert.Equal(0, screen.LCT3_Connect("127.0.0.1", 5200));
            screen.LCT3_Disconnect();
            Nova.Correct.CameraInterface.CameraCtrl camera = new Nova.Correct.CameraInterface.CameraCtrl();
            Assert.True(camera.ConnectToCamera(0));
            camera.DisconnectCamera();
            Nova.Correct.ColorimeterManage.LightGunManager colorimeter = new Nova.Correct.ColorimeterManage.LightGunManager { ComName = "COM1" };
            Assert.Equal(Nova.Correct.ColorimeterManage.LightGunErrType.Succeed, colorimeter.Connect());
            colorimeter.Disconnect();
            Nova.Correct.RedThermometricInstrumentManage.RedThermometricInstrument thermometer = new Nova.Correct.RedThermometricInstrumentManage.RedThermometricInstrument { ComName = "COM3", Baud = 9600 };
            Assert.True(thermometer.Start());
            thermometer.Stop();
            Assert.True(File.Exists(ConfigurationManager.AppSettings["StandIn.PLC.File"]));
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
