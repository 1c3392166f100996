using System.Collections.Generic;
using System.Drawing;
using Nova.Correct.Base;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// The chromaticity tests the calibration program's screens call: InTriangle (inherited from
    /// Nova.Correct.ComputeCommon's), and the fence tests of Nova.ColourGamut's, with the colours
    /// given as Nova.Correct.Base.LEDColorType.
    /// </summary>
    public class ChromaPointLocator : Nova.Correct.ComputeCommon.ChromaPointLocator
    {
        public static bool PointInFences(PointF point, PointF[] fencePnts)
        {
            return Nova.ColourGamut.ChromaPointLocator.PointInFences(point, fencePnts);
        }

        /// <summary>
        /// Whether the red, green and blue points (gamut: R x, R y, G x, G y, B x, B y) each lie in
        /// their colour's zone; invalidValues holds false for each colour that doesn't.
        /// </summary>
        public static void JudgeColorZoneValid(double[] gamut, out bool BoK, out Dictionary<LEDColorType, bool> invalidValues)
        {
            Dictionary<Nova.ColourGamut.LEDColorType, bool> byZone;
            Nova.ColourGamut.ChromaPointLocator.JudgeColorZoneValid(gamut, out BoK, out byZone);
            invalidValues = new Dictionary<LEDColorType, bool>();
            invalidValues.Add(LEDColorType.Red, byZone[Nova.ColourGamut.LEDColorType.RedLed]);
            invalidValues.Add(LEDColorType.Green, byZone[Nova.ColourGamut.LEDColorType.GreenLed]);
            invalidValues.Add(LEDColorType.Blue, byZone[Nova.ColourGamut.LEDColorType.BlueLed]);
        }
    }
}
