using System;
using Nova.Correct.Application;

namespace BriraRia.Cabinet.ModuleCorrect
{
    /// <summary>
    /// The module (LED board) corrected on its own (Form_Main.ModuleCorrectConfig): its area on the
    /// screen, set on Tab_Net by hand or through the frmAutoModule1..3 wizard; the size of a module in
    /// LEDs (LampCol x LampRow, set by frmAutoModule1); how the captured area is partitioned; and
    /// whether the screen is corrected off line.
    /// </summary>
    public class ModuleCorrectConfig
    {
        private SubAreaInfo _moduleAreaInfo = new SubAreaInfo();

        public ModuleCorrectConfig()
        {
            ModuleCorrectCols = 1;
            ModuleCorrectRows = 1;
        }

        /// <summary>
        /// The module's area (start and stop pixels, inclusive).
        /// </summary>
        public SubAreaInfo ModuleAreaInfo
        {
            get { return _moduleAreaInfo; }
            set { _moduleAreaInfo = value ?? new SubAreaInfo(); }
        }

        public int LampCol { get; set; }

        public int LampRow { get; set; }

        public int ModuleCorrectCols { get; set; }

        public int ModuleCorrectRows { get; set; }

        public bool IsOffLine { get; set; }

        /// <summary>
        /// The area captured for the module: the module with one module's width and height of its
        /// neighbours on each side, as the reference around it, cut to a screenCols x screenRows screen.
        /// </summary>
        public SubAreaInfo GetFinallyAreaInfo(int screenCols, int screenRows)
        {
            int width = _moduleAreaInfo.SubStopCol - _moduleAreaInfo.SubStartCol + 1;
            int height = _moduleAreaInfo.SubStopRow - _moduleAreaInfo.SubStartRow + 1;
            SubAreaInfo area = new SubAreaInfo();
            area.SubID = _moduleAreaInfo.SubID;
            area.IsCorrected = _moduleAreaInfo.IsCorrected;
            area.SubStartCol = Math.Max(0, _moduleAreaInfo.SubStartCol - width);
            area.SubStartRow = Math.Max(0, _moduleAreaInfo.SubStartRow - height);
            area.SubStopCol = Math.Min(screenCols - 1, _moduleAreaInfo.SubStopCol + width);
            area.SubStopRow = Math.Min(screenRows - 1, _moduleAreaInfo.SubStopRow + height);
            return area;
        }
    }
}
