using System;
using System.Collections.Generic;

namespace Nova.Correct.SingleColorHandle
{
    /// <summary>
    /// Judges a cabinet's luminance against the public (reference) data of the project: the
    /// cabinet's mean against the public mean, each module against the cabinet's mean (A), and
    /// the cabinet's module profile against the public profile (B).
    /// </summary>
    public class AnalyseMeasure
    {
        private double _minCabinetAvgLumRadio;
        private double _maxCabinetAvgLumRadio;
        private double _cabinetModLumRadio;
        private double _diffCabinetModLumRadio;
        private CabinetJudgingInformation _cabinetJudgingInformation = new CabinetJudgingInformation();

        public AnalyseMeasure(double minCabinetAvgLumRadio, double maxCabinetAvgLumRadio, double cabinetModLumRadio, double diffCabinetModLumRadio)
        {
            _minCabinetAvgLumRadio = minCabinetAvgLumRadio;
            _maxCabinetAvgLumRadio = maxCabinetAvgLumRadio;
            _cabinetModLumRadio = cabinetModLumRadio;
            _diffCabinetModLumRadio = diffCabinetModLumRadio;
            DicCurve = new Dictionary<string, double[]>();
            DicPubliCabinetNMSE = new Dictionary<string, double>();
        }

        public AnalyseMeasure(double minCabinetAvgLumRadio, double maxCabinetAvgLumRadio, double cabinetModLumRadio, double diffCabinetModLumRadio, ThresholdInfo thresholdInfo)
            : this(minCabinetAvgLumRadio, maxCabinetAvgLumRadio, cabinetModLumRadio, diffCabinetModLumRadio)
        {
            CurrentTresholdInfo = thresholdInfo;
        }

        public ThresholdInfo CurrentTresholdInfo { get; set; }

        public CabinetJudgingInformation CabinetJudgingInformation
        {
            get { return _cabinetJudgingInformation; }
            set { _cabinetJudgingInformation = value ?? new CabinetJudgingInformation(); }
        }

        public int PixelCols { get; set; }
        public int PixelRows { get; set; }
        public int InModCols { get; set; }
        public int InModRows { get; set; }

        /// <summary>Public luminance curves per colour ("red", "green", "blue").</summary>
        public Dictionary<string, double[]> DicCurve { get; set; }
        /// <summary>Public NMSE (non-uniformity) per colour.</summary>
        public Dictionary<string, double> DicPubliCabinetNMSE { get; set; }

        public double PublicRedCabinetLum { get; set; }
        public double PublicGreenCabinetLum { get; set; }
        public double PublicBlueCabinetLum { get; set; }
        public double[] PublicRedModAvgLum { get; set; }
        public double[] PublicGreenModAvgLum { get; set; }
        public double[] PublicBlueModAvgLum { get; set; }

        private double AThreshold
        {
            get { return CurrentTresholdInfo != null && CurrentTresholdInfo.AThresholdMax > 0 ? CurrentTresholdInfo.AThresholdMax : _cabinetModLumRadio; }
        }

        private double BThreshold
        {
            get { return CurrentTresholdInfo != null && CurrentTresholdInfo.BThresholdMax > 0 ? CurrentTresholdInfo.BThresholdMax : _diffCabinetModLumRadio; }
        }

        /// <summary>
        /// Mean luminance of each module (modules row by row) of a cabinet's per-LED luminance.
        /// </summary>
        public double[] ComputeCabinetModAvgLum(int pixelCols, int pixelRows, double[] pixelLum, int pixelColInMod, int pixelRowInMod)
        {
            int modCols = Math.Max(1, pixelCols / Math.Max(1, pixelColInMod));
            int modRows = Math.Max(1, pixelRows / Math.Max(1, pixelRowInMod));
            double[] sum = new double[modCols * modRows];
            int[] count = new int[modCols * modRows];
            for (int row = 0; row < pixelRows; row++)
            {
                int modRow = Math.Min(modRows - 1, row / Math.Max(1, pixelRowInMod));
                for (int col = 0; col < pixelCols; col++)
                {
                    int modCol = Math.Min(modCols - 1, col / Math.Max(1, pixelColInMod));
                    sum[modRow * modCols + modCol] += pixelLum[row * pixelCols + col];
                    count[modRow * modCols + modCol]++;
                }
            }
            for (int i = 0; i < sum.Length; i++)
            {
                sum[i] = count[i] == 0 ? 0 : sum[i] / count[i];
            }
            return sum;
        }

