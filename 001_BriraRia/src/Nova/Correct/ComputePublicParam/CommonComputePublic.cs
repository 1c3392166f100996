using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Correct.Base;
using Nova.Database;

namespace Nova.Correct.ComputePublicParam
{
    /// <summary>
    /// The public parameters of a project's cabinets, as the database tool computes them from a
    /// cabinet database: the cabinets whose mean luminance keeps within MinCabinetAvgLumRadio and
    /// MaxCabinetAvgLumRadio of the mean of all (dropping the worst and looking again until all
    /// keep) give the public luminance curve of each colour (their curves, asked for through
    /// GetCurveEvent or read from the database, averaged over the cabinet and fitted again) and
    /// the public edge factors (the mean of their edge factors without the highest and lowest,
    /// held within 0.98 and 1.005).
    /// </summary>
    public class CommonComputePublic
    {
        public delegate void GetCurveEventHandler(object sender, GetCurveEventArgs args);

        private const int Degrees = 3;
        private const double MinEdge = 0.98;
        private const double MaxEdge = 1.005;
        private static readonly string[] Colors = { "red", "green", "blue" };

        public CommonComputePublic()
        {
            TopIndex = 30;
            MinPublicCount = 3;
            MinCabinetAvgLumRadio = 0.8;
            MaxCabinetAvgLumRadio = 1.2;
            DicCurve = new Dictionary<string, double[]>();
            EdgeReviseDiviser = new Dictionary<string, EdgeCoeValue>();
            UnAccord = new List<string>();
        }

        /// <summary>Asks for a cabinet's curves; unanswered, they are read from the database.</summary>
        public event GetCurveEventHandler GetCurveEvent;

        /// <summary>The cabinet database the parameters are computed from.</summary>
        public ICabinetScreenAccessor ICabinetScreenAccessor { get; set; }

        /// <summary>At most this many cabinets take part.</summary>
        public int TopIndex { get; set; }

        /// <summary>Fewer cabinets left than this fails the computation (unless IsConstraint).</summary>
        public int MinPublicCount { get; set; }

        /// <summary>Whether every cabinet is kept, however far from the mean.</summary>
        public bool IsConstraint { get; set; }

        public bool IsDelB { get; set; }

        public double MinCabinetAvgLumRadio { get; set; }

        public double MaxCabinetAvgLumRadio { get; set; }

        public int InModCols { get; set; }

        public int InModRows { get; set; }

        public int PixelCols { get; set; }

        public int PixelRows { get; set; }

        /// <summary>The public curve of "red", "green" and "blue".</summary>
        public Dictionary<string, double[]> DicCurve { get; set; }

        /// <summary>The public edge factors of "red", "green" and "blue".</summary>
        public Dictionary<string, EdgeCoeValue> EdgeReviseDiviser { get; set; }

        /// <summary>The cabinets dropped.</summary>
        public List<string> UnAccord { get; private set; }

        public bool ComputePublicParam(int pixelCols, int pixelRows, int pixelColInMod, int pixelRowInMod)
        {
            if (pixelCols == 0 || pixelRows == 0 || pixelColInMod == 0 || pixelRowInMod == 0 || ICabinetScreenAccessor == null)
            {
                return false;
            }
            PixelCols = pixelCols;
            PixelRows = pixelRows;

            Dictionary<string, double> red, green, blue;
            if (ICabinetScreenAccessor.GetAllCabinetAvgLum(out red, out green, out blue, "0") != CabinetDBOperateResType.Success)
            {
                return false;
            }
            List<string> cabinets = red.Keys.Where(k => green.ContainsKey(k) && blue.ContainsKey(k)).Take(TopIndex).ToList();
            UnAccord.Clear();
            while (!IsConstraint && cabinets.Count > 0)
            {
                List<string> outside = cabinets.Where(k => !Within(red, cabinets, k) || !Within(green, cabinets, k) || !Within(blue, cabinets, k)).ToList();
                if (outside.Count == 0)
                {
                    break;
                }
                string worst = outside.OrderByDescending(k => Math.Max(Distance(red, cabinets, k), Math.Max(Distance(green, cabinets, k), Distance(blue, cabinets, k)))).First();
                cabinets.Remove(worst);
                UnAccord.Add(worst);
            }
            if (cabinets.Count == 0 || (cabinets.Count < MinPublicCount && !IsConstraint))
            {
                return false;
            }
            return ComputeCurves(cabinets) && ComputeEdges(cabinets);
        }

