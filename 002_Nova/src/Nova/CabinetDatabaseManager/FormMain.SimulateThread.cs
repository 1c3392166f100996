/*
 * Reads the correction coefficients of chosen cabinets from their databases and draws a simulation
 * of them. It also resets the simulation and adjustment panels when that work is cancelled.
 * Simulate takes a SimulateObj holding the cabinet names and each cabinet's database path. It
 * opens one database per cabinet and gathers the coefficients into simCabinetsList and
 * simCoefsDic, which the simulation control then copies and paints. The _isExit flag is polled
 * between cabinets and after each read; when it is set, CancelClear restores the controls, and
 * read failures are reported together after the loop.
 */
using static Nova.CabinetDatabaseManager.Common;
using Nova.Control.ColorGamut;
using Nova.Control.Panel;
using Nova.Correct;
using Nova.Correct.Cabinet.EdgeManager;
using Nova.Correct.ComputeCommon;
using Nova.Database;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region 方法

        #region 取消清除

        public delegate void CancelClearDel();

        /// <summary>
        /// Restores the curve, edge, luminance and simulation controls to their starting state and
        /// drops what the last simulation recorded for updating.
        /// </summary>
        public void CancelClear()
        {
            // When called from another thread, it re-invokes itself synchronously through the
            // delegate, so every control change below runs on the thread that owns the form.
            if (this.InvokeRequired)
            {
                CancelClearDel d = new CancelClearDel(CancelClear);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.label_CurvePublic.Visible = false;
                this.label1_CurveSelf.Visible = false;

                this.button_EdgeAuto.Visible = true;
                this.button_SwapEdge.Visible = false;
                this.label_EdgePublic.Visible = false;
                this.label_EdgeSelf.Visible = false;

                this.comboBox_CurveCabinet.Items.Clear();
                this.dataGridView_EdgePublic.Rows.Clear();
                this.dataGridView_EdgeAdjust.Rows.Clear();

                this.comboBox_TotalCabinet.Items.Clear();
                this.comboBox_EdgeCabinet.Items.Clear();

                this.uC_Simulate1.Clear();

                //取消后直接清除列表，亮色度版块回归初始化设计
                this.uI_GunLumChom1.DataGridViewClear();
                this.uI_DefaultLumChom1.Visible = false;
                this.uI_GunLumChom1.Visible = true;
                this.button_AutoTarget.Visible = true;
                this.ucAdjustmentTarget1.Enabled = false;

                // The label is computed from the slider rather than stored: value 20 gives (20 +
                // 80) / 100 = 1.00, shown as "1.00".
                this.trackBar_TotalRatio.Value = 20;
                double d = (this.trackBar_TotalRatio.Value + 80) / 100.0;
                this.label_ratio.Text = d.ToString("f2");

                dbInfoSimulateUpdate = new CommonDataType.DBInfo();
                SimulateUpdateList = new List<string>();
                this.radioButton_EdgePublic.Checked = true;
                this.radioButton_EdgeSelf.Checked = false;
                this.uC_CabinetLumAnalysis1.ClearInfo();

                // Redraws the brightness distribution only when exactly one database entry is
                // selected and a luminance cabinet is chosen; otherwise that panel stays as
                // ClearInfo left it.
                if (listView_DatabaseInfo.Items.Count != 0 && listView_DatabaseInfo.SelectedItems.Count == 1
                      && comboBox_LumCabinet.Items.Count != 0 && comboBox_LumCabinet.Text != "")
                {
                    GetBrightnessDistribution();
                }

                // Sets the luminance and chromaticity backgrounds of all four colour channels back
                // to white.
                this.ucAdjustmentTarget1.SetLumBackColor(LEDColorType.Red, Color.White);
                this.ucAdjustmentTarget1.SetLumBackColor(LEDColorType.Green, Color.White);
                this.ucAdjustmentTarget1.SetLumBackColor(LEDColorType.Blue, Color.White);
                this.ucAdjustmentTarget1.SetLumBackColor(LEDColorType.White, Color.White);
                this.ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Red, Color.White);
                this.ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Green, Color.White);
                this.ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Blue, Color.White);
                this.ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.White, Color.White);
            }
        }
        #endregion 取消清除

        #region  仿真
        /// <summary>
        /// Takes its argument as object so it can serve as a thread entry point; the argument must
        /// be a CommonDataType.SimulateObj, or the cast throws.
        /// </summary>
        void Simulate(object a)
        {
            // Fixes the culture of this thread to zh-CN, so culture-dependent formatting and
            // parsing here do not follow the system setting.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            // Both collections are rebuilt on every run, so results of an earlier simulation never
            // mix with this one.
            simCabinetsList         = new List<SimulateCabinet>();
            simCoefsDic             = new Dictionary<string, double[]>();
            CommonDataType.SimulateObj _simObj = (CommonDataType.SimulateObj)a;
            CommonDataType.DBInfo _dbInfo = _simObj.DbInfo;
            dbInfoSimulateUpdate    = new CommonDataType.DBInfo();
            dbInfoSimulateUpdate    = _simObj.DbInfo;
            List<string> cabinets = new List<string>();
            SimulateUpdateList      = new List<string>();
            // SimulateUpdateList keeps every requested name, including names whose data later
            // fails to read.
            for (int i = 0; i < _simObj.CabinetNames.Count; i++)
            {
                cabinets.Add(_simObj.CabinetNames[i]);
                SimulateUpdateList.Add(_simObj.CabinetNames[i]);
            }

            Nova.Database.ICabinetScreenAccessor mCabinetAccessor = new Nova.Database.CabinetScreenAccessor();
            string strDbName = string.Empty;
            long lDbVersion, lCreatetime;
            Nova.Database.AccessDatabaseType accessDbType;
            Nova.Database.CabinetDBOperateResType ret = Nova.Database.CabinetDBOperateResType.OK;
            SimulateCabinet simCabinet = new SimulateCabinet();
            List<string> noSuccedCabinets = new List<string>();
            for (int j = 0; j < cabinets.Count; j++)
            {
                simCabinet = new SimulateCabinet();
                // Checked before opening each database, so a cancel between cabinets leaves no
                // database open.
                if (_isExit)
                {
                    CancelClear();
                    CloseProcessingText();
                    return;
                }
                RefreshProcessText(str_ReadCabinetName + cabinets[j] + "...");
                string[] strarrCabinetName = new string[1];
                strarrCabinetName[0] = cabinets[j];

                int nRow, nCol;
                string connStr="";
                // Each cabinet can sit in its own database file. Its path selects the accessor and
                // connection string, and the database is opened anew for each cabinet and closed
                // on each continue, return and normal end of the iteration.
                mCabinetAccessor = GetDBOper(_dbInfo.cabinetsVSPath[cabinets[j]], out connStr);
                mCabinetAccessor.LoadDatabase(_dbInfo.cabinetsVSPath[cabinets[j]], connStr,
                                                   out strDbName, out lCreatetime, out lDbVersion, out accessDbType);
                ret = mCabinetAccessor.GetOneCabinetResolution(cabinets[j], out nRow, out nCol);
                if (ret != Nova.Database.CabinetDBOperateResType.OK)
                {
                    noSuccedCabinets.Add(cabinets[j]);
                    mCabinetAccessor.CloseDatabase();
                    continue;
                }
                BriraRia.Cabinet.CabinetParasData CabinetParasData;
                // These settings go into static Curve fields and form fields shared by all
                // cabinets. When several cabinets are read, the values of the last one whose
                // configuration loads stay in effect.
                if (ReadConfigFormDB(mCabinetAccessor, out CabinetParasData))
                {
                    Correct.Base.Curve.BAmendLum = CabinetParasData.BAmendLum;
                    Correct.Base.Curve.BAmendModuleDifference = CabinetParasData.BAmendModuleDifference;
                    Correct.Base.Curve.NModuleCol = CabinetParasData.AmendModuleCol;
                    Correct.Base.Curve.NModuleRow = CabinetParasData.AmendMoudleRow;
                    fMeanBluexProp = CabinetParasData.FMeanBluexProp;
                    fMeanBlueyProp = CabinetParasData.FMeanBlueyProp;
                    _blueIsXyChange = CabinetParasData.BlueBaseIsXyChange;
                    _blueXyCxRatio = CabinetParasData.BlueBaseXyCxRatio;
                    _blueXyCyRatio = CabinetParasData.BlueBaseXyCyRatio;
                }
                Nova.Database.CabinetScreenAccessor.CabinetCoefsInfo cabinetCoefsInfo;
                List<Point> ModuleList;
                // Requests the full rectangle of the cabinet, from (0,0) to (nCol-1, nRow-1).
                ret = mCabinetAccessor.ReadCoefficients(cabinets[j], 0, 0, nCol - 1, nRow - 1, out cabinetCoefsInfo, out ModuleList);
                if (ret != Nova.Database.CabinetDBOperateResType.OK)
                {
                    noSuccedCabinets.Add(cabinets[j]);
                    mCabinetAccessor.CloseDatabase();
                    continue;
                }

                simCabinet.CabinetName = cabinets[j];
                // Nine coefficients per position: a cabinet of 4 columns by 3 rows gives 4 * 3 * 9
                // = 108 values, copied into a fresh array.
                int coeflength = nCol * nRow * 9;
                double[] d_coef = new double[coeflength];
                for (int i = 0; i < coeflength; i++)
                    d_coef[i] = cabinetCoefsInfo.Coefficients[i];
                simCabinet.Coef = d_coef;
                simCabinet.Row = nRow;
                simCabinet.Col = nCol;
                // If a name appears twice, only its first successful read is kept, in both the
                // dictionary and the list.
                if (!simCoefsDic.ContainsKey(cabinets[j]))
                {
                    simCoefsDic.Add(cabinets[j], d_coef);
                    simCabinetsList.Add(simCabinet);
                }
                // A second cancel check after the read; the database is still open here, so it is
                // closed before returning.
                if (_isExit)
                {
                    CancelClear();
                    mCabinetAccessor.CloseDatabase();
                    CloseProcessingText();
                    return;
                }
                mCabinetAccessor.CloseDatabase();
            }  
            if (noSuccedCabinets.Count != 0)
            {
                // If no cabinet could be read, the run ends after the message and _isSimulate is
                // left unchanged. Partial failures are reported, but the simulation goes on with
                // the cabinets that loaded.
                if (noSuccedCabinets.Count == cabinets.Count)
                {
                    ShowMessage(str_NoSuccedCabinet, str_Tips);
                    CloseProcessingText();
                    return;
                }
                if (noSuccedCabinets.Count == 1)
                {
                    ShowMessage(str_CabinetName + noSuccedCabinets[0] + str_ReadDataFailed, str_Tips);
                }
                else
                {
                    // Joins the failed names with commas, so A, B and C become "A,B,C".
                    string tmp = noSuccedCabinets[0];
                    for (int j = 1; j < noSuccedCabinets.Count; j++)
                    {
                        tmp = tmp + "," + noSuccedCabinets[j];
                    }
                    ShowMessage(str_CabinetName + tmp + str_ReadDataFailed, str_Tips);
                }
            }
            // The flag is cleared before SimulateUpdatepages so the check below can tell whether
            // that call has set it.
            SimulateUpdateOk = false;
            SimulateUpdatepages();
            {
                // The flag is checked once: if it is unset, messages are pumped and the thread
                // sleeps 10 ms a single time, and drawing goes on either way.
                if (!SimulateUpdateOk)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                RefreshProcessText(str_CreatImage);
                // The old drawing is cleared before this run's cabinet list is copied in, painted
                // and displayed.
                this.uC_Simulate1.RefreshAll();
                this.uC_Simulate1.Clear();
               //仿真修改调整后颜色变化  
                this.uC_Simulate1.CopyCabinets(simCabinetsList);
                this.uC_Simulate1.PaintSimulation(simCabinetsList);
                this.uC_Simulate1.DisplaySimulate();
            }
            // Reached only by a run that drew the simulation; cancelled runs and runs where every
            // read failed return earlier.
            _isSimulate = true;
            CloseProcessingText();
        }
        #endregion 仿真

        #endregion 方法
    }
}
