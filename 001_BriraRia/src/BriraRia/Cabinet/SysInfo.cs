/*
 * Holds serializable application settings (default path, language and warning sound file) plus
 * static paths for the config file and the language folder, all built from the application's
 * startup directory.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BriraRia.Cabinet
{
    [Serializable]
    public class SysInfo
    {
        public string StrDefaultPath;

        /// <summary>
        /// 本地配置文件名称。
        /// </summary>
        public static string StrFileName = Application.StartupPath + @"\SysConfig.bin";

        /// <summary>
        /// 本地语言路径
        /// </summary>
        public static readonly string LangPath = Application.StartupPath + "\\Lang\\";

        public string language = "zh-CN";

        public string WariningFilePath = Path.Combine(Application.StartupPath, "WindowsWarning.wav");
    }
}
