using System;
using System.Collections.Generic;
using MatrixEx;

namespace Nova.Correct.PolynomialChroma
{
    /// <summary>
    /// The colour computing of a correction, per LED: the camera's response to each lit primary
    /// turned into CIE XYZ, scaled so that the cabinet's mean matches the colorimeter, converted
    /// between XYZ and (luminance, x, y), and the 3 x 3 coefficients that make each LED show the
    /// target primaries.
    /// </summary>
    public class PolynomialChroma
    {
        /// <summary>
        /// A LED whose own channel is below this part of the cabinet's mean is taken as dead.
        /// </summary>
        public const float DeadRatio = 0.1f;

        /// <summary>The largest coefficient that the controller stores (65535 / 2048).</summary>
        public const float MaxCoef = 65535f / 2048f;

        /// <summary>
        /// Linear camera RGB (sRGB primaries, D65) to CIE XYZ.
        /// </summary>
        private static readonly float[,] RgbToXyz =
        {
            { 0.4124f, 0.3576f, 0.1805f },
            { 0.2126f, 0.7152f, 0.0722f },
            { 0.0193f, 0.1192f, 0.9505f }
        };

        /// <summary>
        /// Whether ChangeLxyRatio2 pulls the blue points toward the stored mean
        /// (fMeanBluexProp, fMeanBlueyProp) rather than toward the mean of the points given.
        /// </summary>
        public bool bLxyChangeRatioProp { get; set; }

        public float fMeanBluexProp { get; set; }

        public float fMeanBlueyProp { get; set; }

        /// <summary>
        /// The mean of each of the three arrays.
        /// </summary>
        public void GetMeanRGB(double[] r, double[] g, double[] b, out float[] mean)
        {
            mean = new float[] { Mean(r), Mean(g), Mean(b) };
        }

        /// <summary>
        /// A dead LED (its channel colorIndex, 0 red to 2 blue, below DeadRatio of the mean)
        /// takes the mean response, so that it doesn't get an extreme coefficient.
        /// </summary>
        public void DetectDeadPoint(float[] rgb, float[] meanRgb, int colorIndex)
        {
            if (rgb[colorIndex] < DeadRatio * meanRgb[colorIndex])
            {
                Array.Copy(meanRgb, rgb, 3);
            }
        }

        public void FitRed2XYZ(float[] rgb, ref float[] xyz)
        {
            xyz = Fit(rgb);
        }

        public void FitGreen2XYZ(float[] rgb, ref float[] xyz)
        {
            xyz = Fit(rgb);
        }

        public void FitBlue2XYZ(float[] rgb, ref float[] xyz)
        {
            xyz = Fit(rgb);
        }

        /// <summary>
        /// (luminance, x, y) to (X, Y, Z); y = 0 gives 0.
        /// </summary>
        public void Lxy2XYZ(float[] lxy, ref float[] xyz)
        {
            if (xyz == null || xyz.Length < 3)
            {
                xyz = new float[3];
            }
            float l = lxy[0], x = lxy[1], y = lxy[2];
            xyz[0] = y == 0 ? 0 : l * x / y;
            xyz[1] = l;
            xyz[2] = y == 0 ? 0 : l * (1 - x - y) / y;
        }

        /// <summary>
        /// (X, Y, Z) to (luminance, x, y); black gives 0, 0, 0.
        /// </summary>
        public void XYZ2Lxy(float[] xyz, ref float[] lxy)
        {
            if (lxy == null || lxy.Length < 3)
            {
                lxy = new float[3];
            }
            float sum = xyz[0] + xyz[1] + xyz[2];
            lxy[0] = xyz[1];
            lxy[1] = sum == 0 ? 0 : xyz[0] / sum;
            lxy[2] = sum == 0 ? 0 : xyz[1] / sum;
        }

        /// <summary>
        /// The factors that bring the mean X, Y and Z of the points to the measured XYZ.
        /// </summary>
        public void GetNormalizeXYZRatio(List<float[]> xyzList, float[] measuredXYZ, ref float xScale, ref float yScale, ref float zScale)
        {
            double x = 0, y = 0, z = 0;
            foreach (float[] xyz in xyzList)
            {
                x += xyz[0];
                y += xyz[1];
                z += xyz[2];
            }
            int n = xyzList.Count;
            xScale = x == 0 ? 0 : (float)(measuredXYZ[0] * n / x);
            yScale = y == 0 ? 0 : (float)(measuredXYZ[1] * n / y);
            zScale = z == 0 ? 0 : (float)(measuredXYZ[2] * n / z);
        }

