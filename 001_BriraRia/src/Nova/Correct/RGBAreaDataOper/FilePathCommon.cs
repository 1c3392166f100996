using System.IO;
using Nova.Correct.Base;

namespace Nova.Correct.RGBAreaDataOper
{
    /// <summary>
    /// Where a correction keeps its per-LED data: the luminance (RGB) files and the light-area
    /// files of each cabinet and colour, merged per cabinet (MergeRGBPath, MergeAreaPath) or
    /// for the single colour being captured (TempSingleRGBPath, TempSingleAreaPath). The
    /// program sets the folders when it opens a project. The files are named
    /// cabinet_colour.txt, as the database tool finds them when it renames a cabinet.
    /// </summary>
    public static class FilePathCommon
    {
        public static string MergeRGBPath { get; set; }

        public static string MergeAreaPath { get; set; }

        public static string TempSingleRGBPath { get; set; }

        public static string TempSingleAreaPath { get; set; }

        /// <summary>
        /// The merged luminance file of the cabinet's colour.
        /// </summary>
        public static string GetRgbPath(string cabinetName, LEDColorType color)
        {
            return Path.Combine(MergeRGBPath ?? "", cabinetName + "_" + ColorName(color) + ".txt");
        }

        /// <summary>
        /// The merged light-area file of the cabinet's colour.
        /// </summary>
        public static string GetAreaPath(string cabinetName, LEDColorType color)
        {
            return Path.Combine(MergeAreaPath ?? "", cabinetName + "_" + ColorName(color) + ".txt");
        }

        private static string ColorName(LEDColorType color)
        {
            switch (color)
            {
                case LEDColorType.Red:
                    return "Red";
                case LEDColorType.Green:
                    return "Green";
                case LEDColorType.Blue:
                    return "Blue";
                default:
                    return "White";
            }
        }
    }
}
