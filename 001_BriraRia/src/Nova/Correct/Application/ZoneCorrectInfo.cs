using System.Collections.Generic;
using System.Drawing;
using Nova.Correct.Base;
using Nova.Database;

namespace Nova.Correct.Application
{
    /// <summary>
    /// What a correction run knows and finds out about the zone it corrects: the measured
    /// (standard) and target (aim) colour of each LED colour, the per-LED luminance found in the
    /// images, the cabinet's averages, dead LEDs and edge ratios.
    /// </summary>
    public class ZoneCorrectInfo
    {
        public ZoneCorrectInfo()
        {
            RdeadLedList = new List<Point>();
            GdeadLedList = new List<Point>();
            BdeadLedList = new List<Point>();
            CabinetAvgLum = new Dictionary<string, double>();
            CabinetModAvgLum = new Dictionary<string, uint[]>();
            ResultEdgeCoefDic = new Dictionary<string, EdgeCoeValueEx>();
        }

        public CorrectModeType CorrectModeType { get; set; }

        /// <summary>The cabinet's colours as the colorimeter measured them (or as set).</summary>
        public CIEValue RLedCIEStan { get; set; }
        public CIEValue GLedCIEStan { get; set; }
        public CIEValue BLedCIEStan { get; set; }

        /// <summary>The colours the cabinet is corrected to.</summary>
        public CIEValue RLedCIEAim { get; set; }
        public CIEValue GLedCIEAim { get; set; }
        public CIEValue BLedCIEAim { get; set; }
        public CIEValue WLedCIEAim { get; set; }

        public bool IsHasRed { get; set; }
        public bool IsHasGreen { get; set; }
        public bool IsHasBlue { get; set; }
        /// <summary>An X (Z) filter image of the colour was captured, giving per-LED chromaticity.</summary>
        public bool IsHasXRed { get; set; }
        public bool IsHasXGreen { get; set; }
        public bool IsHasXBlue { get; set; }
        public bool IsHasZRed { get; set; }
        public bool IsHasZGreen { get; set; }
        public bool IsHasZBlue { get; set; }

        public bool BlueIsXyChange { get; set; }
        public double BlueXyCxRatio { get; set; }
        public double BlueXyCyRatio { get; set; }

        /// <summary>Per-LED luminance (cd/m2) found in the images, row by row.</summary>
        public double[] RgLum { get; set; }
        public double[] GLum { get; set; }
        public double[] BgLum { get; set; }
        /// <summary>Per-LED luminance relative to the cabinet's mean, before edge and seam handling.</summary>
        public double[] OldRedOrgLum { get; set; }
        public double[] OldGreenOrgLum { get; set; }
        public double[] OldBlueOrgLum { get; set; }

        public List<Point> RdeadLedList { get; set; }
        public List<Point> GdeadLedList { get; set; }
        public List<Point> BdeadLedList { get; set; }

        /// <summary>Mean luminance of the cabinet per colour ("red", "green", "blue").</summary>
        public Dictionary<string, double> CabinetAvgLum { get; set; }
        /// <summary>Mean luminance of each module per colour, modules row by row.</summary>
        public Dictionary<string, uint[]> CabinetModAvgLum { get; set; }
        /// <summary>Curve coefficients of the luminance over the cabinet per colour.</summary>
        public double[] RedCurveCoef { get; set; }
        public double[] GreenCurveCoef { get; set; }
        public double[] BlueCurveCoef { get; set; }
        /// <summary>The cabinet's own edge ratios per colour ("red", "green", "blue").</summary>
        public Dictionary<string, EdgeCoeValueEx> ResultEdgeCoefDic { get; set; }
    }
}