        private bool Within(Dictionary<string, double> lum, List<string> cabinets, string key)
        {
            double ratio = lum[key] / cabinets.Average(k => lum[k]);
            return ratio >= MinCabinetAvgLumRadio && ratio <= MaxCabinetAvgLumRadio;
        }

        private static double Distance(Dictionary<string, double> lum, List<string> cabinets, string key)
        {
            return Math.Abs(lum[key] / cabinets.Average(k => lum[k]) - 1);
        }

        private bool ComputeCurves(List<string> cabinets)
        {
            Curve curve = new Curve();
            double[][] sums = { new double[PixelRows * PixelCols], new double[PixelRows * PixelCols], new double[PixelRows * PixelCols] };
            int count = 0;
            foreach (string cabinet in cabinets)
            {
                double[][] curves;
                if (!GetCurves(cabinet, out curves))
                {
                    continue;
                }
                for (int c = 0; c < 3; c++)
                {
                    double[] surface = curve.GetCurve_Data(Degrees, PixelRows, PixelCols, curves[c]);
                    for (int i = 0; i < surface.Length; i++)
                    {
                        sums[c][i] += Math.Max(1, surface[i]);
                    }
                }
                count++;
            }
            if (count == 0)
            {
                return false;
            }
            DicCurve = new Dictionary<string, double[]>();
            for (int c = 0; c < 3; c++)
            {
                double[] mean = sums[c].Select(v => v / count).ToArray();
                curve.Initiate(mean, PixelRows, PixelCols, 8);
                curve.GetCurve(Degrees);
                curve.GetBrightRevise();
                DicCurve.Add(Colors[c], curve.Curve_Coef);
            }
            return true;
        }

        private bool GetCurves(string cabinet, out double[][] curves)
        {
            curves = new double[3][];
            if (GetCurveEvent != null)
            {
                GetCurveEventArgs args = new GetCurveEventArgs(cabinet);
                GetCurveEvent(this, args);
                curves[0] = args.DRedCurve;
                curves[1] = args.DGreenCurve;
                curves[2] = args.DBlueCurve;
                return args.Result && curves.All(c => c != null);
            }
            return ICabinetScreenAccessor.GetCurve(cabinet, false, out curves[0], out curves[1], out curves[2]) == CabinetDBOperateResType.Success
                && curves.All(c => c != null);
        }

        private bool ComputeEdges(List<string> cabinets)
        {
            List<EdgeCoeValue>[] edges = { new List<EdgeCoeValue>(), new List<EdgeCoeValue>(), new List<EdgeCoeValue>() };
            foreach (string cabinet in cabinets)
            {
                EdgeCoeValue r, g, b;
                if (ICabinetScreenAccessor.GetCabinetCorrectEdge(cabinet, false, out r, out g, out b) == CabinetDBOperateResType.Success)
                {
                    edges[0].Add(r);
                    edges[1].Add(g);
                    edges[2].Add(b);
                }
            }
            EdgeReviseDiviser = new Dictionary<string, EdgeCoeValue>();
            for (int c = 0; c < 3; c++)
            {
                EdgeReviseDiviser.Add(Colors[c], new EdgeCoeValue(
                    PublicEdge(edges[c].Select(e => e.CoeTop1)), PublicEdge(edges[c].Select(e => e.CoeBottom1)),
                    PublicEdge(edges[c].Select(e => e.CoeLeft1)), PublicEdge(edges[c].Select(e => e.CoeRight1))));
            }
            return true;
        }

        /// <summary>
        /// The mean without the highest and lowest (when there are more than two), held within
        /// MinEdge and MaxEdge; 1 with no values.
        /// </summary>
        private static double PublicEdge(IEnumerable<double> values)
        {
            List<double> sorted = values.OrderBy(v => v).ToList();
            if (sorted.Count == 0)
            {
                return 1;
            }
            if (sorted.Count > 2)
            {
                sorted = sorted.GetRange(1, sorted.Count - 2);
            }
            return Math.Max(MinEdge, Math.Min(MaxEdge, sorted.Average()));
        }
    }
}
