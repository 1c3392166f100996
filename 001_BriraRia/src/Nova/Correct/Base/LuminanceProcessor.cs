using System;

namespace Nova.Correct.Base
{
    /// <summary>
    /// Takes the cabinet's luminance curve out of the per-LED luminance of one colour: each LED's
    /// luminance is divided by the curve's value at it, and the result scaled so that its mean
    /// is the target luminance (the cabinet's measured luminance). The curve is either given
    /// (a cabinet's or the public one) or fitted here to the luminance itself, of the given
    /// degree (see <see cref="Curve"/>).
    /// </summary>
    public class LuminanceProcessor
    {
        /// <summary>
        /// With a given curve. area holds each LED's light area, used as its weight when
        /// isUseArea and it has one value per LED; blockSize is the block of the fit.
        /// </summary>
        public LuminanceProcessor(double targetLum, double[] lum, int rows, int cols, double[] curveCoef, float[] area, bool isUseArea, int blockSize)
        {
            CurveCoef = curveCoef;
            FinalLum = Flatten(targetLum, lum, new Curve().GetCurve_Data(Curve.MaxDegree(curveCoef.Length), rows, cols, curveCoef));
        }

        /// <summary>
        /// With a curve of the given degree fitted to lum.
        /// </summary>
        public LuminanceProcessor(double targetLum, double[] lum, int rows, int cols, int degrees, float[] area, bool isUseArea, int blockSize)
        {
            Curve curve = new Curve();
            curve.Initiate(lum, isUseArea ? area : null, rows, cols, blockSize);
            curve.GetCurve(degrees);
            curve.GetBrightRevise();
            CurveCoef = curve.Curve_Coef;
            FinalLum = Flatten(targetLum, lum, curve.GetCurve_Data(degrees, rows, cols, CurveCoef));
        }

        public double[] CurveCoef { get; private set; }

        public double[] FinalLum { get; private set; }

        /// <summary>
        /// lum over the surface (values under 1 taken as 1, as a dark curve would blow up the
        /// LED), scaled to the mean targetLum (not scaled when it isn't above 0).
        /// </summary>
        private static double[] Flatten(double targetLum, double[] lum, double[] surface)
        {
            double[] result = new double[lum.Length];
            double sum = 0;
            for (int i = 0; i < lum.Length; i++)
            {
                result[i] = lum[i] / Math.Max(1, surface[i]);
                sum += result[i];
            }
            if (targetLum > 0 && sum > 0)
            {
                double scale = targetLum * lum.Length / sum;
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] *= scale;
                }
            }
            return result;
        }
    }
}
