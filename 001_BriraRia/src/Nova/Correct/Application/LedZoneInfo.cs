/*
 * Describes a zone's place and size in screen pixels, its border and, for a big cabinet, the names
 * of its small cabinets. Clone gives a copy whose border and name list are separate from the
 * original's.
 */
using System.Collections.Generic;

namespace Nova.Correct.Application
{
    /// <summary>
    /// The pixel zone of the screen that one correction covers (a cabinet or a module area).
    /// </summary>
    public class LedZoneInfo
    {
        /// <summary>
        /// Never null: the setter below replaces null with a fresh border.
        /// </summary>
        private StructBorder _structBorder = new StructBorder();

        public string AreaID { get; set; }
        public LedState CurrentState { get; set; }
        public int PixelBegCol { get; set; }
        public int PixelBegRow { get; set; }
        public int PixelColCount { get; set; }
        public int PixelRowCount { get; set; }
        public int PixelColInMod { get; set; }
        public int PixelRowInMod { get; set; }
        public int ScreenColCount { get; set; }
        public int ScreenRowCount { get; set; }

        public StructBorder StructBorder
        {
            get { return _structBorder; }
            set { _structBorder = value ?? new StructBorder(); }
        }

        /// <summary>Names of the small cabinets a big cabinet is made of.</summary>
        public List<string> lstCabNames { get; set; }
        public int cabCol { get; set; }
        public int cabRow { get; set; }

        /// <summary>
        /// MemberwiseClone shares reference fields, so the border and name list are rebuilt to keep
        /// changes to the copy away from the original. Only the border's four sides are copied, and
        /// a null name list stays null.
        /// </summary>
        public LedZoneInfo Clone()
        {
            LedZoneInfo copy = (LedZoneInfo)MemberwiseClone();
            copy._structBorder = new StructBorder
            {
                Left = _structBorder.Left,
                Top = _structBorder.Top,
                Right = _structBorder.Right,
                Bottom = _structBorder.Bottom
            };
            copy.lstCabNames = lstCabNames == null ? null : new List<string>(lstCabNames);
            return copy;
        }
    }
}