        /// <summary>
        /// Each module's luminance over the cabinet's mean; with isAbs, how far that ratio is
        /// from 1.
        /// </summary>
        public double[] ComputeModLumRatio(uint[] modLum, double cabinetLum, bool isAbs)
        {
            double[] ratio = new double[modLum.Length];
            for (int i = 0; i < modLum.Length; i++)
            {
                ratio[i] = cabinetLum == 0 ? 0 : modLum[i] / cabinetLum;
                if (isAbs)
                {
                    ratio[i] = Math.Abs(ratio[i] - 1);
                }
            }
            return ratio;
        }

        /// <summary>
        /// True when every module of the cabinet keeps within threshold A of the cabinet's mean.
        /// </summary>
        public bool CompairModLumRadioEx(double[] modLumRatio, int pixelCols, int pixelRows, long colInMod, long rowInMod, bool isAbs)
        {
            long modCount = Math.Max(1, pixelCols / Math.Max(1, colInMod)) * Math.Max(1, pixelRows / Math.Max(1, rowInMod));
            for (int i = 0; i < modLumRatio.Length && i < modCount; i++)
            {
                double deviation = isAbs ? modLumRatio[i] : Math.Abs(modLumRatio[i] - 1);
                if (deviation > AThreshold)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// How far each module of the cabinet, relative to the cabinet's mean, is from the same
        /// module of the public profile, relative to the public mean.
        /// </summary>
        public double[] ComputeDiffCabinetModLum(double[] publicModAvgLum, double[] cabinetModAvgLum, double publicCabinetLum)
        {
            double cabinetLum = 0;
            foreach (double lum in cabinetModAvgLum)
            {
                cabinetLum += lum;
            }
            cabinetLum = cabinetModAvgLum.Length == 0 ? 0 : cabinetLum / cabinetModAvgLum.Length;
            int count = Math.Min(publicModAvgLum.Length, cabinetModAvgLum.Length);
            double[] diff = new double[count];
            for (int i = 0; i < count; i++)
            {
                double own = cabinetLum == 0 ? 0 : cabinetModAvgLum[i] / cabinetLum;
                double pub = publicCabinetLum == 0 ? 0 : publicModAvgLum[i] / publicCabinetLum;
                diff[i] = Math.Abs(own - pub);
            }
            return diff;
        }

        /// <summary>
        /// True when the cabinet's module profile keeps within threshold B of the public profile.
        /// </summary>
        public bool CompairDiffCabinetModLum(double[] publicModAvgLum, uint[] modLum, double publicCabinetLum, double cabinetLum, bool isAbs)
        {
            if (publicModAvgLum == null || modLum == null)
            {
                return true;
            }
            int count = Math.Min(publicModAvgLum.Length, modLum.Length);
            for (int i = 0; i < count; i++)
            {
                double own = cabinetLum == 0 ? 0 : modLum[i] / cabinetLum;
                double pub = publicCabinetLum == 0 ? 0 : publicModAvgLum[i] / publicCabinetLum;
                double diff = isAbs ? Math.Abs(own - pub) : own - pub;
                if (diff > BThreshold)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Judges one colour of a cabinet (per-LED luminance, row by row) against the public
        /// data, as CabinetJudgingInformation asks: its mean against the public mean, each
        /// module against its mean, and its module profile against the public profile.
        /// </summary>
        public bool CheckCabinet(string color, double[] ledLum, int cols, int rows)
        {
            double publicLum;
            double[] publicMod;
            switch (color)
            {
                case "red": publicLum = PublicRedCabinetLum; publicMod = PublicRedModAvgLum; break;
                case "green": publicLum = PublicGreenCabinetLum; publicMod = PublicGreenModAvgLum; break;
                default: publicLum = PublicBlueCabinetLum; publicMod = PublicBlueModAvgLum; break;
            }
            double mean = 0;
            foreach (double lum in ledLum)
            {
                mean += lum;
            }
            mean /= ledLum.Length;
            if (CabinetJudgingInformation.IsCheckLum && publicLum > 0)
            {
                double ratio = mean / publicLum;
                if (ratio < _minCabinetAvgLumRadio || ratio > _maxCabinetAvgLumRadio)
                {
                    return false;
                }
            }
            if (InModCols <= 0 || InModRows <= 0)
            {
                return true;
            }
            double[] modAvg = ComputeCabinetModAvgLum(cols, rows, ledLum, InModCols, InModRows);
            uint[] modLum = new uint[modAvg.Length];
            for (int i = 0; i < modAvg.Length; i++)
            {
                modLum[i] = (uint)Math.Round(modAvg[i]);
            }
            if (!CompairModLumRadioEx(ComputeModLumRatio(modLum, mean, true), cols, rows, InModCols, InModRows, true))
            {
                return false;
            }
            return publicLum <= 0 || CompairDiffCabinetModLum(publicMod, modLum, publicLum, mean, true);
        }
    }
}
