/*
 * Holds two flag-and-gamut pairs, one for an imported LCT table and one for an imported
 * measurement file. The properties only store and return their fields, so the flags start false
 * and the gamuts null until set.
 */
using Nova.Correct.ColorGamutInfo;

namespace BriraRia.Cabinet
{
    public class LCTImportInfo
    {
        /// <summary>
        /// 是否导入LCT表格标志
        /// </summary>
        private bool _isImportFile;

        public bool IsImportFile
        {
            get { return _isImportFile; }
            set { _isImportFile = value; }
        }

        private ColorGamut _colorGamut;

        public ColorGamut ColorGamut
        {
            get { return _colorGamut; }
            set { _colorGamut = value; }
        }

        /// <summary>
        /// 是否导入LCT表格标志
        /// </summary>
        private bool _isImportMeasureFile;

        public bool IsImportMeasureFile
        {
            get { return _isImportMeasureFile; }
            set { _isImportMeasureFile = value; }
        }
        private ColorGamut _colorGamutMeasure;

        public ColorGamut ColorGamutMeasure
        {
            get { return _colorGamutMeasure; }
            set { _colorGamutMeasure = value; }
        }
    }
}
