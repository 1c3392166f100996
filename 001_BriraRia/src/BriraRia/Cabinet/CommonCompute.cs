/*
 * Builds shared ("public") correction parameters for LED display cabinets from per-cabinet data
 * stored through Form_Main.DBOperation and Form_Main.PublicParamData, or reloads a saved set of
 * them. ComputePublicParam reads every cabinet's red, green and blue average luminance, keeps at
 * most 50 cabinets, and hands them to ComputeAllCoe. ComputeAllCoe averages the cabinets and
 * filters them, calling itself again after each removal. It then derives module averages, a fitted
 * luminance curve, edge divisors, the β difference range and a mean NMSE. All results are written
 * into this instance's fields one step at a time, so a false return can leave some of them already
 * replaced. Callers must set InModCols and InModRows first, and IsConstraint decides whether
 * failing cabinets are removed or kept.
 */
using System;
using System.Collections.Generic;
using Nova.Database;
using System.Windows.Forms;
using Nova.Correct.Application;
using Nova.Correct;
using Nova.Correct.Base;
using Nova.Correct.Log;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Holds the state of one computation. An instance is never reset as a whole, so UnAccord,
    /// _minEdge and the public values carry over between runs unless the caller replaces them.
    /// </summary>
    public class CommonCompute
    {
        public CommonCompute()
        {
            // Field initializers run before this body, so the analyser receives the defaults 0.8,
            // 1.2, 0.4 and 0.2. Later changes to those properties, including the config bounds
            // written in ComputePublicParam, do not reach this constructor call.
            _am = new Nova.Correct.SingleColorHandle.AnalyseMeasure(_minCabinetAvgLumRadio, _maxCabinetAvgLumRadio, _cabinetModLumRadio, _diffCabinetModLumRadioMin);
        }


        /// <summary>
        /// ComputeAllCoe appends to this list at every removal, and this class never clears it. IDs
        /// from an earlier run stay in it unless the caller resets the list.
        /// </summary>
        private List<string> _unAccord = new List<string>();    //剔除的箱体ID

        /// <summary>
        /// When true, ComputeAllCoe keeps cabinets that fail the average-ratio, module-ratio and β
        /// checks, and it carries on even with fewer than MinPublicCount cabinets. When false, each
        /// failure removes the cabinet and restarts the computation on the smaller set.
        /// </summary>
        private bool _isConstraint;

        /// <summary>
        /// Turns on the β pass in ComputeAllCoe, which compares each cabinet's module luminance
        /// with the new public module averages. When false that whole pass is skipped.
        /// </summary>
        private bool _isDelB;

        #region 公共属性

        /// <summary>
        /// 是否约束模式
        /// </summary>
        public bool IsConstraint
        {
            get { return _isConstraint; }
            set { _isConstraint = value; }
        }

        /// <summary>
        /// 剔除了箱体的ID
        /// </summary>
        public List<string> UnAccord
        {
            get { return _unAccord; }
            set { _unAccord = value; }
        }

        public bool IsDelB
        {
            get { return _isDelB; }
            set { _isDelB = value; }
        }

        #endregion

        #region 公共参数变量

        private double _publicRedLum = 0;//公共参数红箱体平均亮度

        /// <summary>
        /// ComputeAllCoe sets this at every recursion level, so after a run it holds the red mean
        /// of the cabinets that survived filtering at the deepest level.
        /// </summary>
        public double PublicRedLum
        {
            get { return _publicRedLum; }
            set { _publicRedLum = value; }
        }//公共参数红箱体平均亮度

        private double _publicGreenLum = 0;//公共参数绿箱体平均亮度

        public double PublicGreenLum
        {
            get { return _publicGreenLum; }
            set { _publicGreenLum = value; }
        }

        private double _publiBlueLum = 0;//公共参数蓝箱体平均亮度

        /// <summary>
        /// Mirrors the blue cabinet mean in the same way as PublicRedLum and PublicGreenLum.
        /// </summary>
        public double PubliBlueLum
        {
            get { return _publiBlueLum; }
            set { _publiBlueLum = value; }
        }

        /// <summary>
        /// Working means used as divisors by the range check, the module-ratio checks and the β
        /// computations. CheckPublicParamIsHas fills them from the saved record instead of
        /// computing them.
        /// </summary>
        private double _publicRedCabinetLum = 0;//公共参数红箱体像素平均亮度
        private double _publicGreenCabinetLum = 0;//公共参数绿箱体像素平均亮度
        private double _publicBlueCabinetLum = 0;//公共参数蓝箱体像素平均亮度

        /// <summary>
        /// One value per module position. ComputeModLum writes them and CheckPublicParamIsHas loads
        /// them. The β pass and ComputeDiffRegion read them, so they must be set before either
        /// runs.
        /// </summary>
        private double[] _publicRedModAvgLum; //公共参数红箱体平均模块亮度
        private double[] _publicGreenModAvgLum;//公共参数绿箱体平均模块亮度
        private double[] _publicBlueModAvgLum;//公共参数蓝箱体平均模块亮度
        public double[] PublicRedModAvgLum
        {
            get { return _publicRedModAvgLum; }
            set { _publicRedModAvgLum = value; }
        }

        public double[] PublicGreenModAvgLum
        {
            get { return _publicGreenModAvgLum; }
            set { _publicGreenModAvgLum = value; }
        }

        public double[] PublicBlueModAvgLum
        {
            get { return _publicBlueModAvgLum; }
            set { _publicBlueModAvgLum = value; }
        }

        #endregion

        //公共参数像素数
        private int _inModCols = 0;

        /// <summary>
        /// Pixels per module across the cabinet. It must be non-zero before ComputeAllCoe reaches
        /// ComputeModLum, which divides PixelCols by it with integer division. ComputePublicParam
        /// does not set it, so the caller has to.
        /// </summary>
        public int InModCols
        {
            get { return _inModCols; }
            set { _inModCols = value; }
        }
        private int _inModRows = 0;

        /// <summary>
        /// Pixels per module down the cabinet. It has the same non-zero precondition as InModCols
        /// for ComputeModLum.
        /// </summary>
        public int InModRows
        {
            get { return _inModRows; }
            set { _inModRows = value; }
        }
        private int _pixelCols = 0;

        /// <summary>
        /// Cabinet width in pixels. ComputePublicParam assigns it, and it sizes the curve arrays
        /// and the module split.
        /// </summary>
        public int PixelCols
        {
            get { return _pixelCols; }
            set { _pixelCols = value; }
        }
        private int _pixelRows = 0;

        public int PixelRows
        {
            get { return _pixelRows; }
            set { _pixelRows = value; }
        }

        private int _pixelColInMod = 0;

        /// <summary>
        /// Used with PixelCols in ComputeDiffRegion to count modules per cabinet, rounded to the
        /// nearest integer: 128 pixels with 32 per module gives 4.
        /// </summary>
        public int PixelColInMod
        {
            get { return _pixelColInMod; }
            set { _pixelColInMod = value; }
        }
        private int _pixelRowInMod = 0;

        public int PixelRowInMod
        {
            get { return _pixelRowInMod; }
            set { _pixelRowInMod = value; }
        }

        //公共参数曲线三色
        private Dictionary<string, double[]> _dicCurve = new Dictionary<string, double[]>();

        /// <summary>
        /// Holds fitted curve coefficients under the keys "red", "green" and "blue". ComputeCurve
        /// replaces the whole dictionary, so a reference taken before a run keeps the old curves.
        /// CheckPublicParamIsHas instead clears and refills the existing one.
        /// </summary>
        public Dictionary<string, double[]> DicCurve
        {
            get { return _dicCurve; }
            set { _dicCurve = value; }
        }

        //公共参数边缘修正三色
        private Dictionary<string, EdgeCoeValue> _edgeReviseDiviser = new Dictionary<string, EdgeCoeValue>();

        /// <summary>
        /// Edge divisors under the color names. The parameterless ComputePublicEdgeDivisor updates
        /// entries in place, while the other two overloads assign a new dictionary.
        /// </summary>
        public Dictionary<string, EdgeCoeValue> EdgeReviseDiviser
        {
            get { return _edgeReviseDiviser; }
            set { _edgeReviseDiviser = value; }
        }

        #region 公共参数区间
        /// <summary>
        /// Lower bound on a cabinet's average divided by the public average. ComputePublicParam
        /// overwrites both bounds from CabinetLumMin and CabinetLumMax when a config is present.
        /// </summary>
        private double _minCabinetAvgLumRadio = 0.8; //箱体平均亮度最小比值

        public double MinCabinetAvgLumRadio
        {
            get { return _minCabinetAvgLumRadio; }
            set { _minCabinetAvgLumRadio = value; }
        }
        private double _maxCabinetAvgLumRadio = 1.2; //箱体平均亮度最大比值

        public double MaxCabinetAvgLumRadio
        {
            get { return _maxCabinetAvgLumRadio; }
            set { _maxCabinetAvgLumRadio = value; }
        }
        /// <summary>
        /// This class reads it only when building the analyser in the constructor.
        /// </summary>
        private double _cabinetModLumRadio = 0.4;    //箱体与模块亮度比值

        public double CabinetModLumRadio
        {
            get { return _cabinetModLumRadio; }
            set { _cabinetModLumRadio = value; }
        }
        private Dictionary<Nova.Correct.Base.LEDColorType, CIE_XYZ> _dicMeasValue = new Dictionary<Nova.Correct.Base.LEDColorType, CIE_XYZ>(); //箱体亮度最大值最小值

        public Dictionary<Nova.Correct.Base.LEDColorType, CIE_XYZ> DicMeasValue
        {
            get { return _dicMeasValue; }
            set { _dicMeasValue = value; }
        }
        //最小公共箱体数
        private int _minPublicCount = 3;

        /// <summary>
        /// ComputeAllCoe returns false when fewer cabinets than this remain, unless constraint mode
        /// is on.
        /// </summary>
        public int MinPublicCount
        {
            get { return _minPublicCount; }
            set { _minPublicCount = value; }
        }
        //公共参数箱体数
        private int _publicCount = 5;

        /// <summary>
        /// Threshold for IsPublicCabinetOver, compared with the count returned by
        /// GetCabinetNum("True").
        /// </summary>
        public int PublicCount
        {
            get { return _publicCount; }
            set { _publicCount = value; }
        }
        //箱体与箱体的差异区间
        private double _bDivisorMin = 0.003;
        private double _bDivisorMax = 0.008;

        /// <summary>
        /// Write-only setter. The two offsets are added to the mean module difference in
        /// ComputeDiffRegion, and the sums are scaled by the kept module count to give βmin and
        /// βmax.
        /// </summary>
        public double BDivisorMin
        {
            set { _bDivisorMin = value; }
        }

        public double BDivisorMax
        {
            set { _bDivisorMax = value; }
        }
        //差异比值
        private double _diffCabinetModLumRadioMin = 0.2;

        /// <summary>
        /// ComputeDiffRegion overwrites this with βmin through an out argument whenever the
        /// measurement read succeeds.
        /// </summary>
        public double DiffCabinetModLumRadioMin
        {
            get { return _diffCabinetModLumRadioMin; }
            set { _diffCabinetModLumRadioMin = value; }
        }
        private double _diffCabinetModLumRadioMax = 0.4;

        /// <summary>
        /// ComputeDiffRegion overwrites this with βmax through an out argument, in the same call
        /// that sets the minimum.
        /// </summary>
        public double DiffCabinetModLumRadioMax
        {
            get { return _diffCabinetModLumRadioMax; }
            set { _diffCabinetModLumRadioMax = value; }
        }
        //公共参数NMSE
        private Dictionary<string, double> _dicCabinetNMSE = new Dictionary<string, double>();

        /// <summary>
        /// Mean NMSE per color. ComputeNMSE fills it, or CheckPublicParamIsHas loads it from the
        /// "CabinetPublic" record.
        /// </summary>
        public Dictionary<string, double> DicCabinetNMSE
        {
            get { return _dicCabinetNMSE; }
            set { _dicCabinetNMSE = value; }
        }

        #endregion 公共参数区间

        //临时模块亮度数据
        private Dictionary<string, uint[]> _tempRedModLum = new Dictionary<string, uint[]>();
        /// <summary>
        /// These per-cabinet module luminance arrays, together with the red one above, are rebuilt
        /// at every ComputeAllCoe level and then averaged by ComputeModLum. In non-constraint mode
        /// they end up holding exactly the surviving cabinets.
        /// </summary>
        private Dictionary<string, uint[]> _tempGreenModLum = new Dictionary<string, uint[]>();
        private Dictionary<string, uint[]> _tempBlueModLum = new Dictionary<string, uint[]>();

        //计算曲线幂数
        private int _degrees = 3;

        /// <summary>
        /// Per-cabinet edge coefficients. ComputeAllCoe fills them and the parameterless
        /// ComputePublicEdgeDivisor reads them and then empties them. While they are empty, that
        /// method uses every cabinet in the database with unit divisors.
        /// </summary>
        private Dictionary<string, EdgeCoeValue> redEdgeCoef = new Dictionary<string, EdgeCoeValue>();
        private Dictionary<string, EdgeCoeValue> greenEdgeCoef = new Dictionary<string, EdgeCoeValue>();
        private Dictionary<string, EdgeCoeValue> blueEdgeCoef = new Dictionary<string, EdgeCoeValue>();

        /// <summary>
        /// Shared analyser that runs the ratio and β comparisons. ComputeAllCoe copies the pixel
        /// and module sizes into it before each check loop.
        /// </summary>
        Nova.Correct.SingleColorHandle.AnalyseMeasure _am;

        /// <summary>
        /// Clamp range used by the two ComputePublicEdgeDivisor overloads that clamp. _minEdge
        /// drops to 0.96 when LedInterval is 3 or less and keeps that value for later calls on this
        /// instance.
        /// </summary>
        private double _minEdge = 0.98;
        private double _maxEdge =  1.005;

        /// <summary>
        /// 检查是否达到公共箱体数
        /// </summary>
        public bool IsPublicCabinetOver()
        {
            // With the default PublicCount of 5, a count of 5 or more returns true and 4 returns
            // false.
            int num = Form_Main.DBOperation.GetCabinetNum("True");

            if (num >= _publicCount)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 检查公共参数是否存在
        /// </summary>
        /// <returns></returns>
        public bool CheckPublicParamIsHas()
        {
            // Loads saved shared parameters into the fields in a fixed order and stops at the
            // first failed read. A false result can therefore leave earlier values already
            // replaced.
            CabinetDBOperateResType res = CabinetDBOperateResType.DatabaseReadFail;

            //读取平均亮度
            Dictionary<string, double> dicAvgLum = new Dictionary<string, double>();
            // Reads the averages under the name "1". An empty result counts as absent. A non-empty
            // result that lacks the red, green or blue key throws KeyNotFoundException.
            res = Form_Main.DBOperation.GetCabinetAvgLumByCabinetName("1", "1", out dicAvgLum);

            if (res == CabinetDBOperateResType.OPERATION_SUCCESS)
            {
                if (dicAvgLum.Count <= 0)
                {
                    return false;
                }

                _publicRedCabinetLum = dicAvgLum["red"];
                _publicGreenCabinetLum = dicAvgLum["green"];
                _publicBlueCabinetLum = dicAvgLum["blue"];
            }
            else
            {
                return false;
            }

            //读取曲线
            double[] redData, greenData, blueData;
            // Reads the curve under "1" with true; any failure reports the saved parameters as
            // absent.
            res = Form_Main.DBOperation.GetCurve("1", true, out redData, out greenData, out blueData);

            if (res == CabinetDBOperateResType.OPERATION_SUCCESS)
            {
                // Clearing before Add is required because Dictionary.Add throws ArgumentException
                // on a key that is already present.
                _dicCurve.Clear();
                _dicCurve.Add("red", redData);
                _dicCurve.Add("green", greenData);
                _dicCurve.Add("blue", blueData);
            }
            else
            {
                return false;
            }

            //读取边缘
            EdgeCoeValue coeRed, coeGreen, coeBlue;
            // Unlike the other reads, a failed edge read does not return false. The previous
            // EdgeReviseDiviser is kept and loading continues.
            res = Form_Main.DBOperation.GetCabinetCorrectEdge("1", true, out coeRed, out coeGreen, out coeBlue);
            if (res == CabinetDBOperateResType.OPERATION_SUCCESS)
            {
                _edgeReviseDiviser.Clear();
                _edgeReviseDiviser.Add("red", coeRed);
                _edgeReviseDiviser.Add("green", coeGreen);
                _edgeReviseDiviser.Add("blue", coeBlue);
            }

            //读取模块平均亮度
            Dictionary<string, double[]> dicRedModAvgLum = new Dictionary<string, double[]>();
            // A single dictionary holds all three colors despite the variable's name. A missing
            // color key throws KeyNotFoundException.
            res = Form_Main.DBOperation.ReadCabinetModAvgLum(out dicRedModAvgLum);

            if (res == CabinetDBOperateResType.OPERATION_SUCCESS)
            {
                _publicRedModAvgLum = dicRedModAvgLum["red"];
                _publicGreenModAvgLum = dicRedModAvgLum["green"];
                _publicBlueModAvgLum = dicRedModAvgLum["blue"];
            }
            else
            {
                return false;
            }

            //读取NMSE
            double redNMSE, greenNMSE, blueNMSE;
            // NMSE is read under "CabinetPublic" rather than "1". Only after this succeeds does
            // the method report the parameters as present.
            res = Form_Main.DBOperation.ReadCabinetNMSE("CabinetPublic", true, out redNMSE, out greenNMSE, out blueNMSE);
            if (res == CabinetDBOperateResType.OPERATION_SUCCESS)
            {
                _dicCabinetNMSE.Clear();
                _dicCabinetNMSE.Add("red", redNMSE);
                _dicCabinetNMSE.Add("green", greenNMSE);
                _dicCabinetNMSE.Add("blue", blueNMSE);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 计算公共参数
        /// </summary>
        public bool ComputePublicParam(int pixelCols, int pixelRows, int pixelColInMod, int pixelRowInMod)
        {
            // Any zero size returns false before any state changes. Negative sizes are not
            // rejected here.
            if (pixelCols == 0 || pixelRows == 0 || pixelColInMod == 0 || pixelRowInMod == 0)
            {
                return false;
            }

            // The sizes are stored before any read, so they stay changed even when the method
            // later returns false.
            _pixelCols = pixelCols;
            _pixelRows = pixelRows;
            _pixelColInMod = pixelColInMod;
            _pixelRowInMod = pixelRowInMod;
            int publicCount = Form_Main.DBOperation.GetCabinetNum("True");

            Nova.Correct.SingleColorHandle.ThresholdInfo thd = new Nova.Correct.SingleColorHandle.ThresholdInfo();

            // Config values replace the analyser thresholds and the cabinet ratio bounds used by
            // the range check in ComputeAllCoe. Double.Parse throws FormatException on text that
            // is not a number. Without a config, a default ThresholdInfo is handed to the
            // analyser.
            if (Form_Main.ConfigDic != null)
            {
                thd.AThresholdMin = Double.Parse(Form_Main.ConfigDic["AthresholdMin"]);
                thd.AThresholdMax = Double.Parse(Form_Main.ConfigDic["AthresholdMax"]);
                thd.BThresholdMin = Double.Parse(Form_Main.ConfigDic["BthresholdMin"]);
                thd.BThresholdMax = Double.Parse(Form_Main.ConfigDic["BthresholdMax"]);
                thd.CabinetLumMin = Double.Parse(Form_Main.ConfigDic["CabinetLumMin"]);
                thd.CabinetLumMax = Double.Parse(Form_Main.ConfigDic["CabinetLumMax"]);
                _maxCabinetAvgLumRadio = thd.CabinetLumMax;
                _minCabinetAvgLumRadio = thd.CabinetLumMin;
            }

            _am.CurrentTresholdInfo = thd;

            Dictionary<string, double> dicRedCabinetLum, dicGreenCabinetLum, dicBlueCabinetLum;
            CabinetDBOperateResType res = CabinetDBOperateResType.DatabaseReadFail;
            // Reads every cabinet's averages for all three colors with the "0" argument. The three
            // dictionaries share keys and are filtered together from here on.
            res = Form_Main.DBOperation.GetAllCabinetAvgLum(out dicRedCabinetLum, out dicGreenCabinetLum, out dicBlueCabinetLum, "0");
            if (res == CabinetDBOperateResType.OPERATION_SUCCESS)
            {
                // The module buffers are emptied only when the read succeeds. On failure they keep
                // data from an earlier run.
                _tempRedModLum.Clear();
                _tempGreenModLum.Clear();
                _tempBlueModLum.Clear();
               
                // Keeps only the first 50 keys in the dictionary's enumeration order. Keys are
                // copied into a list first because removing from a Dictionary while enumerating it
                // throws. With 60 cabinets, keys 50 to 59 are removed from all three colors.
                int publicParaMaxBox = 50;
                if (dicRedCabinetLum.Count > publicParaMaxBox)
                {
                    List<string> cabinetIndex = new List<string>();
                    foreach (KeyValuePair<string, double> kvp in dicRedCabinetLum)
                    {
                        cabinetIndex.Add(kvp.Key);
                    }

                    for (int i = publicParaMaxBox; i < cabinetIndex.Count; i++)
                    {
                        dicRedCabinetLum.Remove(cabinetIndex[i]);
                        dicGreenCabinetLum.Remove(cabinetIndex[i]);
                        dicBlueCabinetLum.Remove(cabinetIndex[i]);
                    }
                }


                // The dictionaries are passed by ref, and ComputeAllCoe removes rejected cabinets
                // from them in place, so the caller's copies shrink too.
                if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 计算所有修正参数
        /// </summary>
        /// <param name="dicRedCabinetLum"></param>
        /// <param name="dicGreenCabinetLum"></param>
        /// <param name="dicBlueCabinetLum"></param>
        /// <returns></returns>
        private bool ComputeAllCoe(ref Dictionary<string, double> dicRedCabinetLum, ref Dictionary<string, double> dicGreenCabinetLum, ref Dictionary<string, double> dicBlueCabinetLum)
        {
            // Each call averages the current cabinets, then filters them. When a non-constraint
            // check fails, the call removes that cabinet, calls itself and returns that call's
            // result. Every recursive call follows at least one removal, so the depth is bounded
            // by the cabinet count, at most 50 when reached from ComputePublicParam.
            List<string> lstCabinetIndex = new List<string>();

            string key;

            // Keys are copied to an array so that removals inside the loops below do not disturb
            // iteration.
            string[] values = new string[dicRedCabinetLum.Keys.Count];
            dicRedCabinetLum.Keys.CopyTo(values, 0);

            _publicRedCabinetLum = 0;
            _publicGreenCabinetLum = 0;
            _publicBlueCabinetLum = 0;

            for (int i = 0; i < values.Length; i++)
            {
                key = values[i];
                _publicRedCabinetLum += dicRedCabinetLum[key];
                _publicGreenCabinetLum += dicGreenCabinetLum[key];
                _publicBlueCabinetLum += dicBlueCabinetLum[key];
            }
            // Plain means over the remaining cabinets; for example, red values 900, 1000 and 1100
            // give 1000. With no cabinets left, each mean is 0/0, which is NaN.
            _publicRedCabinetLum = _publicRedCabinetLum / dicRedCabinetLum.Count;
            _publicGreenCabinetLum = _publicGreenCabinetLum / dicGreenCabinetLum.Count;
            _publicBlueCabinetLum = _publicBlueCabinetLum / dicBlueCabinetLum.Count;

            // Mirrored into the public properties, so callers see the means of the level that ran
            // last.
            _publicRedLum = _publicRedCabinetLum;
            _publicGreenLum = _publicGreenCabinetLum;
            _publiBlueLum = _publicBlueCabinetLum;

            //如果公共箱体数不够则退出
            if (dicRedCabinetLum.Count < _minPublicCount)
            {
                // Too few cabinets ends the run with false only in non-constraint mode. Constraint
                // mode goes on with any count, even one.
                if (!IsConstraint)
                    return false;
            }

            values = new string[dicRedCabinetLum.Keys.Count];
            dicRedCabinetLum.Keys.CopyTo(values, 0);

            double dbTempRedLum;
            double dbTempGreenLum;
            double dbTempBlueLum;

            //比较箱体亮度是否处于最大值和最小值之间
            if (!_isConstraint)
            {
                // Range check: each color's cabinet average divided by the public average must lie
                // within [MinCabinetAvgLumRadio, MaxCabinetAvgLumRadio]. With a public red of 1000
                // and the defaults 0.8–1.2, a cabinet at 1250 (1.25) or 750 (0.75) is dropped.
                // Every failing cabinet of this pass is removed before one recursive call
                // recomputes the means.
                bool isAbRemove = false;
                for (int i = 0; i < values.Length; i++)
                {
                    key = values[i];
                    dbTempRedLum = dicRedCabinetLum[key] / _publicRedCabinetLum;
                    dbTempGreenLum = dicGreenCabinetLum[key] / _publicGreenCabinetLum;
                    dbTempBlueLum = dicBlueCabinetLum[key] / _publicBlueCabinetLum;
                    if (dbTempRedLum > _maxCabinetAvgLumRadio || dbTempRedLum < _minCabinetAvgLumRadio
                        || dbTempGreenLum > _maxCabinetAvgLumRadio || dbTempGreenLum < _minCabinetAvgLumRadio
                        || dbTempBlueLum > _maxCabinetAvgLumRadio || dbTempBlueLum < _minCabinetAvgLumRadio)
                    {
                        dicRedCabinetLum.Remove(key);
                        dicGreenCabinetLum.Remove(key);
                        dicBlueCabinetLum.Remove(key);
                        // Each removal is recorded once, because a removed key is absent from the
                        // dictionaries for all deeper levels.
                        _unAccord.Add(key);

                        isAbRemove = true;
                    }
                }
                if (isAbRemove == true)
                {
                    if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                    {
                        return false;
                    }
                    return true;
                }
            }
            //去除无法修正的数据后重新生成箱体编号列表
            lstCabinetIndex.Clear();
            for (int i = 0; i < values.Length; i++)
            {
                key = values[i];
                lstCabinetIndex.Add(key);
            }

            // Fresh dictionaries are created at each level, so module data gathered by a level
            // that recursed is discarded.
            _tempRedModLum = new Dictionary<string, uint[]>();
            _tempGreenModLum = new Dictionary<string, uint[]>();
            _tempBlueModLum = new Dictionary<string, uint[]>();

            //赋值用于比较分析性质和物理性质
            _am.PixelCols = _pixelCols;
            _am.PixelRows = _pixelRows;
            _am.InModCols = _inModCols;
            _am.InModRows = _inModRows;

            values = new string[dicRedCabinetLum.Keys.Count];
            dicRedCabinetLum.Keys.CopyTo(values, 0);
            // Reloads the cached public data when its red module entry count differs from the
            // current cabinet count, for example after a removal shrinks 12 cabinets to 11.
            if (Form_Main.PublicParamData.NRedModLum.Count != values.Length)
            {
                Form_Main.PublicParamData.LoadPublicParamData();
            }

            for (int i = 0; i < values.Length; i++)
            {

                key = values[i];
                uint[] redModLum, greenModLum, blueModLum;
                long colInMod, rowInMod;

                // Any failed module read ends the run with false, even in constraint mode.
                CabinetDBOperateResType res = Form_Main.PublicParamData.ReadCabModLumEx(key, out colInMod, out rowInMod, out redModLum, out greenModLum, out blueModLum); //读取模块数据

                if (res == CabinetDBOperateResType.OPERATION_SUCCESS)
                {
                    // Each color's module ratios against the public cabinet mean go through the
                    // analyser's check. On failure, non-constraint mode removes the cabinet and
                    // restarts, while constraint mode keeps its data. Red is checked first, so a
                    // cabinet that fails on red never has green or blue checked at this level.
                    if (!_am.CompairModLumRadioEx(_am.ComputeModLumRatio(redModLum, _publicRedCabinetLum, true), _pixelCols, _pixelRows, colInMod, rowInMod, true))
                    {
                        if (!_isConstraint)
                        {
                            dicRedCabinetLum.Remove(key);
                            dicGreenCabinetLum.Remove(key);
                            dicBlueCabinetLum.Remove(key);
                            _unAccord.Add(key);

                            if (_tempRedModLum.ContainsKey(key))
                            {
                                _tempRedModLum.Remove(key);
                            }
                            if (_tempGreenModLum.ContainsKey(key))
                            {
                                _tempGreenModLum.Remove(key);
                            }
                            if (_tempBlueModLum.ContainsKey(key))
                            {
                                _tempBlueModLum.Remove(key);
                            }

                            // The restart's result is returned directly, and the remaining keys of
                            // this loop are handled inside the recursive call.
                            if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                            {
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            // Constraint mode stores failing data as well, so ComputeModLum still
                            // averages every cabinet.
                            _tempRedModLum.Add(key, redModLum);
                        }
                    }
                    else
                    {
                        _tempRedModLum.Add(key, redModLum);
                    }

                    // The green check follows the same remove-and-restart or keep rule as red.
                    if (!_am.CompairModLumRadioEx(_am.ComputeModLumRatio(greenModLum, _publicGreenCabinetLum, true), _pixelCols, _pixelRows, colInMod, rowInMod, true))
                    {
                        if (!_isConstraint)
                        {
                            dicRedCabinetLum.Remove(key);
                            dicGreenCabinetLum.Remove(key);
                            dicBlueCabinetLum.Remove(key);
                            _unAccord.Add(key);

                            if (_tempRedModLum.ContainsKey(key))
                            {
                                _tempRedModLum.Remove(key);
                            }
                            if (_tempGreenModLum.ContainsKey(key))
                            {
                                _tempGreenModLum.Remove(key);
                            }
                            if (_tempBlueModLum.ContainsKey(key))
                            {
                                _tempBlueModLum.Remove(key);
                            }

                            if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                            {
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            _tempGreenModLum.Add(key, greenModLum);
                        }
                    }
                    else
                    {
                        _tempGreenModLum.Add(key, greenModLum);
                    }

                    // The blue check follows the same rule. Reaching the end of this body means
                    // all three colors were stored for this key.
                    if (!_am.CompairModLumRadioEx(_am.ComputeModLumRatio(blueModLum, _publicBlueCabinetLum, true), _pixelCols, _pixelRows, colInMod, rowInMod, true))
                    {
                        if (!_isConstraint)
                        {
                            dicRedCabinetLum.Remove(key);
                            dicGreenCabinetLum.Remove(key);
                            dicBlueCabinetLum.Remove(key);
                            _unAccord.Add(key);

                            if (_tempRedModLum.ContainsKey(key))
                            {
                                _tempRedModLum.Remove(key);
                            }
                            if (_tempGreenModLum.ContainsKey(key))
                            {
                                _tempGreenModLum.Remove(key);
                            }
                            if (_tempBlueModLum.ContainsKey(key))
                            {
                                _tempBlueModLum.Remove(key);
                            }

                            if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                            {
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            _tempBlueModLum.Add(key, blueModLum);
                        }
                    }
                    else
                    {
                        _tempBlueModLum.Add(key, blueModLum);
                    }

                }
                else
                {
                    // A read failure returns false for the whole computation, with the module
                    // buffers partly filled.
                    return false;
                }
            }

            //保存公共参数模块亮度数据
            ComputeModLum(_tempRedModLum, _tempGreenModLum, _tempBlueModLum, dicRedCabinetLum.Keys.Count);

            //创建箱体时，增加是否考虑 β 的比较计算
            if (this.IsDelB)
            {
                // β pass: each cabinet's module luminance is compared with the public module
                // averages computed just above. The module dictionaries hold every key here,
                // because the module checks either recursed or stored all three colors. values is
                // refreshed here and reused by the curve loop below.
                values = new string[dicRedCabinetLum.Keys.Count];
                dicRedCabinetLum.Keys.CopyTo(values, 0);
                for (int i = 0; i < values.Length; i++)
                {
                    key = values[i];
                    // Indexing _tempRedModLum[key] relies on that completeness. In constraint mode
                    // a failing cabinet is simply kept and checking moves on to the next color.
                    if (!_am.CompairDiffCabinetModLum(_publicRedModAvgLum, _tempRedModLum[key], _publicRedCabinetLum, dicRedCabinetLum[key], true))
                    {
                        if (!_isConstraint)
                        {
                            // A β failure leaves the module dictionaries untouched because the
                            // recursive call rebuilds them from scratch.
                            dicRedCabinetLum.Remove(key);
                            dicGreenCabinetLum.Remove(key);
                            dicBlueCabinetLum.Remove(key);
                            _unAccord.Add(key);

                            if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    if (!_am.CompairDiffCabinetModLum(_publicGreenModAvgLum, _tempGreenModLum[key], _publicGreenCabinetLum, dicGreenCabinetLum[key], true))
                    {
                        if (!_isConstraint)
                        {
                            dicRedCabinetLum.Remove(key);
                            dicGreenCabinetLum.Remove(key);
                            dicBlueCabinetLum.Remove(key);
                            _unAccord.Add(key);

                            if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                    if (!_am.CompairDiffCabinetModLum(_publicBlueModAvgLum, _tempBlueModLum[key], _publicBlueCabinetLum, dicBlueCabinetLum[key], true))
                    {
                        if (!_isConstraint)
                        {
                            dicRedCabinetLum.Remove(key);
                            dicGreenCabinetLum.Remove(key);
                            dicBlueCabinetLum.Remove(key);
                            _unAccord.Add(key);

                            if (!ComputeAllCoe(ref dicRedCabinetLum, ref dicGreenCabinetLum, ref dicBlueCabinetLum))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }

            }

            //相位和物理矫正 修正后书写文件
            List<Double[]> lstRedCurve = new List<double[]>();
            List<Double[]> lstGreenCurve = new List<double[]>();
            List<Double[]> lstBlueCurve = new List<double[]>();

            // Curves come from PublicParamData for the same keys. A failed read returns false
            // after the module averages above have already been stored.
            for (int i = 0; i < values.Length; i++)
            {
                key = values[i];
                double[] SingleRedCoef, SingleGreenCoef, SingleBlueCoef;
                CabinetDBOperateResType obTemp = Form_Main.PublicParamData.GetCurve(key, false, out SingleRedCoef, out SingleGreenCoef, out SingleBlueCoef);
                if (obTemp != CabinetDBOperateResType.OPERATION_SUCCESS)
                {
                    return false;
                }
                lstRedCurve.Add(SingleRedCoef);
                lstGreenCurve.Add(SingleGreenCoef);
                lstBlueCurve.Add(SingleBlueCoef);
            }

            //计算公共参数曲线
            if (!ComputeCurve(lstRedCurve, lstGreenCurve, lstBlueCurve, ref _dicCurve))
            {
                return false;
            }

            //读取边缘修正数据
            redEdgeCoef.Clear();
            greenEdgeCoef.Clear();
            blueEdgeCoef.Clear();

            EdgeCoeValue redCoef, greenCoef, blueCoef;
            for (int i = 0; i < lstCabinetIndex.Count; i++)
            {
                // Called here with false, whereas CheckPublicParamIsHas passes true with the name
                // "1".
                CabinetDBOperateResType obTemp = Form_Main.DBOperation.GetCabinetCorrectEdge(lstCabinetIndex[i], false, out redCoef, out greenCoef, out blueCoef);
                if (obTemp == CabinetDBOperateResType.OPERATION_SUCCESS)
                {
                    redEdgeCoef.Add(lstCabinetIndex[i], redCoef);
                    greenEdgeCoef.Add(lstCabinetIndex[i], greenCoef);
                    blueEdgeCoef.Add(lstCabinetIndex[i], blueCoef);
                }
            }

            //计算公共参数边缘修正
            ComputePublicEdgeDivisor();

            //计算公共参数的差异范围
            Dictionary<string, Nova.Database.CabinetPixelLum[]> dicCabinetLum;
            // βmin and βmax are written straight into the two fields through out arguments. If the
            // read fails, both keep their previous values.
            CabinetDBOperateResType rest = Form_Main.PublicParamData.ReadCabMeasures(lstCabinetIndex.ToArray(),_pixelCols,_pixelRows, out dicCabinetLum);
            if (rest == CabinetDBOperateResType.OPERATION_SUCCESS)
            {
                ComputeDiffRegion(dicCabinetLum, out _diffCabinetModLumRadioMin, out _diffCabinetModLumRadioMax);
            }

            //计算公共参数的NMSE
            double redNMSE, greenNMSE, blueNMSE;
            List<Double> lstRedNMSE = new List<double>();
            List<Double> lstGreenNMSE = new List<double>();
            List<Double> lstBlueNMSE = new List<double>();
            // NMSE must read successfully for every kept cabinet. Otherwise false is returned
            // after the curves and edges have already been replaced.
            for (int i = 0; i < lstCabinetIndex.Count; i++)
            {
                if (Form_Main.DBOperation.ReadCabinetNMSE(lstCabinetIndex[i], false, out redNMSE, out greenNMSE, out blueNMSE) == CabinetDBOperateResType.OPERATION_SUCCESS)
                {
                    lstRedNMSE.Add(redNMSE);
                    lstGreenNMSE.Add(greenNMSE);
                    lstBlueNMSE.Add(blueNMSE);
                }
                else
                {
                    return false;
                }
            }
            ComputeNMSE(lstRedNMSE, lstGreenNMSE, lstBlueNMSE);

            //输出参与计算公共参数的箱体ID
            try
            {
                // Writes a trace of the cabinet IDs used. The try/catch logs any exception instead
                // of failing a computation that has already finished.
                string strCabinetIds = string.Empty;
                for (int i = 0; i < lstCabinetIndex.Count; i++)
                {
                    strCabinetIds = strCabinetIds + lstCabinetIndex[i].ToString() + ",";
                }
                string strTrace = string.Format("计算公共参数箱体ID：{0}\r\n--------------------------------------------------------------------------------------\r\n\r\n\r\n\r\n", strCabinetIds);
                ErrMessageWrite.OutputTraceString(strTrace);
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(ex.ToString());
            }

            return true;
        }


        /// <summary>
        /// 计算公共边缘修正
        /// </summary>
        private void ComputePublicEdgeDivisor(Dictionary<string, EdgeCoeValue> redEdgeCoef, Dictionary<string, EdgeCoeValue> greenEdgeCoef, Dictionary<string, EdgeCoeValue> blueEdgeCoef)
        {
            // Trimmed mean per side and color: the largest and smallest values are dropped and the
            // rest are averaged. For example, top values 0.97, 0.99, 1.00 and 1.02 give (3.98 −
            // 1.02 − 0.97) / 2 = 0.995. Fewer than three entries leave the denominator zero or
            // negative.
            double topAvgR = 0, bottomAvgR = 0, leftAvgR = 0, rightAvgR = 0;
            double topAvgG = 0, bottomAvgG = 0, leftAvgG = 0, rightAvgG = 0;
            double topAvgB = 0, bottomAvgB = 0, leftAvgB = 0, rightAvgB = 0;
            double topMaxR = 0, bottomMaxR = 0, leftMaxR = 0, rightMaxR = 0;
            double topMaxG = 0, bottomMaxG = 0, leftMaxG = 0, rightMaxG = 0;
            double topMaxB = 0, bottomMaxB = 0, leftMaxB = 0, rightMaxB = 0;
            double topMinR = 2, bottomMinR = 2, leftMinR = 2, rightMinR = 2;
            double topMinG = 2, bottomMinG = 2, leftMinG = 2, rightMinG = 2;
            double topMinB = 2, bottomMinB = 2, leftMinB = 2, rightMinB = 2;

            foreach (string str in redEdgeCoef.Keys)
            {
                if (redEdgeCoef[str].CoeTop1 > topMaxR)
                {
                    topMaxR = redEdgeCoef[str].CoeTop1;
                }
                if (redEdgeCoef[str].CoeTop1 < topMinR)
                {
                    topMinR = redEdgeCoef[str].CoeTop1;
                }
                topAvgR += redEdgeCoef[str].CoeTop1;

                if (redEdgeCoef[str].CoeBottom1 > bottomMaxR)
                {
                    bottomMaxR = redEdgeCoef[str].CoeBottom1;
                }
                if (redEdgeCoef[str].CoeBottom1 < bottomMinR)
                {
                    bottomMinR = redEdgeCoef[str].CoeBottom1;
                }
                bottomAvgR += redEdgeCoef[str].CoeBottom1;

                if (redEdgeCoef[str].CoeLeft1 > leftMaxR)
                {
                    leftMaxR = redEdgeCoef[str].CoeLeft1;
                }
                if (redEdgeCoef[str].CoeLeft1 < leftMinR)
                {
                    leftMinR = redEdgeCoef[str].CoeLeft1;
                }
                leftAvgR += redEdgeCoef[str].CoeLeft1;

                if (redEdgeCoef[str].CoeRight1 > rightMaxR)
                {
                    rightMaxR = redEdgeCoef[str].CoeRight1;
                }
                if (redEdgeCoef[str].CoeRight1 < rightMinR)
                {
                    rightMinR = redEdgeCoef[str].CoeRight1;
                }
                rightAvgR += redEdgeCoef[str].CoeRight1;
            }
            // The divisor is Count − 2 because exactly one maximum and one minimum were
            // subtracted, even when several entries share those values.
            topAvgR = (topAvgR - topMaxR - topMinR) / (redEdgeCoef.Count - 2);
            bottomAvgR = (bottomAvgR - bottomMaxR - bottomMinR) / (redEdgeCoef.Count - 2);
            leftAvgR = (leftAvgR - leftMaxR - leftMinR) / (redEdgeCoef.Count - 2);
            rightAvgR = (rightAvgR - rightMaxR - rightMinR) / (redEdgeCoef.Count - 2);

            foreach (string str in greenEdgeCoef.Keys)
            {
                if (greenEdgeCoef[str].CoeTop1 > topMaxG)
                {
                    topMaxG = greenEdgeCoef[str].CoeTop1;
                }
                if (greenEdgeCoef[str].CoeTop1 < topMinG)
                {
                    topMinG = greenEdgeCoef[str].CoeTop1;
                }
                topAvgG += greenEdgeCoef[str].CoeTop1;

                if (greenEdgeCoef[str].CoeBottom1 > bottomMaxG)
                {
                    bottomMaxG = greenEdgeCoef[str].CoeBottom1;
                }
                if (greenEdgeCoef[str].CoeBottom1 < bottomMinG)
                {
                    bottomMinG = greenEdgeCoef[str].CoeBottom1;
                }
                bottomAvgG += greenEdgeCoef[str].CoeBottom1;

                if (greenEdgeCoef[str].CoeLeft1 > leftMaxG)
                {
                    leftMaxG = greenEdgeCoef[str].CoeLeft1;
                }
                if (greenEdgeCoef[str].CoeLeft1 < leftMinG)
                {
                    leftMinG = greenEdgeCoef[str].CoeLeft1;
                }
                leftAvgG += greenEdgeCoef[str].CoeLeft1;

                if (greenEdgeCoef[str].CoeRight1 > rightMaxG)
                {
                    rightMaxG = greenEdgeCoef[str].CoeRight1;
                }
                if (greenEdgeCoef[str].CoeRight1 < rightMinG)
                {
                    rightMinG = greenEdgeCoef[str].CoeRight1;
                }
                rightAvgG += greenEdgeCoef[str].CoeRight1;
            }
            topAvgG = (topAvgG - topMaxG - topMinG) / (greenEdgeCoef.Count - 2);
            bottomAvgG = (bottomAvgG - bottomMaxG - bottomMinG) / (greenEdgeCoef.Count - 2);
            leftAvgG = (leftAvgG - leftMaxG - leftMinG) / (greenEdgeCoef.Count - 2);
            rightAvgG = (rightAvgG - rightMaxG - rightMinG) / (greenEdgeCoef.Count - 2);

            foreach (string str in blueEdgeCoef.Keys)
            {
                if (blueEdgeCoef[str].CoeTop1 > topMaxB)
                {
                    topMaxB = blueEdgeCoef[str].CoeTop1;
                }
                if (blueEdgeCoef[str].CoeTop1 < topMinB)
                {
                    topMinB = blueEdgeCoef[str].CoeTop1;
                }
                topAvgB += blueEdgeCoef[str].CoeTop1;

                if (blueEdgeCoef[str].CoeBottom1 > bottomMaxB)
                {
                    bottomMaxB = blueEdgeCoef[str].CoeBottom1;
                }
                if (blueEdgeCoef[str].CoeBottom1 < bottomMinB)
                {
                    bottomMinB = blueEdgeCoef[str].CoeBottom1;
                }
                bottomAvgB += blueEdgeCoef[str].CoeBottom1;

                if (blueEdgeCoef[str].CoeLeft1 > leftMaxB)
                {
                    leftMaxB = blueEdgeCoef[str].CoeLeft1;
                }
                if (blueEdgeCoef[str].CoeLeft1 < leftMinB)
                {
                    leftMinB = blueEdgeCoef[str].CoeLeft1;
                }
                leftAvgB += blueEdgeCoef[str].CoeLeft1;

                if (blueEdgeCoef[str].CoeRight1 > rightMaxB)
                {
                    rightMaxB = blueEdgeCoef[str].CoeRight1;
                }
                if (blueEdgeCoef[str].CoeRight1 < rightMinB)
                {
                    rightMinB = blueEdgeCoef[str].CoeRight1;
                }
                rightAvgB += blueEdgeCoef[str].CoeRight1;
            }
            topAvgB = (topAvgB - topMaxB - topMinB) / (blueEdgeCoef.Count - 2);
            bottomAvgB = (bottomAvgB - bottomMaxB - bottomMinB) / (blueEdgeCoef.Count - 2);
            leftAvgB = (leftAvgB - leftMaxB - leftMinB) / (blueEdgeCoef.Count - 2);
            rightAvgB = (rightAvgB - rightMaxB - rightMinB) / (blueEdgeCoef.Count - 2);

            // The small-pitch floor of 0.96 stays in the field for every later call on this
            // instance.
            if (((CabinetParasData)(Form_Main.BindingParas.List[0])).LedInterval <= 3)  //如果点距参数是小的间距屏（点距小于等于3），修改 标准

            {
                _minEdge = 0.96;
            }

            //强制修正到 _minEdge（含）～_maxEdge（含）范围内
            if (topAvgR < _minEdge)
            {
                topAvgR = _minEdge;
            }
            if (topAvgR > _maxEdge)
            {
                topAvgR = _maxEdge;
            }

            if (bottomAvgR < _minEdge)
            {
                bottomAvgR = _minEdge;
            }
            if (bottomAvgR > _maxEdge)
            {
                bottomAvgR = _maxEdge;
            }

            if (leftAvgR < _minEdge)
            {
                leftAvgR = _minEdge;
            }
            if (leftAvgR > _maxEdge)
            {
                leftAvgR = _maxEdge;
            }

            if (rightAvgR < _minEdge)
            {
                rightAvgR = _minEdge;
            }
            if (rightAvgR > _maxEdge)
            {
                rightAvgR = _maxEdge;
            }

            if (topAvgG < _minEdge)
            {
                topAvgG = _minEdge;
            }
            if (topAvgG > _maxEdge)
            {
                topAvgG = _maxEdge;
            }

            if (bottomAvgG < _minEdge)
            {
                bottomAvgG = _minEdge;
            }
            if (bottomAvgG > _maxEdge)
            {
                bottomAvgG = _maxEdge;
            }

            if (leftAvgG < _minEdge)
            {
                leftAvgG = _minEdge;
            }
            if (leftAvgG > _maxEdge)
            {
                leftAvgG = _maxEdge;
            }

            if (rightAvgG < _minEdge)
            {
                rightAvgG = _minEdge;
            }
            if (rightAvgG > _maxEdge)
            {
                rightAvgG = _maxEdge;
            }

            if (topAvgB < _minEdge)
            {
                topAvgB = _minEdge;
            }
            if (topAvgB > _maxEdge)
            {
                topAvgB = _maxEdge;
            }

            if (bottomAvgB < _minEdge)
            {
                bottomAvgB = _minEdge;
            }
            if (bottomAvgB > _maxEdge)
            {
                bottomAvgB = _maxEdge;
            }

            if (leftAvgB < _minEdge)
            {
                leftAvgB = _minEdge;
            }
            if (leftAvgB > _maxEdge)
            {
                leftAvgB = _maxEdge;
            }

            if (rightAvgB < _minEdge)
            {
                rightAvgB = _minEdge;
            }
            if (rightAvgB > _maxEdge)
            {
                rightAvgB = _maxEdge;
            }

            // Each average is clamped into [_minEdge, _maxEdge]. With the defaults, 0.95 becomes
            // 0.98 (or 0.96 on small pitch) and 1.01 becomes 1.005. The dictionary is replaced
            // rather than updated.
            _edgeReviseDiviser = new Dictionary<string, EdgeCoeValue>();
            _edgeReviseDiviser.Add("red", new EdgeCoeValue(topAvgR, bottomAvgR, leftAvgR, rightAvgR));
            _edgeReviseDiviser.Add("green", new EdgeCoeValue(topAvgG, bottomAvgG, leftAvgG, rightAvgG));
            _edgeReviseDiviser.Add("blue", new EdgeCoeValue(topAvgB, bottomAvgB, leftAvgB, rightAvgB));

            {
                String strTrace = string.Format("边缘修正因子\r\n红：上 {0} 下 {1} 左 {2} 右 {3}\r\n绿：上 {4} 下 {5} 左 {6} 右 {7}\r\n蓝：上 {8} 下 {9} 左 {10} 右 {11}\r\n--------------------------------------------------------------------------------------\r\n\r\n\r\n\r\n",
                                               topAvgR, bottomAvgR, leftAvgR, rightAvgR, 
                                               topAvgG, bottomAvgG, leftAvgG, rightAvgG, 
                                               topAvgB, bottomAvgB, leftAvgB, rightAvgB);                
                // Logs the twelve clamped factors in red, green, blue order.
                ErrMessageWrite.OutputTraceString(strTrace);
            }
        }

        /// <summary>
        /// 根据各箱体的修正系数计算公共边缘修正
        /// </summary>
        private void ComputePublicEdgeDivisor()
        {
            // Each divisor is the mean coefficient of the whole cabinet divided by the mean
            // coefficient along one edge, per color. Coefficient arrays come in groups of 9 values
            // per row-and-column position, and offsets 0, 4 and 8 of each group are summed as red,
            // green and blue.
            double sumRed = 0;
            double sumGreen = 0;
            double sumBlue = 0;
            long centerCount = 0;
            double topSumRed = 0, bottomSumRed = 0, leftSumRed = 0, rightSumRed = 0;
            double topSumGreen = 0, bottomSumGreen = 0, leftSumGreen = 0, rightSumGreen = 0;
            double topSumBlue = 0, bottomSumBlue = 0, leftSumBlue = 0, rightSumBlue = 0;
            long sideCount = 0;
            long topBottomCount = 0;

            List<CainetCorrectInfo> lstCabinet;
            // Walks every cabinet returned by the database. When redEdgeCoef has entries, only the
            // cabinets present in it take part.
            Form_Main.DBOperation.GetAllCabinet(out lstCabinet);

            for (int i = 0; i < lstCabinet.Count; i++)
            {
                int rows = lstCabinet[i].Rows;
                int cols = lstCabinet[i].Cols;
                string cabinetName = lstCabinet[i].CabinetName;
                if (redEdgeCoef.Count > 0 && !redEdgeCoef.ContainsKey(cabinetName))
                {
                    continue;
                }

                ushort[] coef;
                CabinetDBOperateResType res = Form_Main.DBOperation.GetCoefByCabinetName(cabinetName, cols, rows, out coef);
                // Cabinets without a usable coefficient array are skipped and add nothing to any
                // count.
                if (res != CabinetDBOperateResType.OPERATION_SUCCESS || coef == null || coef.Length <= 0)
                {
                    continue;
                }

                //系数上限
                for (int j = 0; j < coef.Length; j++)
                {
                    // Every entry above 2457 is capped in place before any sum, so no single value
                    // above that enters the averages.
                    ushort maxCoef = 2457;
                    if (coef[j] > maxCoef)
                    {
                        coef[j] = maxCoef;
                    }
                }

                int length = coef.Length;
                // A row spans cols groups of 9 entries. Row r starts at r*rowLength, and its last
                // group starts rowLength − 9 later. With cols 4, rowLength is 36, and row 2 covers
                // entries 72 to 107, with its right group at 99.
                int rowLength = cols * 9;
                // The centre average uses every group of the cabinet, edges included.
                for (int j = 0; j < length; j += 9)
                {
                    sumRed += coef[j];
                    sumGreen += coef[j + 4];
                    sumBlue += coef[j + 8];
                    centerCount++;
                }

                //左右边缘
                for (int row = 0; row < rows; row++)
                {
                    int leftIndex = row * rowLength;
                    int rightIndex = leftIndex + rowLength - 9;
                    double coeLeftRed = 1, coeLeftGreen = 1, coeLeftBlue = 1;
                    double coeRightRed = 1, coeRightGreen = 1, coeRightBlue = 1;
                    // Each edge value is divided by the cabinet's own edge coefficient when edge
                    // data exist, otherwise by 1. For example, 2100 with CoeLeft1 1.05 adds 2000.
                    // The three tables are filled together, so a cabinet that passed the filter
                    // above is present in all three.
                    if (redEdgeCoef.Count > 0 && blueEdgeCoef.Count > 0 && greenEdgeCoef.Count > 0)
                    {
                        coeLeftRed = redEdgeCoef[cabinetName].CoeLeft1;
                        coeLeftGreen = greenEdgeCoef[cabinetName].CoeLeft1;
                        coeLeftBlue = blueEdgeCoef[cabinetName].CoeLeft1;
                        coeRightRed = redEdgeCoef[cabinetName].CoeRight1;
                        coeRightGreen = greenEdgeCoef[cabinetName].CoeRight1;
                        coeRightBlue = blueEdgeCoef[cabinetName].CoeRight1;
                    }
                    leftSumRed += coef[leftIndex] / coeLeftRed;
                    leftSumGreen += coef[leftIndex + 4] / coeLeftGreen;
                    leftSumBlue += coef[leftIndex + 8] / coeLeftBlue;
                    rightSumRed += coef[rightIndex] / coeRightRed;
                    rightSumGreen += coef[rightIndex + 4] / coeRightGreen;
                    rightSumBlue += coef[rightIndex + 8] / coeRightBlue;
                    // sideCount rises once per row, and left and right share it.
                    sideCount++;
                }

                //上下边缘
                ushort[] topRow = new ushort[rowLength];
                ushort[] bottomRow = new ushort[rowLength];
                Array.Copy(coef, topRow, rowLength);
                for (int j = 0; j < rowLength; j++)
                {
                    topRow[j] = coef[j];
                    bottomRow[j] = coef[length - rowLength + j];
                }
                for (int j = 0; j < rowLength; j += 9)
                {
                    double coeTopRed = 1, coeTopGreen = 1, coeTopBlue = 1;
                    double coeBottomRed = 1, coeBottomGreen = 1, coeBottomBlue = 1;
                    if (redEdgeCoef.Count > 0 && blueEdgeCoef.Count > 0 && greenEdgeCoef.Count > 0)
                    {
                        coeTopRed = redEdgeCoef[cabinetName].CoeTop1;
                        coeTopGreen = greenEdgeCoef[cabinetName].CoeTop1;
                        coeTopBlue = blueEdgeCoef[cabinetName].CoeTop1;
                        coeBottomRed = redEdgeCoef[cabinetName].CoeBottom1;
                        coeBottomGreen = greenEdgeCoef[cabinetName].CoeBottom1;
                        coeBottomBlue = blueEdgeCoef[cabinetName].CoeBottom1;
                    }
                    topSumRed += topRow[j] / coeTopRed;
                    topSumGreen += topRow[j + 4] / coeTopGreen;
                    topSumBlue += topRow[j + 8] / coeTopBlue;
                    bottomSumRed += bottomRow[j] / coeBottomRed;
                    bottomSumGreen += bottomRow[j + 4] / coeBottomGreen;
                    bottomSumBlue += bottomRow[j + 8] / coeBottomBlue;
                    // topBottomCount rises once per group along the row, and top and bottom share
                    // it.
                    topBottomCount++;
                }
            }

            // Counts are summed over all included cabinets, so larger cabinets weigh more. If no
            // cabinet was included, the counts stay 0 and every average becomes NaN.
            double avgRed = sumRed / centerCount;
            double avgGreen = sumGreen / centerCount;
            double avgBlue = sumBlue / centerCount;
            double avgTopRed = topSumRed / topBottomCount;
            double avgBottomRed = bottomSumRed / topBottomCount;
            double avgLeftRed = leftSumRed / sideCount;
            double avgRightRed = rightSumRed / sideCount;
            double avgTopGreen = topSumGreen / topBottomCount;
            double avgBottomGreen = bottomSumGreen / topBottomCount;
            double avgLeftGreen = leftSumGreen / sideCount;
            double avgRightGreen = rightSumGreen / sideCount;
            double avgTopBlue = topSumBlue / topBottomCount;
            double avgBottomBlue = bottomSumBlue / topBottomCount;
            double avgLeftBlue = leftSumBlue / sideCount;
            double avgRightBlue = rightSumBlue / sideCount;

            // Clearing the tables means a later call that does not refill them takes every cabinet
            // with unit divisors.
            redEdgeCoef.Clear();
            greenEdgeCoef.Clear();
            blueEdgeCoef.Clear();

            // Worked example: avgRed 2000 and avgTopRed 2100 give a top divisor of about 0.952.
            // This overload stores the ratios without the _minEdge/_maxEdge clamp that the other
            // two apply.
            EdgeCoeValue redEdge = new EdgeCoeValue(avgRed / avgTopRed, avgRed / avgBottomRed, avgRed / avgLeftRed, avgRed / avgRightRed);
            EdgeCoeValue greenEdge = new EdgeCoeValue(avgGreen / avgTopGreen, avgGreen / avgBottomGreen, avgGreen / avgLeftGreen, avgGreen / avgRightGreen);
            EdgeCoeValue blueEdge = new EdgeCoeValue(avgBlue / avgTopBlue, avgBlue / avgBottomBlue, avgBlue / avgLeftBlue, avgBlue / avgRightBlue);

            // Entries are overwritten in place, so any other keys already in the dictionary
            // survive.
            if (_edgeReviseDiviser == null)
            {
                _edgeReviseDiviser = new Dictionary<string, EdgeCoeValue>();
            }
            if (_edgeReviseDiviser.ContainsKey("red"))
            {
                _edgeReviseDiviser["red"] = redEdge;
            }
            else
            {
                _edgeReviseDiviser.Add("red", redEdge);
            }
            if (_edgeReviseDiviser.ContainsKey("green"))
            {
                _edgeReviseDiviser["green"] = greenEdge;
            }
            else
            {
                _edgeReviseDiviser.Add("green", greenEdge);
            }
            if (_edgeReviseDiviser.ContainsKey("blue"))
            {
                _edgeReviseDiviser["blue"] = blueEdge;
            }
            else
            {
                _edgeReviseDiviser.Add("blue", blueEdge);
            }

            // Only the local cabinet list is cleared.
            lstCabinet.Clear();
        }

        /// <summary>
        /// 根据平均系数与平均边缘计算公共边缘修正
        /// </summary>
        /// <param name="coefEdge"></param>
        /// <param name="avgCoef"></param>
        /// <param name="dicAvgEdge"></param>
        private void ComputePublicEdgeDivisor(Dictionary<string, EdgeCoeValue> coefEdge, double[] avgCoef, Dictionary<string, EdgeCoeValue> dicAvgEdge)
        {
            // First takes the ratio of the given edge coefficient to the average edge per side.
            // Then the avgCoef entry at 0, 4 or 8 is divided by that ratio and the result is
            // clamped. Example: a top value of 1000 over 1010 gives about 0.990, and with
            // avgCoef[0] at 1.0 the result 1.0101 is clamped to 1.005. avgCoef must hold at least
            // 9 entries.
            double topR = coefEdge["red"].CoeTop1 / dicAvgEdge["red"].CoeTop1;
            double bottomR = coefEdge["red"].CoeBottom1 / dicAvgEdge["red"].CoeBottom1;
            double leftR = coefEdge["red"].CoeLeft1 / dicAvgEdge["red"].CoeLeft1;
            double rightR = coefEdge["red"].CoeRight1 / dicAvgEdge["red"].CoeRight1;
            double topG = coefEdge["green"].CoeTop1 / dicAvgEdge["green"].CoeTop1;
            double bottomG = coefEdge["green"].CoeBottom1 / dicAvgEdge["green"].CoeBottom1;
            double leftG = coefEdge["green"].CoeLeft1 / dicAvgEdge["green"].CoeLeft1;
            double rightG = coefEdge["green"].CoeRight1 / dicAvgEdge["green"].CoeRight1;
            double topB = coefEdge["blue"].CoeTop1 / dicAvgEdge["blue"].CoeTop1;
            double bottomB = coefEdge["blue"].CoeBottom1 / dicAvgEdge["blue"].CoeBottom1;
            double leftB = coefEdge["blue"].CoeLeft1 / dicAvgEdge["blue"].CoeLeft1;
            double rightB = coefEdge["blue"].CoeRight1 / dicAvgEdge["blue"].CoeRight1;

            topR = avgCoef[0] / topR;
            bottomR = avgCoef[0] / bottomR;
            leftR = avgCoef[0] / leftR;
            rightR = avgCoef[0] / rightR;
            topG = avgCoef[4] / topG;
            bottomG = avgCoef[4] / bottomG;
            leftG = avgCoef[4] / leftG;
            rightG = avgCoef[4] / rightG;
            topB = avgCoef[8] / topB;
            bottomB = avgCoef[8] / bottomB;
            leftB = avgCoef[8] / leftB;
            rightB = avgCoef[8] / rightB;

            // Same small-pitch floor change as in the trimmed-mean overload, and it also persists
            // in the field.
            if (((CabinetParasData)(Form_Main.BindingParas.List[0])).LedInterval <= 3)  //如果点距参数是小的间距屏（点距小于等于3），修改 标准
            {
                _minEdge = 0.96;
            }

            //强制修正到 _minEdge（含）～_maxEdge（含）范围内
            topR = Math.Max(_minEdge, Math.Min(_maxEdge, topR));
            bottomR = Math.Max(_minEdge, Math.Min(_maxEdge, bottomR));
            leftR = Math.Max(_minEdge, Math.Min(_maxEdge, leftR));
            rightR = Math.Max(_minEdge, Math.Min(_maxEdge, rightR));
            topG = Math.Max(_minEdge, Math.Min(_maxEdge, topG));
            bottomG = Math.Max(_minEdge, Math.Min(_maxEdge, bottomG));
            leftG = Math.Max(_minEdge, Math.Min(_maxEdge, leftG));
            rightG = Math.Max(_minEdge, Math.Min(_maxEdge, rightG));
            topB = Math.Max(_minEdge, Math.Min(_maxEdge, topB));
            bottomB = Math.Max(_minEdge, Math.Min(_maxEdge, bottomB));
            leftB = Math.Max(_minEdge, Math.Min(_maxEdge, leftB));
            rightB = Math.Max(_minEdge, Math.Min(_maxEdge, rightB));

            // Replaces the dictionary with the clamped values and logs them in the same format as
            // the trimmed-mean overload.
            _edgeReviseDiviser = new Dictionary<string, EdgeCoeValue>();
            _edgeReviseDiviser.Add("red", new EdgeCoeValue(topR, bottomR, leftR, rightR));
            _edgeReviseDiviser.Add("green", new EdgeCoeValue(topG, bottomG, leftG, rightG));
            _edgeReviseDiviser.Add("blue", new EdgeCoeValue(topB, bottomB, leftB, rightB));

            string strTrace = string.Format("边缘修正因子\r\n红：上 {0} 下 {1} 左 {2} 右 {3}\r\n绿：上 {4} 下 {5} 左 {6} 右 {7}\r\n蓝：上 {8} 下 {9} 左 {10} 右 {11}\r\n--------------------------------------------------------------------------------------\r\n\r\n\r\n\r\n",
                                           topR, bottomR, leftR, rightR,
                                           topG, bottomG, leftG, rightG,
                                           topB, bottomB, leftB, rightB);
            ErrMessageWrite.OutputTraceString(strTrace);
        }

        /// <summary>
        /// 根据三色亮度数据计算公共参数曲线
        /// </summary>
        /// <param name="redLum"></param>
        /// <param name="greenLum"></param>
        /// <param name="blueLum"></param>
        /// <param name="dicCurve"></param>
        /// <returns></returns>
        private bool ComputeCurve(double[] redLum, double[] greenLum, double[] blueLum, ref Dictionary<string, double[]> dicCurve)
        {
            // All three arrays must have the same length. Otherwise the method returns false and
            // dicCurve is left as it was.
            if (redLum.Length != greenLum.Length || redLum.Length != blueLum.Length || greenLum.Length != blueLum.Length)
            {
                return false;
            }

            // A new dictionary is assigned through ref, which replaces _dicCurve when this is
            // reached from the list overload.
            dicCurve = new Dictionary<string, double[]>();

            // One Curve object with a single 1×1 partition is reused. Each color is initiated with
            // the cabinet's pixel rows and columns, fitted at degree _degrees (3) and
            // brightness-revised, and then its Curve_Coef is stored.
            Nova.Correct.Base.Curve curve = new Nova.Correct.Base.Curve();
            curve.PartitionCols = 1;
            curve.PartitionRows = 1;
            curve.CurrentPartCol = 0;
            curve.CurrentPartRow = 0;

            curve.Initiate(redLum, _pixelRows, _pixelCols, 8);
            curve.GetCurve(_degrees);
            curve.GetBrightRevise();
            dicCurve.Add("red", curve.Curve_Coef);

            curve.Initiate(greenLum, _pixelRows, _pixelCols, 8);
            curve.GetCurve(_degrees);
            curve.GetBrightRevise();
            dicCurve.Add("green", curve.Curve_Coef);

            curve.Initiate(blueLum, _pixelRows, _pixelCols, 8);
            curve.GetCurve(_degrees);
            curve.GetBrightRevise();
            dicCurve.Add("blue", curve.Curve_Coef);

            return true;
        }


        /// <summary>
        /// 计算公共参数的差异范围  参考妙  已经根据   箱体模块之间的关系  再加上差异程度与比   再根据像素行列数   形成的关系
        /// </summary>
        /// <param name="dicCabinetLum"></param>
        /// <param name="minValue"></param>
        /// <param name="MaxValue"></param>
        private void ComputeDiffRegion(Dictionary<string, Nova.Database.CabinetPixelLum[]> dicCabinetLum, out double minValue, out double MaxValue)
        {
            // Splits each cabinet's pixel measurements into three per-color arrays in pixel order
            // and passes them to the list overload.
            minValue = 0;
            MaxValue = 0;
            List<double[]> lstRedCurve = new List<double[]>();
            List<double[]> lstGreenCurve = new List<double[]>();
            List<double[]> lstBlueCurve = new List<double[]>();
            foreach (string key in dicCabinetLum.Keys)
            {
                double[] redCurve = new double[dicCabinetLum[key].Length];
                double[] greenCurve = new double[dicCabinetLum[key].Length];
                double[] blueCurve = new double[dicCabinetLum[key].Length];
                for (int i = 0; i < dicCabinetLum[key].Length; i++)
                {
                    redCurve[i] = dicCabinetLum[key][i].RLum;
                    greenCurve[i] = dicCabinetLum[key][i].GLum;
                    blueCurve[i] = dicCabinetLum[key][i].BLum;
                }
                lstRedCurve.Add(redCurve);
                lstGreenCurve.Add(greenCurve);
                lstBlueCurve.Add(blueCurve);
            }
            ComputeDiffRegion(lstRedCurve, lstGreenCurve, lstBlueCurve, out minValue, out MaxValue);
        }

        /// <summary>
        /// 计算公共参数的差异范围
        /// </summary>
        /// <param name="redCurve"></param>
        /// <param name="greenCurve"></param>
        /// <param name="blueCurve"></param>
        /// <param name="minValue"></param>
        /// <param name="MaxValue"></param>
        private void ComputeDiffRegion(List<double[]> listRedCurve, List<double[]> listGreenCurve, List<double[]> listBlueCurve, out double minValue, out double MaxValue)
        {
            // For each cabinet, the analyser averages its pixels into modules. It then computes
            // per-module differences against the public module averages, scaled by the public
            // cabinet mean.
            List<double[]> redAbs = new List<double[]>();
            List<double[]> greenAbs = new List<double[]>();
            List<double[]> blueAbs = new List<double[]>();

            for (int i = 0; i < listRedCurve.Count; i++)
            {
                //计算每个箱体的模块差异【模块矫正亮度/模块原始亮度/像素矫正亮度/像素原始亮度】
                redAbs.Add(_am.ComputeDiffCabinetModLum(this._publicRedModAvgLum, _am.ComputeCabinetModAvgLum(_pixelCols, _pixelRows, listRedCurve[i], _pixelColInMod, _pixelRowInMod), _publicRedCabinetLum));
                greenAbs.Add(_am.ComputeDiffCabinetModLum(this._publicGreenModAvgLum, _am.ComputeCabinetModAvgLum(_pixelCols, _pixelRows, listGreenCurve[i], _pixelColInMod, _pixelRowInMod), _publicGreenCabinetLum));
                blueAbs.Add(_am.ComputeDiffCabinetModLum(this._publicBlueModAvgLum, _am.ComputeCabinetModAvgLum(_pixelCols, _pixelRows, listBlueCurve[i], _pixelColInMod, _pixelRowInMod), _publicBlueCabinetLum));
            }

            // Bubble sort of each cabinet's differences into descending order. Green and blue are
            // sorted in the same loop using red's length, so all three arrays must be equally
            // long.
            double temp;
            //计算模块差异数值分布情况
            for (int i = 0; i < redAbs.Count; i++)
            {
                for (int j = 0; j < redAbs[i].Length; j++)
                {
                    for (int l = 0; l < redAbs[i].Length - 1 - j; l++)
                    {
                        if (redAbs[i][l] < redAbs[i][l + 1])
                        {
                            temp = redAbs[i][l + 1];
                            redAbs[i][l + 1] = redAbs[i][l];
                            redAbs[i][l] = temp;
                        }
                        if (greenAbs[i][l] < greenAbs[i][l + 1])
                        {
                            temp = greenAbs[i][l + 1];
                            greenAbs[i][l + 1] = greenAbs[i][l];
                            greenAbs[i][l] = temp;
                        }
                        if (blueAbs[i][l] < blueAbs[i][l + 1])
                        {
                            temp = blueAbs[i][l + 1];
                            blueAbs[i][l + 1] = blueAbs[i][l];
                            blueAbs[i][l] = temp;
                        }
                    }
                }
            }

            /*计算βmax\βmin算法
             * 1、计算模块差异数值分布情况并求均值
             * 2、over!（分布情况已知，βmin~βmax之间的模块数已知，故影响的情况已知）  A（0.01）*  1/6
             *NMSE影响 --> A*[10^［NMSE/10］]*1/6
             */
            int batchInRowCol = (int)((double)_pixelCols / (double)_pixelColInMod + 0.5);
            int batchInRowRow = (int)((double)_pixelRows / (double)_pixelRowInMod + 0.5);
            double single = 0;
            for (int i = 0; i < redAbs.Count; i++)
            {
                // Starting past the skipped count leaves out the largest differences, because each
                // array is now sorted in descending order.
                for (int j = (int)(batchInRowCol * batchInRowRow * 0.1); j < redAbs[i].Length; j++)
                {
                    single += redAbs[i][j];
                    single += greenAbs[i][j];
                    single += blueAbs[i][j];
                }
            }

            // In the example above, the sum is divided by 29 × 3 × the number of cabinets. With no
            // cabinets the result is 0/0, which is NaN, and the 0.01 cap below leaves NaN
            // unchanged.
            single = single / ((batchInRowCol * batchInRowRow - (int)(batchInRowCol * batchInRowRow * 0.1)) * 3 * redAbs.Count);

            // The mean difference is capped at 0.01, then each offset is added and the sum is
            // scaled by the kept module count. With single 0.005, βmin = (0.005 + 0.003) × 29 =
            // 0.232 and βmax = (0.005 + 0.008) × 29 = 0.377.
            if (single > 0.01)
                single = 0.01;
            minValue = (single + _bDivisorMin) * (batchInRowCol * batchInRowRow - (int)(batchInRowCol * batchInRowRow * 0.1));
            MaxValue = (single + _bDivisorMax) * (batchInRowCol * batchInRowRow - (int)(batchInRowCol * batchInRowRow * 0.1));
            ErrMessageWrite.OutputTraceString(String.Format("avg(f(x,y)-g(x,y)):{0}",single));
            ErrMessageWrite.OutputTraceString(String.Format("βmin:{0}", minValue));
            ErrMessageWrite.OutputTraceString(String.Format("βmax:{0}", MaxValue));
            string strTrace = string.Format("β阈值区间\r\navg(f(x,y)-g(x,y)):{0}\r\nβmin:{1}\r\nβmax:{2}\r\n--------------------------------------------------------------------------------------\r\n\r\n\r\n\r\n", single, minValue, MaxValue);
            ErrMessageWrite.OutputTraceString(strTrace);
        }

        /// <summary>
        /// 计算公共参数曲线
        /// </summary>
        /// <param name="listRedCurve"></param>
        /// <param name="listGreenCurve"></param>
        /// <param name="listBlueCurve"></param>
        /// <param name="dicCurve"></param>
        /// <returns></returns>
        private bool ComputeCurve(List<double[]> listRedCurve, List<double[]> listGreenCurve, List<double[]> listBlueCurve, ref Dictionary<string, double[]> dicCurve)
        {
            List<double[]> lstRedCurve = new List<double[]>();
            List<double[]> lstGreenCurve = new List<double[]>();
            List<double[]> lstBlueCurve = new List<double[]>();

            //合成曲线

            Nova.Correct.Base.Curve curve = new Nova.Correct.Base.Curve();

            // Accumulates per-pixel curve values across cabinets. The arrays are sized PixelRows ×
            // PixelCols, so an evaluated curve longer than that throws IndexOutOfRangeException.
            double[] redLum = new double[this._pixelRows * this._pixelCols];
            double[] greenLum = new double[this._pixelRows * this._pixelCols];
            double[] blueLum = new double[this._pixelRows * this._pixelCols];
            //为避免亮度为0 出现死像素
            int minLumValue_1 = 1;
            int minLumValue_2 = 1;
            int minLumValue_3 = 1;
            // Each cabinet's coefficients are turned back into per-pixel values at the same
            // degree, and values below 1 are counted as 1 before summing. Example: two cabinets at
            // one pixel with 0.4 and 3.0 sum to 4 and average 2.
            for (int rr = 0; rr < listRedCurve.Count; rr++)
            {
                Double[] redData = curve.GetCurve_Data(_degrees, this._pixelRows, this._pixelCols, listRedCurve[rr]);
                Double[] greenData = curve.GetCurve_Data(_degrees, this._pixelRows, this._pixelCols, listGreenCurve[rr]);
                Double[] blueData = curve.GetCurve_Data(_degrees, this._pixelRows, this._pixelCols, listBlueCurve[rr]);

                for (int ii = 0; ii < redData.Length; ii++)
                {
                    redLum[ii] += (redData[ii] < minLumValue_1) ? minLumValue_1 : redData[ii];
                    greenLum[ii] += (greenData[ii] < minLumValue_2) ? minLumValue_2 : greenData[ii];
                    blueLum[ii] += (blueData[ii] < minLumValue_3) ? minLumValue_3 : blueData[ii];
                }
            }

            // With no cabinets, the sums stay 0 and are not divided, and the zero arrays are still
            // fitted.
            if (listRedCurve.Count > 0)
            {
                for (int ll = 0; ll < redLum.Length; ll++)
                {
                    redLum[ll] = redLum[ll] / listRedCurve.Count;
                    greenLum[ll] = greenLum[ll] / listRedCurve.Count;
                    blueLum[ll] = blueLum[ll] / listRedCurve.Count;
                }
            }

            // The averaged per-pixel surface is refitted into one shared coefficient set per
            // color.
            if (!ComputeCurve(redLum, greenLum, blueLum, ref dicCurve))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 计算三色模块亮度  求每个固定箱体的各个模块亮度的平均值（将箱体分成3*3或8*4个区域，求相同相同位置的各个箱体对应的区域亮度的平均值）
        /// </summary>
        /// <param name="redModLum"></param>
        /// <param name="greenModLum"></param>
        /// <param name="blueModLum"></param>
        /// <param name="length"></param>
        private void ComputeModLum(Dictionary<string, uint[]> redModLum, Dictionary<string, uint[]> greenModLum, Dictionary<string, uint[]> blueModLum, int length)
        {
            // Modules per cabinet use integer division: 128 pixels with 20 per module gives 6. A
            // zero InModCols or InModRows throws DivideByZeroException.
            int modBatchCols = this.PixelCols / _inModCols;
            int modBatchRows = this.PixelRows / _inModRows;
            double[] avgRed = new double[modBatchCols * modBatchRows];
            double[] avgGreen = new double[modBatchCols * modBatchRows];
            double[] avgBlue = new double[modBatchCols * modBatchRows];
            for (int i = 0; i < modBatchCols * modBatchRows; i++)
            {
                double single_red = 0;
                double single_green = 0;
                double single_blue = 0;
                // Green and blue are indexed with red's keys, so every dictionary must hold an
                // array for each of those keys, each with at least modBatchCols × modBatchRows
                // entries.
                foreach (string str in redModLum.Keys)
                {
                    // Integer division: each module total is divided by its pixel count as a whole
                    // number before it is added. For example, 1000 over 64 pixels contributes 15,
                    // not 15.625.
                    single_red += (long)redModLum[str][i] / (_inModRows * _inModCols);
                    single_green += (long)greenModLum[str][i] / (_inModRows * _inModCols);
                    single_blue += (long)blueModLum[str][i] / (_inModRows * _inModCols);
                }

                // Each color is divided by its own cabinet count. An empty dictionary gives 0/0,
                // which is NaN.
                single_red = Double.Parse(single_red.ToString()) / redModLum.Count;
                single_green = Double.Parse(single_green.ToString()) / greenModLum.Count;
                single_blue = Double.Parse(single_blue.ToString()) / blueModLum.Count;
                avgRed[i] = single_red;

                avgGreen[i] = single_green;

                avgBlue[i] = single_blue;
            }
            // Replaces the public module averages that the β pass and ComputeDiffRegion read next.
            _publicRedModAvgLum = avgRed;
            _publicGreenModAvgLum = avgGreen;
            _publicBlueModAvgLum = avgBlue;
        }

        /// <summary>
        /// 计算公共参数NMSE
        /// </summary>
        /// <param name="redNMSE"></param>
        /// <param name="greenNMSE"></param>
        /// <param name="blueNMSE"></param>
        private void ComputeNMSE(List<double> redList, List<double> greenList, List<double> blueList)
        {
            // Plain mean per color over the listed cabinets; for example, 3, 4 and 5 give 4. An
            // empty list gives NaN. The dictionary is then cleared and refilled in place.
            double redNMSE = 0;
            double greenNMSE = 0;
            double blueNMSE = 0;
            for (int i = 0; i < redList.Count; i++)
            {
                redNMSE += redList[i];
            }

            for (int i = 0; i < greenList.Count; i++)
            {
                greenNMSE += greenList[i];
            }

            for (int i = 0; i < blueList.Count; i++)
            {
                blueNMSE += blueList[i];
            }
            redNMSE = redNMSE / redList.Count;
            greenNMSE = greenNMSE / greenList.Count;
            blueNMSE = blueNMSE / blueList.Count;
            _dicCabinetNMSE.Clear();
            _dicCabinetNMSE.Add("red", redNMSE);
            _dicCabinetNMSE.Add("green", greenNMSE);
            _dicCabinetNMSE.Add("blue", blueNMSE);
        }

    }
}
