/*
 * Recomputes correction coefficients for a set of cabinets on a worker thread and saves them,
 * together with target chromaticity and a shared edge correction, into each cabinet's database and
 * then into the project database. LumSaveNew reads the project config to choose a coefficient
 * manager, then gets colour curves for each cabinet, either computed once through commonCompute or
 * read from the cabinet's own database. It runs CreateCoef for each cabinet and collects the
 * successes in a local list. It then derives public edge values from that list, adjusts every
 * coefficient array to those edges, and writes the results. Finally it stores the edges in the
 * form fields and calls EdgeUpdate, which hops onto the UI thread to refill the grids, combo boxes
 * and simulation view. The _isExit flag is checked between stages so a run can stop early, and
 * _isWriteOK links the worker loop to the write-completed event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region 公共边数据自定义方法

        /// <summary>
        /// Refills the public-edge grid, and the adjust grid when it is selected, from
        /// publicRedEdge, publicGreenEdge and publicBlueEdge. It also reloads the cabinet combo
        /// boxes and redraws the simulation from the form's simCabinetsList field. LumSaveNew calls
        /// it from its worker thread after saving.
        /// </summary>
        private void EdgeUpdate()
        {
            // Any exception, such as a missing simCoefsDic key, is only traced, so the UI can be
            // left half refreshed.
            try
            {
                // Control.Invoke runs this same method on the UI thread and blocks the calling
                // worker until it finishes. The early return keeps the rest of the body from also
                // running on the worker.
                if (this.InvokeRequired)
                {
                    this.Invoke(new EdgeUpdateDEL(EdgeUpdate));
                    return;
                }
                // The flag is set before any grid work, so it is already true even if a later step
                // throws.
                _hasPublicEdge = true;
                // Always rebuilds exactly three rows: row 0 is red, row 1 green and row 2 blue.
                // Each edge factor is shown with six decimals, so 1.0 appears as "1.000000".
                this.dataGridView_EdgePublic.Rows.Clear();
                this.dataGridView_EdgePublic.Rows.Add(3);
                this.dataGridView_EdgePublic.Rows[0].Cells["Color11"].Value = str_redColor;
                this.dataGridView_EdgePublic.Rows[0].Cells["Top11"].Value = this.publicRedEdge.CoeTop1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[0].Cells["Bottom11"].Value = this.publicRedEdge.CoeBottom1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[0].Cells["Left11"].Value = this.publicRedEdge.CoeLeft1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[0].Cells["Right11"].Value = this.publicRedEdge.CoeRight1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[1].Cells["Color11"].Value = str_greenColor;
                this.dataGridView_EdgePublic.Rows[1].Cells["Top11"].Value = this.publicGreenEdge.CoeTop1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[1].Cells["Bottom11"].Value = this.publicGreenEdge.CoeBottom1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[1].Cells["Left11"].Value = this.publicGreenEdge.CoeLeft1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[1].Cells["Right11"].Value = this.publicGreenEdge.CoeRight1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[2].Cells["Color11"].Value = str_blueColoe;
                this.dataGridView_EdgePublic.Rows[2].Cells["Top11"].Value = this.publicBlueEdge.CoeTop1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[2].Cells["Bottom11"].Value = this.publicBlueEdge.CoeBottom1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[2].Cells["Left11"].Value = this.publicBlueEdge.CoeLeft1.ToString("f6");
                this.dataGridView_EdgePublic.Rows[2].Cells["Right11"].Value = this.publicBlueEdge.CoeRight1.ToString("f6");

                // The adjust grid mirrors the public values only while the public radio button is
                // checked; otherwise its current rows are left as they are.
                if (this.radioButton_EdgePublic.Checked)
                {
                    this.dataGridView_EdgeAdjust.Rows.Clear();
                    this.dataGridView_EdgeAdjust.Rows.Add(3);
                    this.dataGridView_EdgeAdjust.Rows[0].Cells["Color1"].Value = str_redColor;
                    this.dataGridView_EdgeAdjust.Rows[0].Cells["Top1"].Value = this.publicRedEdge.CoeTop1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[0].Cells["Bottom1"].Value = this.publicRedEdge.CoeBottom1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[0].Cells["Left1"].Value = this.publicRedEdge.CoeLeft1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[0].Cells["Right1"].Value = this.publicRedEdge.CoeRight1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[1].Cells["Color1"].Value = str_greenColor;
                    this.dataGridView_EdgeAdjust.Rows[1].Cells["Top1"].Value = this.publicGreenEdge.CoeTop1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[1].Cells["Bottom1"].Value = this.publicGreenEdge.CoeBottom1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[1].Cells["Left1"].Value = this.publicGreenEdge.CoeLeft1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[1].Cells["Right1"].Value = this.publicGreenEdge.CoeRight1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[2].Cells["Color1"].Value = str_blueColoe;
                    this.dataGridView_EdgeAdjust.Rows[2].Cells["Top1"].Value = this.publicBlueEdge.CoeTop1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[2].Cells["Bottom1"].Value = this.publicBlueEdge.CoeBottom1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[2].Cells["Left1"].Value = this.publicBlueEdge.CoeLeft1.ToString("f6");
                    this.dataGridView_EdgeAdjust.Rows[2].Cells["Right1"].Value = this.publicBlueEdge.CoeRight1.ToString("f6");
                }

                // All three combo boxes are cleared and refilled together, so they list the same
                // cabinets in the same order as simCabinetsList.
                comboBox_CurveCabinet.Items.Clear();
                comboBox_EdgeCabinet.Items.Clear();
                comboBox_TotalCabinet.Items.Clear();

                for (int i = 0; i < simCabinetsList.Count; i++)
                {
                    // Each cabinet's Coef is replaced by the array stored in simCoefsDic under its
                    // name. LumSaveNew writes edge-adjusted arrays into that dictionary, so the
                    // view shows the saved coefficients. A name with no dictionary entry throws
                    // and ends the refresh inside the catch.
                    simCabinetsList[i].Coef = simCoefsDic[simCabinetsList[i].CabinetName];
                    comboBox_CurveCabinet.Items.Add(simCabinetsList[i].CabinetName);
                    comboBox_EdgeCabinet.Items.Add(simCabinetsList[i].CabinetName);
                    comboBox_TotalCabinet.Items.Add(simCabinetsList[i].CabinetName);
                }
                // The simulation control is refreshed, cleared, given the cabinets, painted and
                // then displayed, in that order.
                uC_Simulate1.RefreshAll();
                uC_Simulate1.Clear();
                uC_Simulate1.CopyCabinets(simCabinetsList);
                uC_Simulate1.PaintSimulation(simCabinetsList);
                uC_Simulate1.DisplaySimulate();

                // Resets the total-ratio slider. The label shows (value + 80) / 100, so the reset
                // value 20 gives (20 + 80) / 100 = 1.00, shown as "1.00".
                trackBar_TotalRatio.Value = 20;
                double ratio_show = (trackBar_TotalRatio.Value + 80) / 100d;
                label_ratio.Text = ratio_show.ToString("f2");
            }
            catch (Exception ex)
            {
                // The "YL--" prefix marks these messages in the trace output.
                Trace.WriteLine("YL--" + ex.Message);
            }
        }

        #endregion 公共边数据自定义方法

        #region 保存计算之后的系数至数据库线程

        /// <summary>
        /// Worker-thread body. It takes one object so it can serve as a parameterized thread start,
        /// and that object must be a CommonDataType.DBInfo listing the cabinets (cabinetsVSPath:
        /// cabinet name to database path) and the project file (subFilePath[0]). Each stage, from
        /// computing and error reporting to edge derivation, per-cabinet save and project save,
        /// depends on the lists the previous stage built.
        /// </summary>
        private void LumSaveNew(object a)
        {
            // Fixes this thread's culture, which governs number and date formatting and parsing
            // for the rest of the run on this thread.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");

            // Any argument other than a DBInfo makes this cast throw.
            CommonDataType.DBInfo DataBaseInfo = (CommonDataType.DBInfo)a;

            Nova.Correct.Application.ICreatCoefManager icoefManager;

            Nova.Database.ICabinetScreenAccessor DBOperation = new Nova.Database.CabinetScreenAccessor();

            Nova.Database.AccessDatabaseType DbType;
            long PieceRowCount = 0;
            long PieceColCount = 0;
            uint[] modLum;
            string url;

            string databasePath = "";

            // The project database here comes from the dbInfoSimulateUpdate field, while the final
            // project update uses the argument's subFilePath[0].
            DBOperation = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out databasePath);
            Nova.Database.CabinetDBOperateResType res = DBOperation.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0],
                databasePath, out url, out PieceRowCount, out PieceColCount, out DbType);
            // On a failed load the method returns before the processing dialog is shown, so there
            // is nothing to close.
            if (res != Nova.Database.CabinetDBOperateResType.Success) { DBOperation.CloseDatabase(); return; }

            Dictionary<string, string> dicConfig;
            res = DBOperation.ReadConfig(out dicConfig);
            // Chooses the camera mode from the project config. A missing key means true, and only
            // the exact string "false" gives false: "False" or "0" still count as true. If the
            // config cannot be read, the run stops.
            if (res == Nova.Database.CabinetDBOperateResType.Success)
            {
                if (dicConfig.ContainsKey("IsUseDigitalCamera"))
                {
                    string isUseDigitalCamera = "";

                    if (dicConfig.TryGetValue("IsUseDigitalCamera", out isUseDigitalCamera))
                    {
                        if (isUseDigitalCamera != "false")
                        {
                            _isUseDigitalCamera = true;
                        }
                        else { _isUseDigitalCamera = false; }
                    }
                }
                else
                {
                    _isUseDigitalCamera = true;
                }
            }
            else { DBOperation.CloseDatabase(); return; }

            // The mode picks which ICreatCoefManager implementation computes the coefficients.
            // Everything below uses only the interface.
            if (_isUseDigitalCamera)
            {
                icoefManager = new Nova.Correct.Application.CreatCoefManager();
            }
            else
            {
                icoefManager = new Nova.Correct.QSICoefDataManage.QSICreatCoefManager();
            }


            Nova.Correct.Base.LumChomInfo redMonoInfo = new Nova.Correct.Base.LumChomInfo();
            Nova.Correct.Base.LumChomInfo greenMonoInfo = new Nova.Correct.Base.LumChomInfo();
            Nova.Correct.Base.LumChomInfo blueMonoInfo = new Nova.Correct.Base.LumChomInfo();

            // The target gamut from the adjustment control is stored and then read back through
            // the correct-mode getter. Its nine values become the aim ("mono") luminance and
            // chromaticity for each primary.
            setTargetValueByCorrectMode(ucAdjustmentTarget1.TargetGamutInfo);
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo gamutInfo = getTargetValueByCorrectMode();

            redMonoInfo.Lum = gamutInfo.RLum;
            redMonoInfo.Cx = gamutInfo.RCx;
            redMonoInfo.Cy = gamutInfo.RCy;
            greenMonoInfo.Lum = gamutInfo.GLum;
            greenMonoInfo.Cx = gamutInfo.GCx;
            greenMonoInfo.Cy = gamutInfo.GCy;
            blueMonoInfo.Lum = gamutInfo.BLum;
            blueMonoInfo.Cx = gamutInfo.BCx;
            blueMonoInfo.Cy = gamutInfo.BCy;

            // The first exit check runs before ShowProcessingTextDialog.
            if (_isExit)
            {
                this.CloseProcessingText();
                return;
            }

            // Records names of cabinets whose coefficient computation failed. Later, cabinets
            // whose coefficient write fails are appended too.
            List<string> errorCabinet = new List<string>();
            // This local list holds only the cabinets computed in this run. It is separate from
            // the form field of the same name that EdgeUpdate reads.
            List<Common.SimulateCabinet> simCabinetsList = new List<Common.SimulateCabinet>();


            this.ShowProcessingTextDialog("", true);

            // One pass per cabinet: obtain curves, compute coefficients, and keep the result in
            // simCabinetsList or record the name in errorCabinet.
            foreach (string caKey in DataBaseInfo.cabinetsVSPath.Keys)
            {
                #region 计算参数

                // Public parameters are recomputed at most once per run. Both branches below set
                // _computePublicResult to true, so later cabinets skip this block.
                if (checkBox_RecomputePublicParam.Checked && panel_SetReComputeParam.Enabled && !_computePublicResult)
                {
                    this.RefreshProcessText(this.str_ComputingPublicParam + "...");
                    Nova.Database.ICabinetScreenAccessor accessServer = GetDBOper(DataBaseInfo.cabinetsVSPath[caKey], out databasePath);
                    res = accessServer.LoadDatabase(DataBaseInfo.cabinetsVSPath[caKey],
                                   databasePath, out url, out PieceRowCount, out PieceColCount, out DbType);

                    // The compute count comes from the numeric control, and the first cabinet's
                    // accessor is handed to commonCompute.
                    this.commonCompute.TopIndex = 30;
                    this.commonCompute.TopIndex = (int)this.numericUpDown_ComputeCount.Value;
                    this.commonCompute.ICabinetScreenAccessor = accessServer;
                    // Reading the red module luminance refreshes PieceColCount and PieceRowCount,
                    // which the count check uses.
                    accessServer.ReadCabModLum(caKey, Nova.Database.LedColorType.Red, out PieceColCount, out PieceRowCount, out modLum);
                    // The checked counts are the total col and row divided by the piece counts.
                    // For example, col 8 with PieceColCount 4 gives 2. A piece count of 0 would
                    // throw on the division.
                    if (!CheckIsCorrectCount(DataBaseInfo.col, DataBaseInfo.row,
                        DataBaseInfo.col / (int)PieceColCount, DataBaseInfo.row / (int)PieceRowCount))
                    {
                        // When the count check fails, _isComputePublicParam stays false, so each
                        // cabinet then reads its own stored curves below.
                        _computePublicResult = true;
                        _isComputePublicParam = false;
                        SetPublicParamState(true, false);
                    }
                    else
                    {
                        // Takes the shared curves and edge divisors from commonCompute by the keys
                        // "red", "green" and "blue". These curve fields are then used for every
                        // cabinet in the run.
                        redPublicCurve = this.commonCompute.DicCurve["red"];
                        greenPublicCurve = this.commonCompute.DicCurve["green"];
                        bluePublicCurve = this.commonCompute.DicCurve["blue"];
                        redEdgeCoeValue = this.commonCompute.EdgeReviseDiviser["red"];
                        greenEdgeCoeValue = this.commonCompute.EdgeReviseDiviser["green"];
                        blueEdgeCoeValue = this.commonCompute.EdgeReviseDiviser["blue"];
                        _computePublicResult = true;
                        _isComputePublicParam = true;
                        SetPublicParamState(true, true);
                    }

                }

                // Without computed public parameters, each cabinet's stored curves are loaded into
                // the same three fields just before its coefficients are computed.
                if (!_isComputePublicParam)
                {
                    TargetAccesser = GetDBOper(DataBaseInfo.cabinetsVSPath[caKey], out databasePath);
                    res = TargetAccesser.LoadDatabase(DataBaseInfo.cabinetsVSPath[caKey],
                        databasePath, out url, out PieceRowCount, out PieceColCount, out DbType);

                    TargetAccesser.GetCurve(caKey, false, out redPublicCurve, out greenPublicCurve, out bluePublicCurve);

                    TargetAccesser.CloseDatabase();
                }

                #endregion

                #region 计算多个系数

                // Holds the name, resolution and coefficients of this cabinet if computation
                // succeeds.
                Common.SimulateCabinet simCab = new Common.SimulateCabinet();
                RefreshProcessText(str_ComputeCabinetName + caKey + "...");
                if (_isExit)
                {
                    this.CloseProcessingText();
                    return;
                }

                TargetAccesser = GetDBOper(DataBaseInfo.cabinetsVSPath[caKey], out databasePath);
                res = TargetAccesser.LoadDatabase(DataBaseInfo.cabinetsVSPath[caKey],
                    databasePath, out url, out PieceRowCount, out PieceColCount, out DbType);
                int resCol, resRow;
                // The cabinet resolution sets the zone size and, later, the write rectangle.
                TargetAccesser.GetOneCabinetResolution(caKey, out resRow, out resCol);

                // The save folder is the cabinet path cut at its last '-', so "dir\cab-01" becomes
                // "dir\cab". A path with no '-' makes Substring throw.
                string saveCabinetPath = DataBaseInfo.cabinetsVSPath[caKey].Substring(0,
                    DataBaseInfo.cabinetsVSPath[caKey].LastIndexOf('-'));


                Nova.Correct.Base.LumChomInfo redMeasInfo = new Nova.Correct.Base.LumChomInfo();
                Nova.Correct.Base.LumChomInfo greenMeasInfo = new Nova.Correct.Base.LumChomInfo();
                Nova.Correct.Base.LumChomInfo blueMeasInfo = new Nova.Correct.Base.LumChomInfo();
                // With the default control visible, every cabinet uses the same measured gamut;
                // otherwise the values come from cabinetNameRGB for this cabinet, which must
                // contain the name.
                if (this.uI_DefaultLumChom1.Visible)
                {
                    redMeasInfo.Lum = measGamutInfo.RLum;
                    redMeasInfo.Cx = measGamutInfo.RCx;
                    redMeasInfo.Cy = measGamutInfo.RCy;

                    greenMeasInfo.Lum = measGamutInfo.GLum;
                    greenMeasInfo.Cx = measGamutInfo.GCx;
                    greenMeasInfo.Cy = measGamutInfo.GCy;

                    blueMeasInfo.Lum = measGamutInfo.BLum;
                    blueMeasInfo.Cx = measGamutInfo.BCx;
                    blueMeasInfo.Cy = measGamutInfo.BCy;
                }
                else
                {
                    redMeasInfo.Lum = cabinetNameRGB[caKey].Red.Lum;
                    redMeasInfo.Cx = cabinetNameRGB[caKey].Red.Cx;
                    redMeasInfo.Cy = cabinetNameRGB[caKey].Red.Cy;

                    greenMeasInfo.Lum = cabinetNameRGB[caKey].Green.Lum;
                    greenMeasInfo.Cx = cabinetNameRGB[caKey].Green.Cx;
                    greenMeasInfo.Cy = cabinetNameRGB[caKey].Green.Cy;

                    blueMeasInfo.Lum = cabinetNameRGB[caKey].Blue.Lum;
                    blueMeasInfo.Cx = cabinetNameRGB[caKey].Blue.Cx;
                    blueMeasInfo.Cy = cabinetNameRGB[caKey].Blue.Cy;
                }
                // Configures the manager to treat the whole cabinet as one zone: a single
                // partition and sub-area starting at pixel 0,0 and spanning resCol by resRow.
                icoefManager.BlueIsXyChange = _blueIsXyChange;
                icoefManager.BlueXyCxRatio = _blueXyCxRatio;
                icoefManager.BlueXyCyRatio = _blueXyCyRatio;
                icoefManager.ConfigInfo = new Nova.Correct.Application.ConfigInfo();
                icoefManager.CurrentLedZoneInfo = new Nova.Correct.Application.LedZoneInfo()
                {
                    AreaID = caKey,
                    PixelBegCol = 0,
                    PixelBegRow = 0,
                    PixelColCount = resCol,
                    PixelRowCount = resRow,

                };
                icoefManager.CurrentPartCol = 0;
                icoefManager.CurrentPartRow = 0;
                icoefManager.CurveCoefBlue = bluePublicCurve;
                icoefManager.CurveCoefGreen = greenPublicCurve;
                icoefManager.CurveCoefRed = redPublicCurve;
                icoefManager.FMeanBluexProp = fMeanBluexProp;
                icoefManager.FMeanBlueyProp = fMeanBlueyProp;
                icoefManager.GapInfo = new Nova.Correct.Application.GapInfo() { IsEnableGap = true };
                icoefManager.DbType = Nova.Database.AccessDatabaseType.Access;
                icoefManager.IDataCheck = new Nova.Correct.SingleColorHandle.ScreenDataCheck();
                icoefManager.IsCabinetCorrect = true;
                icoefManager.IsCabinetCorrectModule = false;
                icoefManager.IsCabSolver = true;
                icoefManager.IsDetectShade = false;
                icoefManager.IsFusionArea = false;
                icoefManager.IsNeedLxy = false;
                icoefManager.IsUseNewSurface = true;
                icoefManager.PartitionCols = 1;
                icoefManager.PartitionRows = 1;
                icoefManager.SubAreaCols = 1;
                icoefManager.SubAreaRow = 1;
                icoefManager.UseableArea = new bool[1];
                icoefManager.VisualAngleInfo = new Nova.Correct.Application.VisualAngleInfo()
                {
                    CurrentCol = 0,
                    CurrentRow = 0,
                    IsBigVisualAngle = true,
                    PixelCol = 1,
                    PixelRow = 1
                };
                // "Stan" values are the measured primaries and "Aim" values are the targets, each
                // converted by GetCIEValueFromLumInfo.
                icoefManager.ZoneCorrectInfo = new Nova.Correct.Application.ZoneCorrectInfo()
                {
                    IsHasBlue = true,
                    IsHasGreen = true,
                    IsHasRed = true,
                    IsHasXBlue = true,
                    IsHasXGreen = true,
                    IsHasXRed = true,
                    IsHasZBlue = true,
                    IsHasZGreen = true,
                    IsHasZRed = true,
                    RLedCIEStan = GetCIEValueFromLumInfo(redMeasInfo),
                    RLedCIEAim = GetCIEValueFromLumInfo(redMonoInfo),
                    GLedCIEStan = GetCIEValueFromLumInfo(greenMeasInfo),
                    GLedCIEAim = GetCIEValueFromLumInfo(greenMonoInfo),
                    BLedCIEStan = GetCIEValueFromLumInfo(blueMeasInfo),
                    BLedCIEAim = GetCIEValueFromLumInfo(blueMonoInfo),
                };
                Nova.Correct.Application.LedZoneCoefficient ledCoef = new Nova.Correct.Application.LedZoneCoefficient();

                // These static paths are shared process-wide. They are set to this cabinet's Area
                // and Lum folders just before CreateCoef, so they must change on each pass.
                Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeAreaPath =
                    System.IO.Path.Combine(saveCabinetPath, "Area");
                Nova.Correct.RGBAreaDataOper.FilePathCommon.MergeRGBPath =
                    System.IO.Path.Combine(saveCabinetPath, "Lum");

                // CreateCoef fills ledCoef.Coefficient. Only Success adds the cabinet; any other
                // result records its name.
                Nova.Correct.Application.CreatCoefResult creatCoefRes = icoefManager.CreateCoef(
                    redMeasInfo, greenMeasInfo, blueMeasInfo, redMonoInfo, greenMonoInfo, blueMonoInfo, ref ledCoef);

                if (creatCoefRes == Nova.Correct.Application.CreatCoefResult.Success)
                {
                    simCab.CabinetName = caKey;
                    simCab.Col = resCol;
                    simCab.Row = resRow;
                    // The Coef array is reallocated only when it is null or of a different length,
                    // and then filled element by element.
                    if (simCab.Coef == null || simCab.Coef.Length != ledCoef.Coefficient.Length)
                    {
                        simCab.Coef = null;
                        simCab.Coef = new double[ledCoef.Coefficient.Length];
                    }
                    for (int i = 0; i < ledCoef.Coefficient.Length; i++)
                    {
                        simCab.Coef[i] = ledCoef.Coefficient[i];
                    }
                    simCabinetsList.Add(simCab);

                }
                else
                {
                    errorCabinet.Add(caKey);
                }
                // The cabinet database is closed whether or not computation succeeded.
                TargetAccesser.CloseDatabase();
                if (_isExit)
                {
                    this.CloseProcessingText();
                    return;
                }
                #endregion
            }

            #region 系数弹出框提示
            // One failure gives a single-name message. Several are joined with commas, so
            // ["A","B","C"] gives "A,B,C".
            if (errorCabinet.Count == 1)
            {
                this.ShowMessage(str_CabinetName + errorCabinet[0].ToString() + str_RecomputeFailed, str_Tips);
            }
            if (errorCabinet.Count > 1)
            {
                string error = errorCabinet[0];
                for (int n = 1; n < errorCabinet.Count; n++)
                {
                    error += "," + errorCabinet[n];
                }
                this.ShowMessage(str_CabinetName + error + str_RecomputeFailed, str_Tips);
            }
            // When every cabinet failed, nothing is left to save. This also holds when
            // cabinetsVSPath is empty, since 0 equals 0.
            if (errorCabinet.Count == DataBaseInfo.cabinetsVSPath.Count)
            {
                CloseProcessingText();
                return;
            }
            #endregion

            #region 获取公共边
            if (_isExit)
            {
                this.CloseProcessingText();
                return;
            }
            // Public edges are derived only from the successfully computed cabinets.
            redEdgeLum = GetPublicEdge(Nova.Database.LedColorType.Red, simCabinetsList);
            greenEdgeLum = GetPublicEdge(Nova.Database.LedColorType.Green, simCabinetsList);
            blueEdgeLum = GetPublicEdge(Nova.Database.LedColorType.Blue, simCabinetsList);

            changeEdge11 = new Nova.Correct.Base.CoefBaseDealer.EdgeCoeValueRGB();
            changeEdge11.Red = redEdgeLum;
            changeEdge11.Green = greenEdgeLum;
            changeEdge11.Blue = blueEdgeLum;


            // The starting edge has every side of every colour at 1.0. It is passed with
            // changeEdge11 to CreatCoefChangeEdge, which returns the coefficients for the new
            // edges.
            orginalEdge11 = new Nova.Correct.Base.CoefBaseDealer.EdgeCoeValueRGB();
            Nova.Database.EdgeCoeValue orginalRed = new Nova.Database.EdgeCoeValue();
            Nova.Database.EdgeCoeValue orginalGreen = new Nova.Database.EdgeCoeValue();
            Nova.Database.EdgeCoeValue orginalBlue = new Nova.Database.EdgeCoeValue();

            orginalRed.CoeTop1 = 1.0;
            orginalRed.CoeBottom1 = 1.0;
            orginalRed.CoeLeft1 = 1.0;
            orginalRed.CoeRight1 = 1.0;

            orginalGreen.CoeTop1 = 1.0;
            orginalGreen.CoeBottom1 = 1.0;
            orginalGreen.CoeLeft1 = 1.0;
            orginalGreen.CoeRight1 = 1.0;

            orginalBlue.CoeTop1 = 1.0;
            orginalBlue.CoeBottom1 = 1.0;
            orginalBlue.CoeLeft1 = 1.0;
            orginalBlue.CoeRight1 = 1.0;

            orginalEdge11.Red = orginalRed;
            orginalEdge11.Green = orginalGreen;
            orginalEdge11.Blue = orginalBlue;
            #endregion

            #region 保存系数至数据库
            // Save loop: for each computed cabinet, adjust its coefficients to the public edges,
            // write them, then write targets, measured values and edges.
            for (int i = 0; i < simCabinetsList.Count; i++)
            {
                if (_isExit)
                {
                    CloseProcessingText();
                    return;
                }
                _isWriteOK = false;
                this.RefreshProcessText(str_SaveCabinetName + simCabinetsList[i].CabinetName + "..."); //_cabinetName_液晶屏_正在写入数据库，请稍候
                TargetAccesser = GetDBOper(DataBaseInfo.cabinetsVSPath[simCabinetsList[i].CabinetName], out databasePath);
                res = TargetAccesser.LoadDatabase(DataBaseInfo.cabinetsVSPath[simCabinetsList[i].CabinetName],
                    databasePath, out url, out PieceRowCount, out PieceColCount, out DbType);

                double[] coef;
                Nova.Correct.Base.CoefBaseDealer.CreatCoefChangeEdge(simCabinetsList[i].Coef,
                    simCabinetsList[i].Row, simCabinetsList[i].Col, orginalEdge11, changeEdge11, out coef);

                // The database takes ushort values, so each coefficient is cast and its fractional
                // part dropped: 1234.9 becomes 1234.
                ushort[] newCoef = new ushort[coef.Length];
                for (int n = 0; n < newCoef.Length; n++)
                {
                    newCoef[n] = (ushort)coef[n];
                }

                _isWriteOK = false;
                // The handler is attached just before the write so this cabinet's completion can
                // be observed.
                TargetAccesser.WriteCoefsCompletedEvent += new Nova.Database.CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
                // The rectangle is inclusive, from 0,0 to Col-1,Row-1. A 64×32 cabinet writes
                // columns 0–63 and rows 0–31.
                Nova.Database.CabinetDBOperateResType resNew = TargetAccesser.WriteCabCoefficients(simCabinetsList[i].CabinetName,
                    0, 0, simCabinetsList[i].Col - 1, simCabinetsList[i].Row - 1, newCoef);
                // A failed write records the cabinet, detaches the handler and skips its targets
                // and edge write.
                if (resNew != Nova.Database.CabinetDBOperateResType.Success)
                {
                    errorCabinet.Add(simCabinetsList[i].CabinetName);
                    TargetAccesser.WriteCoefsCompletedEvent -= new Nova.Database.CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
                    continue;
                }
                else
                {
                    // The loop polls every 10 ms and ends only when _isWriteOK turns true, so the
                    // write-completed handler attached above must set it.
                    while (!_isWriteOK)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }

                // Replaces the cached array only when the cabinet name is already a key; no new
                // entry is added.
                foreach (string name in simCoefsDic.Keys)
                {
                    if (name == simCabinetsList[i].CabinetName)
                    {
                        simCoefsDic[name] = coef;
                        break;
                    }
                }
                // Detaching after each write leaves the handler attached only for this cabinet's
                // write.
                TargetAccesser.WriteCoefsCompletedEvent -= new Nova.Database.CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
                #region 保存目标色度

                // Target values are written to every cabinet. Cx and Cy are rounded to four
                // places, so 0.69876 becomes 0.6988, while luminance is kept as is.
                Nova.Database.CIE_XYZ cieRed = new Nova.Database.CIE_XYZ();
                Nova.Database.CIE_XYZ cieGreen = new Nova.Database.CIE_XYZ();
                Nova.Database.CIE_XYZ cieBlue = new Nova.Database.CIE_XYZ();
                Nova.Database.CIE_XYZ cieWhite = new Nova.Database.CIE_XYZ();
                cieRed.Lum = gamutInfo.RLum;
                cieRed.Cx = Math.Round(gamutInfo.RCx, 4);
                cieRed.Cy = Math.Round(gamutInfo.RCy, 4);
                cieGreen.Lum = gamutInfo.GLum;
                cieGreen.Cx = Math.Round(gamutInfo.GCx, 4);
                cieGreen.Cy = Math.Round(gamutInfo.GCy, 4);
                cieBlue.Lum = gamutInfo.BLum;
                cieBlue.Cx = Math.Round(gamutInfo.BCx, 4);
                cieBlue.Cy = Math.Round(gamutInfo.BCy, 4);
                cieWhite.Lum = gamutInfo.WLum;
                cieWhite.Cx = Math.Round(gamutInfo.WCx, 4);
                cieWhite.Cy = Math.Round(gamutInfo.WCy, 4);

                TargetAccesser.WriteCabTargets(simCabinetsList[i].CabinetName, cieRed, cieGreen, cieBlue, cieWhite, Nova.Database.CorrectModeType.x365_2012);

                // Measured values are written only in default mode. Per-cabinet values from
                // cabinetNameRGB are used for computation but not stored here.
                if (this.uI_DefaultLumChom1.Visible)
                {

                    cieRed = new Nova.Database.CIE_XYZ();
                    cieGreen = new Nova.Database.CIE_XYZ();
                    cieBlue = new Nova.Database.CIE_XYZ();

                    cieRed.Lum = measGamutInfo.RLum;
                    cieRed.Cx = Math.Round(measGamutInfo.RCx, 4);
                    cieRed.Cy = Math.Round(measGamutInfo.RCy, 4);
                    cieGreen.Lum = measGamutInfo.GLum;
                    cieGreen.Cx = Math.Round(measGamutInfo.GCx, 4);
                    cieGreen.Cy = Math.Round(measGamutInfo.GCy, 4);
                    cieBlue.Lum = measGamutInfo.BLum;
                    cieBlue.Cx = Math.Round(measGamutInfo.BCx, 4);
                    cieBlue.Cy = Math.Round(measGamutInfo.BCy, 4);
                    TargetAccesser.WriteCabMeasValues(simCabinetsList[i].CabinetName, cieRed, cieGreen, cieBlue, Nova.Database.CorrectModeType.x365_2012);
                }

                // The cabinet database gets its name with false here, and the project database
                // later gets an empty name with true, both holding the same three edges.
                TargetAccesser.WriteCabinetCorrectEdge(simCabinetsList[i].CabinetName, false, this.redEdgeLum, this.greenEdgeLum, this.blueEdgeLum);
                TargetAccesser.CloseDatabase();

                if (_isExit)
                {
                    CloseProcessingText();
                    return;
                }
                #endregion
            }
            #endregion

            #region 更新工程数据库
            // The project database update uses the argument's subFilePath[0].
            TargetAccesser = GetDBOper(DataBaseInfo.subFilePath[0], out databasePath);
            TargetAccesser.LoadDatabase(DataBaseInfo.subFilePath[0],
                databasePath, out url, out PieceRowCount, out PieceColCount, out DbType);

            TargetAccesser.WriteCabinetCorrectEdge("", true, this.redEdgeLum, this.greenEdgeLum, this.blueEdgeLum);

            // When the config save fails, SaveNewConfigInfo has already shown a message. The run
            // stops before the edge fields and grids are updated.
            if (!SaveNewConfigInfo(TargetAccesser))
            {
                CloseProcessingText();
                return;
            }

            TargetAccesser.CloseDatabase();
            // The new edges become the public edges that EdgeUpdate displays. EdgeUpdate is called
            // from this worker thread and marshals itself to the UI thread.
            publicRedEdge = redEdgeLum;
            publicGreenEdge = greenEdgeLum;
            publicBlueEdge = blueEdgeLum;
            EdgeUpdate();



            if (_isExit)
            {
                CloseProcessingText();
                return;
            }

            // The success message is shown only after every stage, including the final exit check,
            // has passed.
            _hasPublicEdge = true;
            this.ShowMessage(str_SaveOK,str_Tips);
            CloseProcessingText();
            #endregion
        }

        /// <summary>
        /// Reads the project cabinet parameters, overwrites the aim luminance and chromaticity for
        /// red, green, blue and white with the current target gamut, and writes them back. It works
        /// through the TargetAccesser field; at its one call in LumSaveNew that is the same object
        /// as the parameter. A read or save failure shows the same message and returns false.
        /// </summary>
        private bool SaveNewConfigInfo(Nova.Database.ICabinetScreenAccessor DBOperation)
        {
            BriraRia.Cabinet.CabinetParasData data;
            if (!ReadConfigFormDB(TargetAccesser, out data))
            {
                this.ShowMessage(str_ModifyCabinetNameFail, str_Tips);
                return false;
            }

            // Uses the same getter as LumSaveNew, so the stored aims match the targets written to
            // each cabinet. As there, Cx and Cy are rounded to four places.
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo gamutInfo = getTargetValueByCorrectMode();

            data.LedCIEAim[Nova.Correct.Base.LEDColorType.RedLED].LedLum = gamutInfo.RLum;
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.RedLED].LedCx = Math.Round(gamutInfo.RCx, 4);
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.RedLED].LedCy = Math.Round(gamutInfo.RCy, 4);
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.GreenLED].LedLum = gamutInfo.GLum;
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.GreenLED].LedCx = Math.Round(gamutInfo.GCx, 4);
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.GreenLED].LedCy = Math.Round(gamutInfo.GCy, 4);
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.BlueLED].LedLum = gamutInfo.BLum;
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.BlueLED].LedCx = Math.Round(gamutInfo.BCx, 4);
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.BlueLED].LedCy = Math.Round(gamutInfo.BCy, 4);
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.WhiteLED].LedLum = gamutInfo.WLum;
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.WhiteLED].LedCx = Math.Round(gamutInfo.WCx, 4);
            data.LedCIEAim[Nova.Correct.Base.LEDColorType.WhiteLED].LedCy = Math.Round(gamutInfo.WCy, 4);

            // A false return here leads LumSaveNew to end the run.
            if (!SaveConfigToDb(TargetAccesser, data))
            {
                this.ShowMessage(str_ModifyCabinetNameFail, str_Tips);
                return false;
            }


            return true;
        }
        #endregion

    }
}
