/*
 * Saves edited cabinet coefficients and colour-curve choices into per-cabinet databases, and
 * rebuilds coefficients for every simulated cabinet from target and measured colour before
 * levelling their edges. TotalSave and CurveSave each load one cabinet database into
 * TargetAccesser, write the coefficients, then poll _isWriteOK while pumping UI messages.
 * Afterwards they copy the new array into simCoefsDic and simCabinetsList and redraw uC_Simulate1.
 * LumApplyAutoComputePublic fills cabinetApplyLum one cabinet at a time through a coefficient
 * manager, then rescales each entry with the edge ratios GetPublicEdge computes over the whole
 * list. Each worker checks _isExit between stages and hands its progress text back through
 * CloseProcessingText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Database;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.ComputeCommon;
using static Nova.CabinetDatabaseManager.Common;
using System.Threading;
using Nova.Correct.Base;
using Nova.LanguageFile.AutoFormLanguageFile;
using Nova.Correct.Application;
using Nova.Correct.RGBAreaDataOper;
using Nova.Correct.QSICoefDataManage;
using Nova.Correct.PolynomialChroma;
using Nova.Correct.Log;

using Nova.Correct.Cabinet;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Writes one cabinet's edge-adjusted coefficients to its database, then mirrors them into
        /// simCoefsDic, the simulation list and the fine-tuned cabinet and redraws.
        /// </summary>
        private void TotalSave(object a)
        {
            // Number and date formatting and parsing on this worker thread then follow zh-CN
            // conventions, whatever the system setting.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            _isWriteOK = false;
            CommonDataType.TotalSaveObj obj = (CommonDataType.TotalSaveObj)a;
            CommonDataType.DBInfo dataBase = obj.DatabaseInfo;
            SimulateCabinet updateEdge = obj.UpdateEdge;
            string updateName = updateEdge.CabinetName;
            // Returns before any database is opened or any shared list is touched.
            if (string.IsNullOrEmpty(updateName))
            {
                return;
            }
            string str;
            long colNum;
            long rowNum;
            AccessDatabaseType outdbType;
            string passwdIn = "";
            // GetDBOper picks the accessor and password for this database file; the same password
            // is passed straight into LoadDatabase.
            TargetAccesser = GetDBOper(dataBase.cabinetsVSPath[updateName], out passwdIn);
            CabinetDBOperateResType operRes = TargetAccesser.LoadDatabase(dataBase.cabinetsVSPath[updateName], passwdIn, out str, out colNum, out rowNum, out outdbType);
            if (operRes != CabinetDBOperateResType.Ok)
            {
                ShowMessage(str_LoadFailed, str_Tips);
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }
            // The stored coefficients are 16-bit; the cast drops any fraction, so 4095.7 is
            // written as 4095.
            ushort[] coefs = new ushort[updateEdge.Coef.Length];
            for (int i = 0; i < coefs.Length; i++)
            {
                coefs[i] = (ushort)updateEdge.Coef[i];
            }
            _isWriteOK = false;
            // The handler must be attached before WriteCabCoefficients so that no completion is
            // missed.
            TargetAccesser.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
            // The write covers the rectangle from (0,0) to (Col-1, Row-1) of updateTotalNew, not
            // of updateEdge. For a 64×32 cabinet that is columns 0–63 and rows 0–31.
            operRes = TargetAccesser.WriteCabCoefficients(updateName, 0, 0, updateTotalNew.Col - 1, updateTotalNew.Row - 1, coefs);
            if (operRes != CabinetDBOperateResType.Ok)
            {
                ShowMessage(str_WriteCoefFailed, str_Tips);
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }
            // Waits until _isWriteOK turns true; nothing in this method sets it after the write
            // call. DoEvents lets queued window messages run meanwhile, and the 10 ms sleep keeps
            // the loop from spinning flat out. There is no time limit.
            while (!_isWriteOK)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // A new delegate built for the same instance method compares equal to the one added
            // above, so this detaches that handler from the accessor.
            TargetAccesser.WriteCoefsCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);


            // Only the first matching key is replaced. The break also ends the enumeration
            // straight after the dictionary has been changed, before the enumerator moves on.
            foreach (string key in simCoefsDic.Keys)
            {
                if (key == updateName)
                {
                    simCoefsDic[key] = updateEdge.Coef;
                    break;
                }
            }
            // The database is closed only after the write has completed and the dictionary holds
            // the new values.
            TargetAccesser.CloseDatabase();
            // Arrays are reference types, so simCoefsDic, this list entry and updateTotalInfo now
            // share one array. A later in-place change to any of them shows in all.
            for (int j = 0; j < simCabinetsList.Count; j++)
            {
                if (simCabinetsList[j].CabinetName == updateName)
                {
                    simCabinetsList[j].Coef = updateEdge.Coef;
                    break;
                }
            }
            // The next colour of this cabinet is scaled from what was saved here.
            if (updateTotalInfo.CabinetName == updateName)
            {
                updateTotalInfo.Coef = updateEdge.Coef;
            }
            // Clear, CopyCabinets, PaintSimulation, then DisplaySimulate: the control is emptied,
            // given the updated list and repainted in that order.
            uC_Simulate1.Clear();
            uC_Simulate1.CopyCabinets(simCabinetsList);
            uC_Simulate1.PaintSimulation(simCabinetsList);
            uC_Simulate1.DisplaySimulate();

            // When exit has been requested, the redraw has already happened but the success
            // message is skipped.
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }
            ShowMessage(str_SaveOK, str_Tips);
            CloseProcessingText();
        }
        /// <summary>
        /// Writes one cabinet's curve-adjusted coefficients (updateCurveInfo) and then its curve
        /// settings to the database at obj.DatabasePath, mirrors the coefficients into simCoefsDic
        /// and simCabinetsList, and redraws. It checks _isExit before the write, before the wait
        /// and before the redraw.
        /// </summary>
        private void CurveSave(object a)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            CommonDataType.CurveObj obj = (CommonDataType.CurveObj)a;
            _isWriteOK = false;
            string dataBasePath = obj.DatabasePath;
            string cabinetName = obj.CabinetName;
            bool isUsePublic = obj.IsUsePublc;
            string str;
            long colNum;
            long rowNum;
            AccessDatabaseType outdbType;
            string passwdIn = "";
            TargetAccesser = GetDBOper(dataBasePath, out passwdIn);
            CabinetDBOperateResType operRes = TargetAccesser.LoadDatabase(dataBasePath, passwdIn, out str, out rowNum, out colNum, out outdbType);
            if (operRes != CabinetDBOperateResType.Ok)
            {
                ShowMessage(str_LoadFailed, str_Tips);
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }
            // Same truncating 16-bit conversion as in TotalSave, taken from updateCurveInfo.
            ushort[] coefs = new ushort[updateCurveInfo.Coef.Length];
            for (int i = 0; i < coefs.Length; i++)
            {
                coefs[i] = (ushort)updateCurveInfo.Coef[i];
            }
            // Exit requested before anything is written: the database stays unmodified.
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }
            _isWriteOK = false;
            TargetAccesser.WriteCoefsCompletedEvent += new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
            // The rectangle runs from (0,0) to (Col-1, Row-1) of updateCurveInfo, for example 0–79
            // by 0–39 for an 80×40 cabinet.
            operRes = TargetAccesser.WriteCabCoefficients(cabinetName, 0, 0, updateCurveInfo.Col - 1, updateCurveInfo.Row - 1, coefs);
            if (operRes != CabinetDBOperateResType.Ok)
            {
                ShowMessage(str_WriteCoefFailed, str_Tips);
                TargetAccesser.CloseDatabase();
                CloseProcessingText();
                return;
            }
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }
            // Same polling wait as in TotalSave: it ends only when _isWriteOK becomes true.
            while (!_isWriteOK)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            TargetAccesser.WriteCoefsCompletedEvent -= new CabinetDBWriteCompletedEventHandler(TargetAccesser_WriteCoefsCompletedEvent);
            foreach (string key in simCoefsDic.Keys)
            {
                if (key == cabinetName)
                {
                    simCoefsDic[key] = updateCurveInfo.Coef;
                    break;
                }
            }
            // Starts from the form's own curves and per-channel public flags, so channels that are
            // not selected keep their current settings.
            CabinetCurveInfo curveInfo = new CabinetCurveInfo();
            curveInfo.BlueCurve = blueCurveSelf;
            curveInfo.GreenCurve = greenCurveSelf;
            curveInfo.RedCurve = redCurveSelf;
            curveInfo.IsRedUsePublic = isPublicRed;
            curveInfo.IsGreenUsePublic = isPublicGreen;
            curveInfo.IsBlueUsePublic = isPublicBlue;

            // Each checked channel radio button has its public flag forced to obj.IsUsePublc. For
            // example, with only Green checked and IsUsePublc true, IsGreenUsePublic becomes true
            // and Red and Blue keep isPublicRed and isPublicBlue.
            if (obj.IsUsePublc)
            {
                if (radioButton_CurveRed.Checked)
                {
                    curveInfo.IsRedUsePublic = true;
                }
                if (radioButton_CurveGreen.Checked)
                {
                    curveInfo.IsGreenUsePublic = true;
                }
                if (radioButton_CurveBlue.Checked)
                {
                    curveInfo.IsBlueUsePublic = true;
                }
            }
            else
            {
                if (radioButton_CurveRed.Checked)
                {
                    curveInfo.IsRedUsePublic = false;
                }
                if (radioButton_CurveGreen.Checked)
                {
                    curveInfo.IsGreenUsePublic = false;
                }
                if (radioButton_CurveBlue.Checked)
                {
                    curveInfo.IsBlueUsePublic = false;
                }
            }
            // The curve record is written while the database from LoadDatabase is still open, and
            // after the coefficient write has completed.
            TargetAccesser.WriteCabinetCurveCoef(cabinetName, curveInfo);
            TargetAccesser.CloseDatabase();
            // The simulation entry gets the same array reference that was stored in simCoefsDic.
            for (int j = 0; j < simCabinetsList.Count; j++)
            {
                if (simCabinetsList[j].CabinetName == cabinetName)
                {
                    simCabinetsList[j].Coef = updateCurveInfo.Coef;
                    break;
                }
            }
            if (_isExit)
            {
                CloseProcessingText();
                return;
            }
            uC_Simulate1.Clear();
            uC_Simulate1.CopyCabinets(simCabinetsList);
            uC_Simulate1.PaintSimulation(simCabinetsList);
            uC_Simulate1.DisplaySimulate();
            ShowMessage(str_SaveOK, str_Tips);
            CloseProcessingText();
        }
        /// <summary>
        /// Returns four ratios for one colour channel over all given cabinets: the mean of every
        /// pixel divided by the mean of the top row, the bottom row, the left column and the right
        /// column. Each cabinet's values are averaged first, then the averages are averaged across
        /// cabinets. A ratio that comes out infinite or NaN is replaced by 1.
        /// </summary>
        private EdgeCoeValue GetPublicEdge(LedColorType type, List<SimulateCabinet> simCabinetsList)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            // Each pixel holds 9 coefficients, and red, green and blue are read at offsets 0, 4
            // and 8. Any other colour type keeps offset 0.
            int comIndex = 0;
            switch (type)
            {
                case LedColorType.ColorR:
                    comIndex = 0;
                    break;
                case LedColorType.ColorG:
                    comIndex = 4;
                    break;
                case LedColorType.ColorB:
                    comIndex = 8;
                    break;
            }

            // One slot per cabinet for each of the five averages. The arrays are indexed like
            // simCabinetsList.
            double[] tops1 = new double[simCabinetsList.Count];
            double[] tops2 = new double[simCabinetsList.Count];
            double[] bottoms = new double[simCabinetsList.Count];
            double[] lefts = new double[simCabinetsList.Count];
            double[] rights = new double[simCabinetsList.Count];

            // Count of cabinets that take part in the cross-cabinet average; it drops by one for
            // each cabinet whose mean is not a finite number.
            int colCount = tops1.Length;
            for (int i = 0; i < simCabinetsList.Count; i++)
            {
                double top1 = 0, top2 = 0, bottom = 0, left = 0, right = 0;
                // Pixels are stored row-major, so pixel (r, c) starts at (r*Col + c)*9. With Col
                // 4, pixel (2,1) for green reads index (2*4+1)*9+4 = 85. This first loop averages
                // the whole cabinet.
                for (int j = 0; j < simCabinetsList[i].Row * simCabinetsList[i].Col; j++)
                {
                    top1 += simCabinetsList[i].Coef[j * 9 + comIndex];
                }
                top1 = top1 / (simCabinetsList[i].Row * simCabinetsList[i].Col);
                // First row: indices j*9. Last row: ((Row-1)*Col + j)*9. For Row 3 and Col 4, the
                // last row starts at pixel 8, index 72.
                for (int j = 0; j < simCabinetsList[i].Col; j++)
                {
                    top2 += simCabinetsList[i].Coef[j * 9 + comIndex];
                    bottom += simCabinetsList[i].Coef[((simCabinetsList[i].Row - 1) * simCabinetsList[i].Col + j) * 9 + comIndex];
                }
                top2 = top2 / (simCabinetsList[i].Col);
                bottom = bottom / (simCabinetsList[i].Col);
                // First column: pixel j*Col. Last column: pixel j*Col + Col - 1. For Col 4, row 1
                // gives pixels 4 and 7.
                for (int j = 0; j < simCabinetsList[i].Row; j++)
                {
                    left += simCabinetsList[i].Coef[j * simCabinetsList[i].Col * 9 + comIndex];
                    right += simCabinetsList[i].Coef[(j * simCabinetsList[i].Col + simCabinetsList[i].Col - 1) * 9 + comIndex];
                }
                left = left / (simCabinetsList[i].Row);
                right = right / (simCabinetsList[i].Row);
                // A cabinet with Row*Col of zero gives 0/0 = NaN here. Its values are zeroed, so
                // they add nothing to the sums, and colCount drops so that it does not count in
                // the divisor either.
                if (double.IsInfinity(top1) || double.IsNaN(top1))
                {
                    top1 = 0;
                    top2 = 0;
                    bottom = 0;
                    left = 0;
                    right = 0;
                    colCount--;
                }
                tops1[i] = top1;
                tops2[i] = top2;
                bottoms[i] = bottom;
                lefts[i] = left;
                rights[i] = right;
            }
            double topEdgeValue1 = 0, topEdgeValue2 = 0, bottomEdgeValue = 0, leftEdgeValue = 0, rightEdgeValue = 0;
            for (int i = 0; i < tops1.Length; i++)
            {
                topEdgeValue1 += tops1[i];
                topEdgeValue2 += tops2[i];
                bottomEdgeValue += bottoms[i];
                leftEdgeValue += lefts[i];
                rightEdgeValue += rights[i];
            }
            // Divides by the cabinets that were kept, not by the list length. If every cabinet was
            // dropped, or the list is empty, colCount is 0, each average becomes 0/0 = NaN, and
            // every ratio below falls back to 1.
            topEdgeValue1 = topEdgeValue1 / colCount;
            topEdgeValue2 = topEdgeValue2 / colCount;
            bottomEdgeValue = bottomEdgeValue / colCount;
            rightEdgeValue = rightEdgeValue / colCount;
            leftEdgeValue = leftEdgeValue / colCount;

            EdgeCoeValue results = new EdgeCoeValue();
            // Every ratio uses the whole-area mean as numerator. For example, a whole mean of 1000
            // and a top-row mean of 800 give CoeTop1 = 1.25.
            results.CoeTop1 = topEdgeValue1 / topEdgeValue2;
            if (double.IsInfinity(results.CoeTop1) || double.IsNaN(results.CoeTop1))
            {
                results.CoeTop1 = 1;
            }
            results.CoeBottom1 = topEdgeValue1 / bottomEdgeValue;
            if (double.IsInfinity(results.CoeBottom1) || double.IsNaN(results.CoeBottom1))
            {
                results.CoeBottom1 = 1;
            }
            results.CoeLeft1 = topEdgeValue1 / leftEdgeValue;
            if (double.IsInfinity(results.CoeLeft1) || double.IsNaN(results.CoeLeft1))
            {
                results.CoeLeft1 = 1;
            }
            results.CoeRight1 = topEdgeValue1 / rightEdgeValue;
            if (double.IsInfinity(results.CoeRight1) || double.IsNaN(results.CoeRight1))
            {
                results.CoeRight1 = 1;
            }
            return results;
        }
        /// <summary>
        /// Rebuilds the coefficients of every cabinet in simCabinetsList from target and measured
        /// colour, collecting the results in cabinetApplyLum in the same order. It then rescales
        /// all of them with edge ratios taken across the whole set. Every return path sets
        /// isLumApplyOK to true and calls CloseProcessingText, including early exits and failures.
        /// </summary>
        private void LumApplyAutoComputePublic(object a)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            CommonDataType.DBInfo dataBase = (CommonDataType.DBInfo)a;
            if (_isExit)
            {
                isLumApplyOK = true;
                CloseProcessingText();
                return;
            }
            // Emptied first, so index i of cabinetApplyLum always matches index i of
            // simCabinetsList for this run.
            cabinetApplyLum.Clear();
            ICreatCoefManager managerForCamera;
            ICabinetScreenAccessor screenDB = new CabinetScreenAccessor();

            string passwdIn = "";
            // The configuration is read from the first sub-file of dbInfoSimulateUpdate, not from
            // the DBInfo passed in.
            screenDB = GetDBOper(dbInfoSimulateUpdate.subFilePath[0], out passwdIn);
            string str;
            long colNum;
            long rowNum;
            AccessDatabaseType outdbType;
            CabinetDBOperateResType operRes = screenDB.LoadDatabase(dbInfoSimulateUpdate.subFilePath[0], passwdIn, out str, out colNum, out rowNum, out outdbType);
            if (operRes != CabinetDBOperateResType.Ok)
            {
                ShowMessage(str_LoadFailed, str_Tips);
                screenDB.CloseDatabase();
                isLumApplyOK = true;
                CloseProcessingText();
                return;
            }

            Dictionary<string, string> configInfo;
            // A failed config read stops the whole run before any cabinet is computed.
            operRes = screenDB.ReadConfig(out configInfo);
            if (operRes == CabinetDBOperateResType.Ok)
            {
                if (configInfo.ContainsKey("IsUseDigitalCamera"))
                {
                    string isUseDigital = "";
                    if (configInfo.TryGetValue("IsUseDigitalCamera", out isUseDigital))
                    {
                        // Only the exact lower-case string "false" turns the digital-camera mode
                        // off. "False", an empty value or a missing key all select it.
                        if (isUseDigital != "false")
                        {
                            _isUseDigitalCamera = true;
                        }
                        else
                        {
                            _isUseDigitalCamera = false;
                        }
                    }
                }
                else
                {
                    _isUseDigitalCamera = true;
                }
            }
            else
            {
                ShowMessage(str_LoadFailed, str_Tips);
                screenDB.CloseDatabase();
                isLumApplyOK = true;
                CloseProcessingText();
                return;
            }
            // The config flag decides which coefficient manager computes every cabinet in this
            // run.
            if (_isUseDigitalCamera)
            {
                managerForCamera = new CreatCoefManager();
            }
            else
            {
                managerForCamera = new QSICreatCoefManager();
            }
            LumChomInfo redInfo = new LumChomInfo();
            LumChomInfo greenInfo = new LumChomInfo();
            LumChomInfo blueInfo = new LumChomInfo();
            // The target is first set from the adjustment-target control and then read back. The
            // same red, green and blue targets apply to every cabinet.
            setTargetValueByCorrectMode(ucAdjustmentTarget1.TargetGamutInfo);
            TargetGamutInfo allTarget = getTargetValueByCorrectMode();
            redInfo.Lum = allTarget.RLum;
            redInfo.Cx = allTarget.RCx;
            redInfo.Cy = allTarget.RCy;
            greenInfo.Lum = allTarget.GLum;
            greenInfo.Cx = allTarget.GCx;
            greenInfo.Cy = allTarget.GCy;
            blueInfo.Lum = allTarget.BLum;
            blueInfo.Cx = allTarget.BCx;
            blueInfo.Cy = allTarget.BCy;
            if (_isExit)
            {
                isLumApplyOK = true;
                CloseProcessingText();
                return;
            }

            LumChomInfo redMeasInfo = new LumChomInfo();
            LumChomInfo greenMeasInfo = new LumChomInfo();
            LumChomInfo blueMeasInfo = new LumChomInfo();
            // Collects the names of cabinets whose coefficient creation failed, for the message at
            // the end.
            List<string> noLumCabinetList = new List<string>();
            TargetAccesser = new CabinetScreenAccessor();
            SimulateCabinet cab = new SimulateCabinet();
            for (int i = 0; i < simCabinetsList.Count; i++)
            {
                 // A fresh object each time is required: every cab is added to cabinetApplyLum,
                 // and reusing one would make all entries the same object.
                 cab = new SimulateCabinet();
                if (_isExit)
                {
                    isLumApplyOK = true;
                    CloseProcessingText();
                    return;
                }
                // Public parameters are computed at most once per run. Both branches below set
                // _computePublicResult to true, and nothing in this method resets it, so later
                // cabinets skip this block.
                if (checkBox_RecomputePublicParam.Checked && panel_SetReComputeParam.Enabled && !_computePublicResult)
                {
                    RefreshProcessText(str_ComputingPublicParam + "...");
                    TargetAccesser = GetDBOper(dataBase.cabinetsVSPath[simCabinetsList[i].CabinetName], out passwdIn);
                    operRes = TargetAccesser.LoadDatabase(dataBase.cabinetsVSPath[simCabinetsList[i].CabinetName], passwdIn, out str, out colNum, out rowNum, out outdbType);
                    commonCompute.TopIndex = 30;
                    // This value later becomes MinPublicCount inside CheckIsCorrectCount, so it
                    // must be set before that call.
                    commonCompute.TopIndex = (int)numericUpDown_ComputeCount.Value;
                    commonCompute.ICabinetScreenAccessor = TargetAccesser;
                    long inModCol, inModRow;
                    uint[] usableArea;
                    // Only the module counts are used. They are read from the red channel of this
                    // cabinet.
                    TargetAccesser.ReadCabModLum(simCabinetsList[i].CabinetName, LedColorType.ColorR, out  inModCol, out  inModRow, out usableArea);

                    // The screen size is divided by the module counts using integer division. For
                    // example, col 640 with inModCol 4 gives 160. A zero count from ReadCabModLum
                    // would throw DivideByZeroException.
                    if (!CheckIsCorrectCount(dataBase.col, dataBase.row, dataBase.col / (int)inModCol, dataBase.row / (int)inModRow))
                    {
                        _computePublicResult = true;
                        _isComputePublicParam = false;
                        SetPublicParamState(true, false);
                    }
                    else
                    {
                        // On success the shared red, green and blue curves and edge divisors are
                        // taken from commonCompute under the keys "red", "green" and "blue".
                        redPublicCurve = commonCompute.DicCurve["red"];
                        greenPublicCurve = commonCompute.DicCurve["green"];
                        bluePublicCurve = commonCompute.DicCurve["blue"];
                        redEdgeCoeValue = commonCompute.EdgeReviseDiviser["red"];
                        greenEdgeCoeValue = commonCompute.EdgeReviseDiviser["green"];
                        blueEdgeCoeValue = commonCompute.EdgeReviseDiviser["blue"];
                        _computePublicResult = true;
                        _isComputePublicParam = true;
                        SetPublicParamState(true, true);
                    }
                }
                // Without computed public parameters, each cabinet's own curves are read from its
                // database and overwrite the shared curve fields before that cabinet is computed.
                if (!_isComputePublicParam)
                {
                    TargetAccesser = GetDBOper(dataBase.cabinetsVSPath[simCabinetsList[i].CabinetName], out passwdIn);
                    operRes = TargetAccesser.LoadDatabase(dataBase.cabinetsVSPath[simCabinetsList[i].CabinetName], passwdIn, out str, out colNum, out rowNum, out outdbType);
                    TargetAccesser.GetCurve(simCabinetsList[i].CabinetName, false, out redPublicCurve, out greenPublicCurve, out bluePublicCurve);
                    TargetAccesser.CloseDatabase();
                }
                RefreshProcessText(str_ComputeCabinetName + simCabinetsList[i].CabinetName + "...");
                cab.CabinetName = simCabinetsList[i].CabinetName;
                cab.Row = simCabinetsList[i].Row;
                cab.Col = simCabinetsList[i].Col;
                // Keeps the database path up to its last '-'. For example, "…\Box-1.db" becomes
                // "…\Box". The path must contain a '-', since LastIndexOf returns -1 otherwise and
                // Substring then throws.
                string path = dataBase.cabinetsVSPath[simCabinetsList[i].CabinetName].Substring(0, dataBase.cabinetsVSPath[simCabinetsList[i].CabinetName].LastIndexOf('-'));

                redMeasInfo = new LumChomInfo();
                greenMeasInfo = new LumChomInfo();
                blueMeasInfo = new LumChomInfo();
                // When the default luminance/chroma panel is visible, every cabinet uses the same
                // measured gamut. Otherwise each cabinet's own measured red, green and blue come
                // from cabinetNameRGB.
                if (uI_DefaultLumChom1.Visible)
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
                    redMeasInfo.Lum = cabinetNameRGB[simCabinetsList[i].CabinetName].Red.Lum;
                    redMeasInfo.Cx = cabinetNameRGB[simCabinetsList[i].CabinetName].Red.Cx;
                    redMeasInfo.Cy = cabinetNameRGB[simCabinetsList[i].CabinetName].Red.Cy;
                    greenMeasInfo.Lum = cabinetNameRGB[simCabinetsList[i].CabinetName].Green.Lum;
                    greenMeasInfo.Cx = cabinetNameRGB[simCabinetsList[i].CabinetName].Green.Cx;
                    greenMeasInfo.Cy = cabinetNameRGB[simCabinetsList[i].CabinetName].Green.Cy;
                    blueMeasInfo.Lum = cabinetNameRGB[simCabinetsList[i].CabinetName].Blue.Lum;
                    blueMeasInfo.Cx = cabinetNameRGB[simCabinetsList[i].CabinetName].Blue.Cx;
                    blueMeasInfo.Cy = cabinetNameRGB[simCabinetsList[i].CabinetName].Blue.Cy;
                }
                managerForCamera.BlueIsXyChange = _blueIsXyChange;
                managerForCamera.BlueXyCxRatio = _blueXyCxRatio;
                managerForCamera.BlueXyCyRatio = _blueXyCyRatio;
                
                ConfigInfo con = new ConfigInfo();
                
                managerForCamera.ConfigInfo = con;
                
                // One zone covers the whole cabinet, from pixel (0,0) across Col×Row, named after
                // the cabinet.
                LedZoneInfo zoneinfo = new LedZoneInfo();
                zoneinfo.AreaID = simCabinetsList[i].CabinetName;
                zoneinfo.PixelBegCol = 0;
                zoneinfo.PixelBegRow = 0;
                zoneinfo.PixelColCount = simCabinetsList[i].Col;
                zoneinfo.PixelRowCount = simCabinetsList[i].Row;
                
                managerForCamera.CurrentLedZoneInfo = zoneinfo;
                
                managerForCamera.CurrentPartCol = 0;
                
                managerForCamera.CurrentPartRow = 0;
                
                managerForCamera.CurveCoefBlue = bluePublicCurve;
                
                managerForCamera.CurveCoefGreen = greenPublicCurve;
                
                managerForCamera.CurveCoefRed = redPublicCurve;
                
                managerForCamera.FMeanBluexProp = fMeanBluexProp;
                
                managerForCamera.FMeanBlueyProp = fMeanBlueyProp;
                GapInfo gapInfo = new GapInfo();
                gapInfo.IsEnableGap = true;
                managerForCamera.GapInfo = gapInfo;
                
                managerForCamera.DbType = AccessDatabaseType.WDM;

                Nova.Correct.SingleColorHandle.IDataCheck dataCheck = new Nova.Correct.SingleColorHandle.ScreenDataCheck();
                managerForCamera.IDataCheck = dataCheck;
                
                managerForCamera.IsCabinetCorrect = true;
                
                managerForCamera.IsCabinetCorrectModule = false;
                
                managerForCamera.IsCabSolver = true;
                
                managerForCamera.IsDetectShade = false;
                
                managerForCamera.IsFusionArea = false;
                
                managerForCamera.IsNeedLxy = false;
                
                managerForCamera.IsUseNewSurface = true;
                
                // A single partition and a single sub-area, matching the one-element UseableArea.
                managerForCamera.PartitionCols = 1;
                
                managerForCamera.PartitionRows = 1;
                
                managerForCamera.SubAreaCols = 1;
            
                managerForCamera.SubAreaRow = 1;
            
                managerForCamera.UseableArea = new bool[1];
            
                VisualAngleInfo visualInfo = new VisualAngleInfo();
                visualInfo.CurrentCol = 0;
                visualInfo.CurrentRow = 0;
                visualInfo.IsBigVisualAngle = true;
                visualInfo.PixelCol = 1;
                visualInfo.PixelRow = 1;
                managerForCamera.VisualAngleInfo = visualInfo;
                
                ZoneCorrectInfo zoneinfo1 = new ZoneCorrectInfo();
                zoneinfo1.IsHasBlue = true;
                zoneinfo1.IsHasGreen = true;
                zoneinfo1.IsHasRed = true;
                zoneinfo1.IsHasXBlue = true;
                zoneinfo1.IsHasXGreen = true;
                zoneinfo1.IsHasXRed = true;
                zoneinfo1.IsHasZBlue = true;
                zoneinfo1.IsHasZGreen = true;
                zoneinfo1.IsHasZRed = true;
                // Stan is filled from the measured values and Aim from the targets, each converted
                // to chromaticity plus total tristimulus.
                zoneinfo1.RLedCIEStan = GetCIEValueFromLumInfo(redMeasInfo);
                zoneinfo1.RLedCIEAim = GetCIEValueFromLumInfo(redInfo);
                zoneinfo1.GLedCIEStan = GetCIEValueFromLumInfo(greenMeasInfo);
                zoneinfo1.GLedCIEAim = GetCIEValueFromLumInfo(greenInfo);
                zoneinfo1.BLedCIEStan = GetCIEValueFromLumInfo(blueMeasInfo);
                zoneinfo1.BLedCIEAim = GetCIEValueFromLumInfo(blueInfo);
                managerForCamera.ZoneCorrectInfo = zoneinfo1;
                
                LedZoneCoefficient coef = new LedZoneCoefficient();
                // These static paths point into the "Area" and "Lum" folders beside this cabinet's
                // database. They must be set before CreateCoef, and each cabinet overwrites them.
                FilePathCommon.MergeAreaPath = Path.Combine(path, "Area");
                FilePathCommon.MergeRGBPath = Path.Combine(path, "Lum");
                CreatCoefResult result = managerForCamera.CreateCoef(redMeasInfo, greenMeasInfo, blueMeasInfo, redInfo, greenInfo, blueInfo, ref coef);
                if (result != CreatCoefResult.Success)
                {
                    noLumCabinetList.Add(simCabinetsList[i].CabinetName);
                    // A copy: the later edge pass writes into cabinetApplyLum[i].Coef in place,
                    // and the stored coefficients in simCoefsDic must stay as they are.
                    cab.Coef = (double[])simCoefsDic[simCabinetsList[i].CabinetName].Clone();
                }
                else
                {
                    // A new SimulateCabinet is created at the top of each pass, so this usually
                    // allocates an array sized to the manager's result.
                    if (cab.Coef == null || cab.Coef.Length != coef.Coefficient.Length)
                    {
                        cab.Coef = null;
                        cab.Coef = new double[coef.Coefficient.Length];
                    }
                    for (int j = 0; j < coef.Coefficient.Length; j++)
                    {
                        cab.Coef[j] = coef.Coefficient[j];
                    }
                }
                // Added whether creation succeeded or not, so the list always holds one entry per
                // simulated cabinet.
                cabinetApplyLum.Add(cab);

                if (_isExit)
                {
                    isLumApplyOK = true;
                    CloseProcessingText();
                    return;
                }
            }
            // The edge ratios are computed over the freshly built set, one call per colour, and
            // stored in shared fields.
            redEdgeLum = GetPublicEdge(LedColorType.ColorR, cabinetApplyLum);
            greenEdgeLum = GetPublicEdge(LedColorType.ColorG, cabinetApplyLum);
            blueEdgeLum = GetPublicEdge(LedColorType.ColorB, cabinetApplyLum);
            changeEdge11 = new CoefBaseDealer.EdgeCoeValueRGB(); changeEdge11.Red = redEdgeLum; changeEdge11.Green = greenEdgeLum; changeEdge11.Blue = blueEdgeLum;
            changeEdge11 = new CoefBaseDealer.EdgeCoeValueRGB();
            changeEdge11.Red = redEdgeLum;
            changeEdge11.Green = greenEdgeLum;
            changeEdge11.Blue = blueEdgeLum;
            // The starting edge has every ratio at 1, so CreatCoefChangeEdge scales from a neutral
            // edge to the computed ratios.
            orginalEdge11 = new CoefBaseDealer.EdgeCoeValueRGB();
            EdgeCoeValue tempEdge = new EdgeCoeValue();
            EdgeCoeValue tempEdge1 = new EdgeCoeValue();
            EdgeCoeValue tempEdge2 = new EdgeCoeValue();
            tempEdge.CoeTop1 = 1;
            tempEdge.CoeBottom1 = 1;
            tempEdge.CoeLeft1 = 1;
            tempEdge.CoeRight1 = 1; 
            tempEdge1.CoeTop1 = 1;
            tempEdge1.CoeBottom1 = 1;
            tempEdge1.CoeLeft1 = 1;
            tempEdge1.CoeRight1 = 1; 
            tempEdge2.CoeTop1 = 1;
            tempEdge2.CoeBottom1 = 1;
            tempEdge2.CoeLeft1 = 1;
            tempEdge2.CoeRight1 = 1;
            orginalEdge11.Red = tempEdge;
            orginalEdge11.Green = tempEdge1;
            orginalEdge11.Blue = tempEdge2;
            // The results are copied back into each cabinet's existing array in place. The copy
            // runs over the input length, so the output must be at least that long.
            for (int i = 0; i < cabinetApplyLum.Count; i++)
            {
                double[] coef;
                CoefBaseDealer.CreatCoefChangeEdge(cabinetApplyLum[i].Coef, cabinetApplyLum[i].Row, cabinetApplyLum[i].Col, orginalEdge11, changeEdge11, out coef);
                for (int j = 0; j < cabinetApplyLum[i].Coef.Length; j++)
                {
                    cabinetApplyLum[i].Coef[j] = coef[j];
                }
            }
            // Failed names are joined with commas. For example, "A", "B" and "C" give "A,B,C", and
            // a single failure is shown on its own.
            if (noLumCabinetList.Count == 1)
            {
                ShowMessage(str_CabinetName + noLumCabinetList[0].ToString() + str_GetLumFail, str_Tips);
            }
            if (noLumCabinetList.Count > 1)
            {
                string caString = noLumCabinetList[0];
                for (int i = 1; i < noLumCabinetList.Count; i++)
                {
                    caString += "," + noLumCabinetList[i];
                }
                ShowMessage(str_CabinetName + caString + str_GetLumFail, str_Tips);
            }
            isLumApplyOK = true;
            CloseProcessingText();
        }
        /// <summary>
        /// Turns luminance plus chromaticity into x, y, z and the total X+Y+Z. With Lum taken as Y,
        /// and since y = Y/(X+Y+Z), the total is Lum/Cy. For example, Lum 300, Cx 0.3, Cy 0.6 gives
        /// z 0.1 and XYZ 500.
        /// </summary>
        private CIEValue GetCIEValueFromLumInfo(LumChomInfo info)
        {
            CIEValue result = new CIEValue();
            result.x = info.Cx;
            result.y = info.Cy;
            result.z = 1 - info.Cx - info.Cy;
            result.XYZ = info.Lum / info.Cy;
            return result;
        }
        /// <summary>
        /// Loads the pixel and module counts into commonCompute and runs ComputePublicParam,
        /// returning its result. MinPublicCount is copied from TopIndex, so the caller must set
        /// TopIndex first. On success the curves and edge divisors are read from commonCompute.
        /// </summary>
        private bool CheckIsCorrectCount(int pixelCols, int pixelRows, int modCol, int modRow)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            commonCompute.InModCols = modCol;
            commonCompute.InModRows = modRow;
            commonCompute.PixelCols = pixelCols;
            commonCompute.PixelRows = pixelRows;
            commonCompute.MinPublicCount = commonCompute.TopIndex;
            commonCompute.IsDelB = true;
            commonCompute.IsConstraint = false;
            if (!commonCompute.ComputePublicParam(pixelCols, pixelRows, modCol, modRow))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shows the public-parameter status icon: OK when result is true, Error otherwise. When
        /// called from a worker thread it re-runs itself on the UI thread through Invoke and waits
        /// for that to finish.
        /// </summary>
        private void SetPublicParamState(bool isVisible, bool result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetPublicParamStateDel(SetPublicParamState), new object[] { isVisible, result });
                return;
            }
            pictureBox_PublicParam.Visible = isVisible;
            if (result)
            {
                pictureBox_PublicParam.Image = global::Nova.CabinetDatabaseManager.Properties.Resources.OK;
            }
            else
            {
                pictureBox_PublicParam.Image = global::Nova.CabinetDatabaseManager.Properties.Resources.Error;
            }
        }
    }
}
