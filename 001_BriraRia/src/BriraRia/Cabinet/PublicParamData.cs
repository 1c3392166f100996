/*
 * Caches per-cabinet calibration data in memory, keyed by cabinet name: per-channel average
 * luminance, module luminance arrays and voltage curve coefficients. Coefficients and per-pixel
 * target luminance are instead written as binary files under TempData, and only their paths are
 * kept. Data enters in two ways. LoadPublicParamData pulls every cabinet from the database, and
 * StartLoadInitParamData runs it on a background thread that reports success through
 * LoadPublicParamDataEvent. AddCabinetParamData stores a single cabinet. The read methods return
 * CabinetDBOperateResType the same way the database calls do, and file reads go through a binder
 * that accepts only double[], CabinetPixelLum[] and CabinetPixelLum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Nova.Database;
using Nova.Correct.Application;

namespace BriraRia.Cabinet
{
    public class PublicParamData
    {
        /// <summary>
        /// Average luminance per cabinet, one dictionary per channel. LoadPublicParamData replaces
        /// these wholesale with the database output, while AddCabinetParamData replaces single
        /// entries.
        /// </summary>
        private Dictionary<string, double> _dicRedCabinetLum = new Dictionary<string, double>();
        private Dictionary<string, double> _dicGreenCabinetLum = new Dictionary<string, double>();
        private Dictionary<string, double> _dicBlueCabinetLum = new Dictionary<string, double>();
        /// <summary>最开始的模组亮度信息</summary>
        private Dictionary<string, uint[]> _nRedModLum = new Dictionary<string, uint[]>();
        /// <summary>最开始的模组亮度信息</summary>
        private Dictionary<string, uint[]> _nGreenModLum = new Dictionary<string, uint[]>();
        /// <summary>最开始的模组亮度信息</summary>
        private Dictionary<string, uint[]> _nBlueModLum = new Dictionary<string, uint[]>();
        /// <summary>
        /// Voltage curve coefficients per cabinet and channel. AddCabinetParamData stores copies of
        /// the caller's arrays, while LoadPublicParamData stores the arrays the database call
        /// returns.
        /// </summary>
        private Dictionary<string, double[]> _dRedCurve = new Dictionary<string, double[]>();
        private Dictionary<string, double[]> _dGreenCurve = new Dictionary<string, double[]>();
        private Dictionary<string, double[]> _dBlueCurve = new Dictionary<string, double[]>();
        private Dictionary<string, double[]> _dicCoefInfo = new Dictionary<string, double[]>();
        /// <summary>
        /// Maps a cabinet name to the .c file that holds its coefficients serialized as double[].
        /// </summary>
        private Dictionary<string, string> _dicCoefFilePath = new Dictionary<string, string>();
        /// <summary>每个箱体的最初校正目标，发送给计算程序使用</summary>
        private Dictionary<string, CabinetPixelLum[]> _dicCabinetLum = new Dictionary<string, CabinetPixelLum[]>();
        /// <summary>
        /// Maps a cabinet name to the .l file that holds its serialized CabinetPixelLum[].
        /// ReadCabMeasures can only return cabinets listed here.
        /// </summary>
        private Dictionary<string, string> _dicCabinetLumFilePath = new Dictionary<string, string>();
        /// <summary>所有箱体平均系数</summary>
        private double[] _dAvgCoef;
        /// <summary>所有箱体平均系数的箱体数量</summary>
        private int _avgCoefCount = 0;

        /// <summary>保存各个箱体的文件路径</summary>
        private string fileBasePath = Path.Combine(Application.StartupPath, "TempData");
        /// <summary>像素列数</summary>
        private int _pixelCols = 0;
        /// <summary>像素行数</summary>
        private int _pixelRows = 0;
        /// <summary>箱体的摆放列数</summary>
        private long _lModCols = 0;
        /// <summary>箱体的摆放行数</summary>
        private long _lModRows = 0;

        /// <summary>
        /// 箱体红色所有校正补偿的符合函数
        /// </summary>
        public Dictionary<string, double> DicRedCabinetLum
        {
            get { return _dicRedCabinetLum; }
            set { _dicRedCabinetLum = value; }
        }

        /// <summary>
        /// 箱体绿色所有校正补偿的符合函数
        /// </summary>
        public Dictionary<string, double> DicGreenCabinetLum
        {
            get { return _dicGreenCabinetLum; }
            set { _dicGreenCabinetLum = value; }
        }

        /// <summary>
        /// 箱体蓝色所有校正补偿的符合函数
        /// </summary>
        public Dictionary<string, double> DicBlueCabinetLum
        {
            get { return _dicBlueCabinetLum; }
            set { _dicBlueCabinetLum = value; }
        }

        /// <summary>
        /// 每个箱体的模组亮度信息
        /// </summary>
        public Dictionary<string, uint[]> NRedModLum
        {
            get { return _nRedModLum; }
            set { _nRedModLum = value; }
        }

        /// <summary>
        /// 每个箱体的模组亮度信息
        /// </summary>
        public Dictionary<string, uint[]> NGreenModLum
        {
            get { return _nGreenModLum; }
            set { _nGreenModLum = value; }
        }

        /// <summary>
        /// 每个箱体的模组亮度信息
        /// </summary>
        public Dictionary<string, uint[]> NBlueModLum
        {
            get { return _nBlueModLum; }
            set { _nBlueModLum = value; }
        }

        /// <summary>
        /// 箱体数据的红色电压曲线
        /// </summary>
        public Dictionary<string, double[]> DRedCurve
        {
            get { return _dRedCurve; }
            set { _dRedCurve = value; }
        }

        /// <summary>
        /// 箱体数据的绿色电压曲线
        /// </summary>
        public Dictionary<string, double[]> DGreenCurve
        {
            get { return _dGreenCurve; }
            set { _dGreenCurve = value; }
        }

        /// <summary>
        /// 箱体数据的蓝色电压曲线
        /// </summary>
        public Dictionary<string, double[]> DBlueCurve
        {
            get { return _dBlueCurve; }
            set { _dBlueCurve = value; }
        }

        /// <summary>
        /// 箱体系数
        /// </summary>
        public Dictionary<string, double[]> DicCoefInfo
        {
            get { return _dicCoefInfo; }
            set { _dicCoefInfo = value; }
        }

        /// <summary>
        /// 每个箱体最初的校正目标
        /// </summary>
        public Dictionary<string, CabinetPixelLum[]> DicCabinetLum
        {
            // After LoadPublicParamData runs, each value here is null, because the array is
            // written to its .l file and then dropped; ReadCabMeasures reads the data back from
            // disk.
            get { return _dicCabinetLum; }
            set { _dicCabinetLum = value; }
        }

        /// <summary>
        /// 箱体平均系数
        /// </summary>
        public double[] DAvgCoef
        {
            // Stays null until LoadPublicParamData reads the average coefficients, and keeps its
            // old value when a load finds no cabinets.
            get { return _dAvgCoef; }
            set { _dAvgCoef = value; }
        }

        /// <summary>像素列数</summary>
        public int PixelCols
        {
            // LoadPublicParamData passes this and PixelRows to the database read of target
            // luminance, so set both before loading; otherwise they stay 0.
            get { return _pixelCols; }
            set { _pixelCols = value; }
        }

        /// <summary>像素行数</summary>
        public int PixelRows
        {
            get { return _pixelRows; }
            set { _pixelRows = value; }
        }

        /// <summary> 加载数据成功后触发 </summary>
        public event LoadPublicParamDataEventHandler LoadPublicParamDataEvent;

        /// <summary> 加载数据成功后触发 </summary>
        private void OnLoadPublicParamDataEvent(object sender, LoadPublicParamDataEventArgs e)
        {
            // When raised from LoadData, handlers run on the load thread, so handlers that touch
            // Windows Forms controls need to marshal to the UI thread.
            if (LoadPublicParamDataEvent != null)
            {
                LoadPublicParamDataEvent(sender, e);
            }
        }

        /// <summary>
        /// Thread that runs LoadData; null until the first StartLoadInitParamData call.
        /// </summary>
        private Thread _loadThread = null;
        /// <summary>开始加载初始参数的数据</summary>
        public void StartLoadInitParamData()
        {
            // A Thread object can be started only once, so the existing one is reused only while
            // it is still unstarted; any thread that has started or finished is replaced by a new
            // one.
            if (_loadThread == null || _loadThread.ThreadState != System.Threading.ThreadState.Unstarted)
            {
                _loadThread = new Thread(LoadData);
            }
            _loadThread.Start();
        }

        /// <summary>
        /// 添加一个箱体到参数中
        /// </summary>
        /// <param name="strCabinetName">箱体名字</param>
        /// <param name="cabinetAvgLum">箱体平均亮度</param>
        /// <param name="cabinetModAvgLum">模组平均亮度</param>
        /// <param name="lModCols">箱体摆放列数</param>
        /// <param name="lModeRows">箱体摆放行数</param>
        /// <param name="redCurveCoef">红色电压曲线系数</param>
        /// <param name="greenCurveCoef">绿色电压曲线系数</param>
        /// <param name="blueCurveCoef">蓝色电压曲线系数</param>
        /// <param name="coefs">箱体系数</param>
        /// <param name="oldRedOrgLum">每个箱体的校正目标红色</param>
        /// <param name="oldGreenOrgLum">每个箱体的校正目标绿色</param>
        /// <param name="oldBlueOrgLum">每个箱体的校正目标蓝色</param>
        /// <param name="_resultEdgeCoefDic">箱体接缝目标</param>
        public void AddCabinetParamData(string strCabinetName, Dictionary<string, double> cabinetAvgLum, Dictionary<string, uint[]> cabinetModAvgLum,
            long lModCols, long lModeRows, double[] redCurveCoef, double[] greenCurveCoef, double[] blueCurveCoef, ushort[] coefs, 
            double[] oldRedOrgLum, double[] oldGreenOrgLum, double[] oldBlueOrgLum, Dictionary<string, EdgeCoeValueEx> _resultEdgeCoefDic)
        {
            //保存箱体的平均亮度
            if (_dicRedCabinetLum.ContainsKey(strCabinetName))
            {
                _dicRedCabinetLum.Remove(strCabinetName);
            }
            // Removing the old entry first keeps the following Add from throwing on a duplicate
            // key. If the input has no "red" key, the cabinet ends up with no red average at all
            // rather than keeping the previous one.
            if (cabinetAvgLum.ContainsKey("red"))
            {
                _dicRedCabinetLum.Add(strCabinetName, cabinetAvgLum["red"]);
            }

            if (_dicGreenCabinetLum.ContainsKey(strCabinetName))
            {
                _dicGreenCabinetLum.Remove(strCabinetName);
            }
            if (cabinetAvgLum.ContainsKey("green"))
            {
                _dicGreenCabinetLum.Add(strCabinetName, cabinetAvgLum["green"]);
            }

            if (_dicBlueCabinetLum.ContainsKey(strCabinetName))
            {
                _dicBlueCabinetLum.Remove(strCabinetName);
            }
            if (cabinetAvgLum.ContainsKey("blue"))
            {
                _dicBlueCabinetLum.Add(strCabinetName, cabinetAvgLum["blue"]);
            }

            //保存箱体模组平均亮度
            uint[] pCabinetRedModAvgLum = cabinetModAvgLum.ContainsKey("red") ? cabinetModAvgLum["red"].ToArray() : null;
            uint[] pCabinetGreenModAvgLum = cabinetModAvgLum.ContainsKey("green") ? cabinetModAvgLum["green"].ToArray() : null;
            uint[] pCabinetBlueModAvgLum = cabinetModAvgLum.ContainsKey("blue") ? cabinetModAvgLum["blue"].ToArray() : null;
            // The module arrays taken above are ToArray copies, so later changes by the caller do
            // not reach the cache. A channel missing from the input leaves the cabinet with no
            // entry for that channel.
            if (_nRedModLum.ContainsKey(strCabinetName))
            {
                _nRedModLum.Remove(strCabinetName);
            }
            if(cabinetModAvgLum.ContainsKey("red"))
            {
                _nRedModLum.Add(strCabinetName, pCabinetRedModAvgLum);
            }

            if (_nGreenModLum.ContainsKey(strCabinetName))
            {
                _nGreenModLum.Remove(strCabinetName);
            }
            if(cabinetModAvgLum.ContainsKey("green"))
            {
                _nGreenModLum.Add(strCabinetName, pCabinetGreenModAvgLum);
            }

            if (_nBlueModLum.ContainsKey(strCabinetName))
            {
                _nBlueModLum.Remove(strCabinetName);
            }
            if(cabinetModAvgLum.ContainsKey("blue"))
            {
                _nBlueModLum.Add(strCabinetName, pCabinetBlueModAvgLum);
            }

            //保存箱体曲线系数
            double[] pCabinetRedCurveCoef = new double[redCurveCoef.Length];
            // These three curve arrays are required: a null one throws here. By then the average
            // and module luminance entries above have already been replaced, and no curve entry
            // has changed yet.
            redCurveCoef.CopyTo(pCabinetRedCurveCoef, 0);
            double[] pCabinetGreenCurveCoef = new double[greenCurveCoef.Length];
            greenCurveCoef.CopyTo(pCabinetGreenCurveCoef, 0);
            double[] pCabinetBlueCurveCoef = new double[blueCurveCoef.Length];
            blueCurveCoef.CopyTo(pCabinetBlueCurveCoef, 0);
            if (_dRedCurve.ContainsKey(strCabinetName))
            {
                _dRedCurve.Remove(strCabinetName);
            }
            _dRedCurve.Add(strCabinetName, pCabinetRedCurveCoef);

            if (_dGreenCurve.ContainsKey(strCabinetName))
            {
                _dGreenCurve.Remove(strCabinetName);
            }
            _dGreenCurve.Add(strCabinetName, pCabinetGreenCurveCoef);

            if (_dBlueCurve.ContainsKey(strCabinetName))
            {
                _dBlueCurve.Remove(strCabinetName);
            }
            _dBlueCurve.Add(strCabinetName, pCabinetBlueCurveCoef);

            //保存箱体校正系数
            if (_dicCoefInfo.ContainsKey(strCabinetName))
            {
                _dicCoefInfo.Remove(strCabinetName);
            }
            // The ushort coefficients are widened into a new double array (4096 becomes 4096.0)
            // and written to <name>.c under TempData; only the path stays in memory, and
            // _dicCoefInfo gets no new entry.
            double[] pCabinetCoef = new double[coefs.Length];
            coefs.CopyTo(pCabinetCoef, 0);
            string strFilePath = Path.Combine(fileBasePath, strCabinetName + ".c");
            SerializeObject(pCabinetCoef, strFilePath);
            pCabinetCoef = null;
            if (_dicCoefFilePath.ContainsKey(strCabinetName))
            {
                _dicCoefFilePath.Remove(strCabinetName);
            }
            _dicCoefFilePath.Add(strCabinetName, strFilePath);

            //保存目标亮度
            if (_dicCabinetLum.ContainsKey(strCabinetName))
            {
                // The in-memory target entry is removed and not added back; from here on the
                // target exists only in the .l file.
                _dicCabinetLum.Remove(strCabinetName);
            }
            #region 原始
            // One CabinetPixelLum is built per pixel, with the count taken from the red array's
            // length; if the green or blue array is shorter, the loop throws.
            CabinetPixelLum[] pixelLum = new CabinetPixelLum[oldRedOrgLum.Length];
            for (int i = 0; i < oldRedOrgLum.Length; ++i)
            {
                pixelLum[i].RLum = oldRedOrgLum[i];
                pixelLum[i].GLum = oldGreenOrgLum[i];
                pixelLum[i].BLum = oldBlueOrgLum[i];
            }
            #endregion 原始


            // LoadPublicParamData writes to this same <name>.l path, so whichever of the two runs
            // last for a cabinet decides the file's contents.
            strFilePath = Path.Combine(fileBasePath, strCabinetName + ".l");
            SerializeObject(pixelLum, strFilePath);
            pixelLum = null;
            if (_dicCabinetLumFilePath.ContainsKey(strCabinetName))
            {
                _dicCabinetLumFilePath.Remove(strCabinetName);
            }
            _dicCabinetLumFilePath.Add(strCabinetName, strFilePath);

            //保存箱摆放列数和行数
            this._lModCols = lModCols;
            this._lModRows = lModeRows;
        }

        /// <summary>
        /// 通过箱体名字获取箱体系数
        /// </summary>
        /// <param name="cabinetNames">箱体名字</param>
        /// <param name="dicCabinetCoef">箱体系数</param>
        /// <returns>操作结果</returns>
        public CabinetDBOperateResType GetCoefByCabinetNames(string[] cabinetNames, out Dictionary<string, double[]> dicCabinetCoef)
        {
            dicCabinetCoef = new Dictionary<string, double[]>();
            return CabinetDBOperateResType.ok;
        }

        /// <summary>
        /// 通过箱体名读取模组亮度值（考虑模组模型）
        /// </summary>
        /// <param name="CabinetName">箱体名</param>
        /// <param name="ModCols">箱体模组列数</param>
        /// <param name="ModRows">箱体模组行数</param>
        /// <param name="redLumValues">红色模组亮度数据</param>
        /// <param name="greenLumValues">绿色模组亮度数据</param>
        /// <param name="blueLumValues">蓝色模组亮度数据</param>
        /// <returns>操作结果</returns>
        public CabinetDBOperateResType ReadCabModLumEx(string CabinetName, out long ModCols, out long ModRows, 
            out uint[] redLumValues, out uint[] greenLumValues, out uint[] blueLumValues)
        {
            // The columns and rows come from the shared layout fields set by the last add or load,
            // whatever name is asked for.
            ModCols = _lModCols;
            ModRows = _lModRows;
            redLumValues = null;
            greenLumValues = null;
            blueLumValues = null;

            // Channels are checked in red, green, blue order, and the first missing one returns
            // NotFindData. Arrays already assigned for earlier channels stay in their out
            // parameters; for example, a cabinet with only red data returns NotFindData with
            // redLumValues set.
            if (_nRedModLum.ContainsKey(CabinetName))
            {
                // The stored array itself is handed out, not a copy, so changes made by the caller
                // alter the cached values.
                redLumValues = _nRedModLum[CabinetName];
            }
            else
            {
                return CabinetDBOperateResType.NotFindData;
            }
            if (_nGreenModLum.ContainsKey(CabinetName))
            {
                greenLumValues = _nGreenModLum[CabinetName];
            }
            else
            {
                return CabinetDBOperateResType.NotFindData;
            }
            if (_nBlueModLum.ContainsKey(CabinetName))
            {
                blueLumValues = _nBlueModLum[CabinetName];
            }
            else
            {
                return CabinetDBOperateResType.NotFindData;
            }
            return CabinetDBOperateResType.ok;
        }

        /// <summary>
        ///  通过箱体名读取模组曲线参数
        /// </summary>
        public CabinetDBOperateResType GetCurve(string cabinetName, bool isPublic,
            out double[] dRedCurveCoef, out double[] dGreenCurveCoef, out double[] dBlueCurveCoef)
        {
            dRedCurveCoef = null; dGreenCurveCoef = null; dBlueCurveCoef = null;

            // No public curve is held here, so asking for it returns NotFound with all three
            // outputs null.
            if (isPublic)
            {
                return CabinetDBOperateResType.NotFound;
            }

            // Uses the same red, green, blue lookup order and partial-output behaviour as
            // ReadCabModLumEx.
            if (_dRedCurve.ContainsKey(cabinetName))
            {
                dRedCurveCoef = _dRedCurve[cabinetName];
            }
            else
            {
                return CabinetDBOperateResType.NotFindData;
            }
            if (_dGreenCurve.ContainsKey(cabinetName))
            {
                dGreenCurveCoef = _dGreenCurve[cabinetName];
            }
            else
            {
                return CabinetDBOperateResType.NotFindData;
            }
            if (_dBlueCurve.ContainsKey(cabinetName))
            {
                dBlueCurveCoef = _dBlueCurve[cabinetName];
            }
            else
            {
                return CabinetDBOperateResType.NotFindData;
            }
            return CabinetDBOperateResType.ok;
        }

        /// <summary>
        /// 读取箱体原始亮度
        /// </summary>
        /// <param name="cabinetNames">箱体名字</param>
        /// <param name="cols">箱体列数</param>
        /// <param name="rows">箱体行数</param>
        /// <param name="dicCabinetLum">箱体像素亮度</param>
        /// <returns>操作结果</returns>
        public CabinetDBOperateResType ReadCabMeasures(string[] cabinetNames, int cols, int rows, out Dictionary<string, CabinetPixelLum[]> dicCabinetLum)
        {
            dicCabinetLum = new Dictionary<string, CabinetPixelLum[]>();
            for (int i = 0; i < cabinetNames.Length; ++i)
            {
                // Each cabinet's .l file is read back through DeSerializeObject. The first name
                // with no recorded path ends the loop with NotFindData, and the partly filled
                // dictionary is still handed out. A name listed twice throws on the second Add.
                if (_dicCabinetLumFilePath.ContainsKey(cabinetNames[i]))
                {
                    CabinetPixelLum[] cabinetLum = (CabinetPixelLum[])DeSerializeObject(_dicCabinetLumFilePath[cabinetNames[i]]);
                    dicCabinetLum.Add(cabinetNames[i], cabinetLum);
                    cabinetLum = null;
                }
                else
                {
                    return CabinetDBOperateResType.NotFindData;
                }
            }
            return CabinetDBOperateResType.ok;
        }

        /// <summary>
        /// Runs on the thread from StartLoadInitParamData and raises the event with false if any
        /// step of LoadPublicParamData reports failure, and with true otherwise.
        /// </summary>
        private void LoadData()
        {
            if (!LoadPublicParamData())
            {
                OnLoadPublicParamDataEvent(this, new LoadPublicParamDataEventArgs(false));
                return;
            }
            OnLoadPublicParamDataEvent(this, new LoadPublicParamDataEventArgs(true));
        }

        /// <summary>
        /// Refills the cache from the database in this order: all averages, then module luminance
        /// and curves per cabinet, then target luminance written to .l files, then average
        /// coefficients. It returns false at the first call that is not ok and leaves whatever was
        /// filled before that in place.
        /// </summary>
        public bool LoadPublicParamData()
        {
            //读取箱体信息
            CabinetDBOperateResType res = Form_Main.DBOperation.GetAllCabinetAvgLum(out _dicRedCabinetLum, out _dicGreenCabinetLum, out _dicBlueCabinetLum, "0");
            // The three average dictionaries are replaced by the database output. The keys of the
            // red dictionary alone decide which cabinets are loaded below.
            if (res != CabinetDBOperateResType.ok)
            {
                return false;
            }

            List<string> cabinetNames = new List<string>();

            //读取箱体的摆放 模组亮度信息
            string filePath = "";
            foreach (var name in _dicRedCabinetLum.Keys)
            {
                cabinetNames.Add(name);

                // The out arguments write straight into the shared layout fields, so after the
                // loop they hold the values of the last cabinet read.
                res = Form_Main.DBOperation.ReadCabModLumEx(name, out _lModCols, out _lModRows, out uint[] redModLum, out uint[] greenModLum, out uint[] blueModLum);
                if (res != CabinetDBOperateResType.ok)
                {
                    return false;
                }

                if (_nRedModLum.ContainsKey(name))
                {
                    _nRedModLum.Remove(name);
                }
                _nRedModLum.Add(name, redModLum);

                if (_nGreenModLum.ContainsKey(name))
                {
                    _nGreenModLum.Remove(name);
                }
                _nGreenModLum.Add(name, greenModLum);

                if (_nBlueModLum.ContainsKey(name))
                {
                    _nBlueModLum.Remove(name);
                }
                _nBlueModLum.Add(name, blueModLum);

                //读取曲线参数
                res = Form_Main.DBOperation.GetCurve(name, false, out double[] redCurveCoef, out double[] greenCurveCoef, out double[] blueCurveCoef);
                if (res != CabinetDBOperateResType.ok)
                {
                    return false;
                }
                if (_dRedCurve.ContainsKey(name))
                {
                    _dRedCurve.Remove(name);
                }
                _dRedCurve.Add(name, redCurveCoef);

                if (_dGreenCurve.ContainsKey(name))
                {
                    _dGreenCurve.Remove(name);
                }
                _dGreenCurve.Add(name, greenCurveCoef);

                if (_dBlueCurve.ContainsKey(name))
                {
                    _dBlueCurve.Remove(name);
                }
                _dBlueCurve.Add(name, blueCurveCoef);
            }

            //读取校正目标
            res = Form_Main.DBOperation.ReadCabMeasures(cabinetNames.ToArray(), _pixelCols, _pixelRows, out _dicCabinetLum);
            // _dicCabinetLum is replaced by the database result, which is read with the current
            // PixelCols and PixelRows.
            if (res != CabinetDBOperateResType.ok)
            {
                return false;
            }

            //校正目标写入文件
            for (int i = 0; i < cabinetNames.Count; ++i)
            {
                // Each target array is written to <name>.l and its dictionary value is set to
                // null, so the key remains but the data lives only on disk. The indexer throws if
                // the database result is missing a listed cabinet.
                filePath = Path.Combine(fileBasePath, cabinetNames[i] + ".l");
                SerializeObject(_dicCabinetLum[cabinetNames[i]], filePath);
                _dicCabinetLum[cabinetNames[i]] = null;
                if (_dicCabinetLumFilePath.ContainsKey(cabinetNames[i]))
                {
                    _dicCabinetLumFilePath.Remove(cabinetNames[i]);
                }
                _dicCabinetLumFilePath.Add(cabinetNames[i], filePath);
            }

            // With no cabinets, the average coefficient read is skipped and DAvgCoef keeps its
            // previous value, which may be null.
            if (cabinetNames.Count > 0)
            {
                res = Form_Main.DBOperation.ReadCabinetAvgCoef(cabinetNames.ToArray(), out _dAvgCoef);
                if (res != CabinetDBOperateResType.ok)
                {
                    return false;
                }
            }

            // Records how many cabinets the average covers; for example, 12 cabinets loaded gives
            // 12, and none gives 0.
            _avgCoefCount = cabinetNames.Count;
            return true;
        }

        /// <summary>
        /// Writes obj with BinaryFormatter, creating the target directory if it is missing;
        /// FileMode.Create replaces any existing file with the same name.
        /// </summary>
        private void SerializeObject(object obj, string fileName)
        {
            System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            string directDir = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(directDir))
            {
                Directory.CreateDirectory(directDir);
            }
            Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
            formatter.Serialize(stream, obj);
            stream.Close();
        }

        private object DeSerializeObject(string fielName)
        {
            System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The binder limits which types the stream may name; any other type makes Deserialize
            // throw SerializationException.
            formatter.Binder = new CabinetDataBinder();
            Stream stream = new FileStream(fielName, FileMode.Open, FileAccess.Read, FileShare.Read);
            object obj = formatter.Deserialize(stream);
            stream.Close();
            return obj;
        }

        /// <summary>只允许反序列化箱体数据使用的类型</summary>
        private sealed class CabinetDataBinder : SerializationBinder
        {
            /// <summary>
            /// Types are matched by full type name alone, and assemblyName is ignored. The element
            /// type CabinetPixelLum is listed as well as the array type because the stream names
            /// both.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(double[]).FullName)
                {
                    return typeof(double[]);
                }
                if (typeName == typeof(CabinetPixelLum[]).FullName)
                {
                    return typeof(CabinetPixelLum[]);
                }
                if (typeName == typeof(CabinetPixelLum).FullName)
                {
                    return typeof(CabinetPixelLum);
                }
                throw new SerializationException("Unexpected type: " + typeName);
            }
        }
    }

    public delegate void LoadPublicParamDataEventHandler(object sender, LoadPublicParamDataEventArgs e);

    /// <summary>
    /// Carries only the success flag of a load, which is set in the constructor and read-only
    /// afterwards.
    /// </summary>
    public class LoadPublicParamDataEventArgs : EventArgs
    {
        private bool _isOk;
        /// <summary> 是否成功 </summary>
        public bool IsOk
        {
            get { return _isOk; }
        }

        public LoadPublicParamDataEventArgs(bool isOk)
        {
            _isOk = isOk;
        }
    }
}
