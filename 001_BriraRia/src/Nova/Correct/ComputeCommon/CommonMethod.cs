using System;
using Nova.ColourGamut;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// Colour computations of the target screens: the white point that three primaries mix to,
    /// the primaries' luminances that mix to a given white, and colour temperature.
    /// </summary>
    public class CommonMethod
    {
        /// <summary>
        /// The luminance and xy of the white that the three primaries (luminance, x, y) mix to.
        /// </summary>
        public void RGBCxCyToWhiteCxCy(double rLum, double rCx, double rCy, double gLum, double gCx, double gCy,
            double bLum, double bCx, double bCy, ref double wLum, ref double wCx, ref double wCy)
        {
            ChromaSets.RGBCxCyToWhiteCxCy(rLum, rCx, rCy, gLum, gCx, gCy, bLum, bCx, bCy, out wLum, out wCx, out wCy);
        }

        /// <summary>
        /// The luminances of the three primaries at the given xy that mix to the white of
        /// luminance wLum at (wCx, wCy): the XYZ of white is solved as a sum of the primaries' XYZ
        /// per unit luminance (x / y, 1, (1 - x - y) / y), by Cramer's rule. Primaries on one line
        /// give NaN.
        /// </summary>
        public void RGBCxCyFromWhiteCxCy(out double rLum, double rCx, double rCy, out double gLum, double gCx, double gCy,
            out double bLum, double bCx, double bCy, double wLum, double wCx, double wCy)
        {
            double[] r = { rCx / rCy, 1, (1 - rCx - rCy) / rCy };
            double[] g = { gCx / gCy, 1, (1 - gCx - gCy) / gCy };
            double[] b = { bCx / bCy, 1, (1 - bCx - bCy) / bCy };
            double[] w = { wLum * wCx / wCy, wLum, wLum * (1 - wCx - wCy) / wCy };

            double det = Determinant(r, g, b);
            rLum = Determinant(w, g, b) / det;
            gLum = Determinant(r, w, b) / det;
            bLum = Determinant(r, g, w) / det;
        }

        /// <summary>
        /// The correlated colour temperature in kelvin of the chromaticity (x, y), by McCamy's
        /// formula.
        /// </summary>
        public double GetColorTemperature(float x, float y)
        {
            double n = (x - 0.3320) / (0.1858 - y);
            return 449.0 * n * n * n + 3525.0 * n * n + 6823.3 * n + 5520.33;
        }

        /// <summary>
        /// The xy of the black body (Planckian locus) at the temperature t in kelvin, by the
        /// cubic approximation of Kim et al.; false outside its range, 1667 K to 25000 K.
        /// </summary>
        public bool GetXYFromTemperature(double t, out double x, out double y)
        {
            x = 0;
            y = 0;
            if (t < 1667 || t > 25000)
            {
                return false;
            }
            double t2 = t * t;
            double t3 = t2 * t;
            if (t <= 4000)
            {
                x = -0.2661239e9 / t3 - 0.2343589e6 / t2 + 0.8776956e3 / t + 0.179910;
            }
            else
            {
                x = -3.0258469e9 / t3 + 2.1070379e6 / t2 + 0.2226347e3 / t + 0.240390;
            }
            double x2 = x * x;
            double x3 = x2 * x;
            if (t <= 2222)
            {
                y = -1.1063814 * x3 - 1.34811020 * x2 + 2.18555832 * x - 0.20219683;
            }
            else if (t <= 4000)
            {
                y = -0.9549476 * x3 - 1.37418593 * x2 + 2.09137015 * x - 0.16748867;
            }
            else
            {
                y = 3.0817580 * x3 - 5.87338670 * x2 + 3.75112997 * x - 0.37001483;
            }
            return true;
        }

        private static double Determinant(double[] c0, double[] c1, double[] c2)
        {
            return c0[0] * (c1[1] * c2[2] - c2[1] * c1[2])
                 - c1[0] * (c0[1] * c2[2] - c2[1] * c0[2])
                 + c2[0] * (c0[1] * c1[2] - c1[1] * c0[2]);
        }
    }
}
