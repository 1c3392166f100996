using System.Collections.Generic;
using Nova.Correct.Application;

namespace Nova.Correct.QSICoefDataManage
{
    using PolyChroma = Nova.Correct.PolynomialChroma.PolynomialChroma;

    /// <summary>
    /// The coefficients of a cabinet captured by the QSI camera through its X, Y and Z filters:
    /// the red, green and blue files hold the X, Y and Z images, each with the three arrays of
    /// red, green and blue lit. The rest is as in <see cref="CreatCoefManager"/>.
    /// </summary>
    public class QSICreatCoefManager : CreatCoefManager
    {
        protected override void ToXyz(PolyChroma chroma, double[][] x, double[][] y, double[][] z,
            out List<float[]> redXyz, out List<float[]> greenXyz, out List<float[]> blueXyz)
        {
            redXyz = new List<float[]>();
            greenXyz = new List<float[]>();
            blueXyz = new List<float[]>();
            double[][] red = { x[0], y[0], z[0] }, green = { x[1], y[1], z[1] }, blue = { x[2], y[2], z[2] };
            for (int i = 0; i < x[0].Length; i++)
            {
                redXyz.Add(Pick(red, i));
                greenXyz.Add(Pick(green, i));
                blueXyz.Add(Pick(blue, i));
            }
        }
    }
}