        /// <summary>
        /// The points with X, Y and Z multiplied by the factors, as new arrays in result.
        /// </summary>
        public void ApplyNormalizeXYZRatio(List<float[]> xyzList, float xScale, float yScale, float zScale, ref List<float[]> result)
        {
            result = new List<float[]>(xyzList.Count);
            foreach (float[] xyz in xyzList)
            {
                result.Add(new float[] { xyz[0] * xScale, xyz[1] * yScale, xyz[2] * zScale });
            }
        }

        /// <summary>
        /// The (luminance, x, y) points with the spread of x and y around the mean narrowed to
        /// cxRatio and cyRatio of itself (the camera sees the blue chromaticity with more noise
        /// than there is); luminance is kept.
        /// </summary>
        public void ChangeLxyRatio2(List<float[]> lxyList, float cxRatio, float cyRatio, ref List<float[]> result)
        {
            float meanX = fMeanBluexProp, meanY = fMeanBlueyProp;
            if (!bLxyChangeRatioProp)
            {
                double x = 0, y = 0;
                foreach (float[] lxy in lxyList)
                {
                    x += lxy[1];
                    y += lxy[2];
                }
                meanX = lxyList.Count == 0 ? 0 : (float)(x / lxyList.Count);
                meanY = lxyList.Count == 0 ? 0 : (float)(y / lxyList.Count);
            }
            result = new List<float[]>(lxyList.Count);
            foreach (float[] lxy in lxyList)
            {
                result.Add(new float[] { lxy[0], meanX + (lxy[1] - meanX) * cxRatio, meanY + (lxy[2] - meanY) * cyRatio });
            }
        }

        /// <summary>
        /// The coefficients C with P·C = T, P holding the LED's primaries (XYZ of r, g and b) and
        /// T the target primaries as columns: column j of C is how much of each of the LED's
        /// red, green and blue shows target primary j. coefs holds the columns in turn (0..2 for
        /// the red target, 3..5 green, 6..8 blue). A LED can't give negative light nor more than
        /// the controller stores, so each value is held within 0 and MaxCoef. A LED whose
        /// primaries are not independent (dead) keeps 1 on the diagonal.
        /// </summary>
        public void CalculateConstrainedCoefs(float[] redTarget, float[] greenTarget, float[] blueTarget,
            float[] red, float[] green, float[] blue, ref float[] coefs)
        {
            if (coefs == null || coefs.Length < 9)
            {
                coefs = new float[9];
            }
            MatrixOperation operation = new MatrixOperation();
            Matrix led = Columns(red, green, blue);
            Matrix target = Columns(redTarget, greenTarget, blueTarget);
            Matrix c;
            try
            {
                c = operation.Multiply(operation.GetInverseMartrix(led), target);
            }
            catch (InvalidOperationException)
            {
                c = new Matrix(3, 3);
                c[0, 0] = c[1, 1] = c[2, 2] = 1;
            }
            for (int col = 0; col < 3; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    coefs[col * 3 + row] = (float)Math.Max(0, Math.Min(MaxCoef, c[row, col]));
                }
            }
        }

        private static Matrix Columns(float[] a, float[] b, float[] c)
        {
            Matrix m = new Matrix(3, 3);
            for (int i = 0; i < 3; i++)
            {
                m[i, 0] = a[i];
                m[i, 1] = b[i];
                m[i, 2] = c[i];
            }
            return m;
        }

        private static float[] Fit(float[] rgb)
        {
            float[] xyz = new float[3];
            for (int i = 0; i < 3; i++)
            {
                xyz[i] = RgbToXyz[i, 0] * rgb[0] + RgbToXyz[i, 1] * rgb[1] + RgbToXyz[i, 2] * rgb[2];
            }
            return xyz;
        }

        private static float Mean(double[] values)
        {
            double sum = 0;
            foreach (double value in values)
            {
                sum += value;
            }
            return values.Length == 0 ? 0 : (float)(sum / values.Length);
        }
    }
}
