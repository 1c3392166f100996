using System;
using LEDColorType = Nova.Correct.ComputeCommon.LEDColorType;

namespace Nova.Control.Correct.AdjustmentTarget
{
    /// <summary>Whether a screen whose primaries measure as given can show a target gamut.</summary>
    public static class CheckTarget
    {
        /// <summary>
        /// Each target primary is made by mixing the measured red, green and blue LEDs; shown
        /// together (white), they ask each LED for the sum of its shares, which must not pass its
        /// full output. Returns false when one does, with that LED's colour in errorColor (the
        /// one most overdriven), and false with errorColor untouched when the measured primaries
        /// give no gamut (a y of 0, or three points on one line).
        /// </summary>
        public static bool CheckTargetIsOk(TargetGamutInfo measure, TargetGamutInfo target, ref LEDColorType errorColor)
        {
            double[,] m = new double[3, 3];
            if (!Column(m, 0, measure.RCx, measure.RCy, measure.RLum)
                || !Column(m, 1, measure.GCx, measure.GCy, measure.GLum)
                || !Column(m, 2, measure.BCx, measure.BCy, measure.BLum))
                return false;
            double[,] inverse = Invert(m);
            if (inverse == null) return false;

            double[] drive = new double[3];
            float[,] aims = { { target.RCx, target.RCy, target.RLum }, { target.GCx, target.GCy, target.GLum }, { target.BCx, target.BCy, target.BLum } };
            for (int k = 0; k < 3; k++)
            {
                double[] xyz = ToXYZ(aims[k, 0], aims[k, 1], aims[k, 2]);
                if (xyz == null) return false;
                for (int i = 0; i < 3; i++)
                    drive[i] += Math.Max(0, inverse[i, 0] * xyz[0] + inverse[i, 1] * xyz[1] + inverse[i, 2] * xyz[2]);
            }
            int worst = 0;
            for (int i = 1; i < 3; i++)
                if (drive[i] > drive[worst]) worst = i;
            // A thousandth of tolerance keeps a target equal to the measurement acceptable.
            if (drive[worst] <= 1.001) return true;
            errorColor = worst == 0 ? LEDColorType.Red : worst == 1 ? LEDColorType.Green : LEDColorType.Blue;
            return false;
        }

        private static bool Column(double[,] m, int column, float x, float y, float lum)
        {
            double[] xyz = ToXYZ(x, y, lum);
            if (xyz == null) return false;
            for (int row = 0; row < 3; row++) m[row, column] = xyz[row];
            return true;
        }

        private static double[] ToXYZ(double x, double y, double lum)
        {
            if (y <= 0) return null;
            return new double[] { x * lum / y, lum, (1 - x - y) * lum / y };
        }

        private static double[,] Invert(double[,] a)
        {
            double det = a[0, 0] * (a[1, 1] * a[2, 2] - a[1, 2] * a[2, 1])
                - a[0, 1] * (a[1, 0] * a[2, 2] - a[1, 2] * a[2, 0])
                + a[0, 2] * (a[1, 0] * a[2, 1] - a[1, 1] * a[2, 0]);
            if (Math.Abs(det) < 1e-12) return null;
            double[,] r = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                {
                    int i1 = (j + 1) % 3, i2 = (j + 2) % 3, j1 = (i + 1) % 3, j2 = (i + 2) % 3;
                    r[i, j] = (a[i1, j1] * a[i2, j2] - a[i1, j2] * a[i2, j1]) / det;
                }
            return r;
        }
    }
}
