/*
 * Drives part of the cabinet correction tab: sets the step indicators, panels and start button for
 * the chosen correction mode, shows uniformity figures, and copies results from
 * Form_Main.CorrectManager into Form_Main.DBOperation under the current cabinet's ID. Every
 * database write method reads _curCoefCabObject and returns without writing when its ID is blank
 * after trimming. A thread-timer callback counts ticks and restores the UI when a stop request
 * gets no response in time. Light-gun measurement first puts the current zone into a single-colour
 * display through LCT calls, then rebinds the measurement event handlers and sends the measure
 * command. LoadPublicParamOrCompute checks the database, the LCT link and the resolution, then
 * uses cabinet counts and config entries to decide whether to prompt, start a background
 * computation or load public parameters on a task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.SingleColorHandle;
using Nova.Correct.ColorimeterManage;
using Nova.LCT.CorrectionProtocol;
using Nova.Database;
using Nova.Correct.Cabinet;
using Nova.Correct.Log;
using Nova.Correct.Base;
using Nova.Correct.ColorGamutInfo;
using Nova.Correct.QuickViewCorrectCommon;
using Nova.Correct.CorrectProcess;
using System.Threading;

using Nova.Control;
using Nova.Correct;
using BriraRia.Correct;
using Nova.Windows.Forms;
using System.Threading.Tasks;
using System.Drawing.Drawing2D;
using Nova.Runtime.Serialization;

namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : UserControl
    {
        #region 预热、自动校正，前景图和附图设置

        /// <summary>
        /// Resets the step indicators for whichever correction-mode radio button is checked, then
        /// calls SetGunMeasLum in every mode, so that call always sees indicators that are already
        /// updated.
        /// </summary>
        private void CorrectModeAdjustRightPicShow()
        {
            if (radioButton_autoCorrect.Checked == true)
            {
                // Auto mode first marks every step unavailable and then marks back to waiting only
                // the steps listed in _autoCorrectStepsList, so any step missing from that list
                // stays greyed out.
                AdjustLablePreCorrectInfo();
                TotallyAdjustPicLblColor(MarkImagStateType.Unvalable);
                for (int i = 0; i < _autoCorrectStepsList.Count; i++)
                {
                    AdjustPicBoxLblImgColor(_autoCorrectStepsList[i], MarkImagStateType.Wait);
                }
            }
            else if (radioButton_preCorrect.Checked == true)
            {
                // Pre-correct mode leaves only the three LED analysis steps waiting and marks
                // every other step unavailable.
                AdjustLablePreCorrectInfo();
                TotallyAdjustPicLblColor(MarkImagStateType.Unvalable);
                //红
                AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseRLed, MarkImagStateType.Wait);
                //绿
                AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseGLed, MarkImagStateType.Wait);
                //蓝
                AdjustPicBoxLblImgColor(CorrectStepsType.AnalyseBLed, MarkImagStateType.Wait);
            }
            else
            {
                // In the remaining (routine) mode the label changes only after pre-correction has
                // completed; otherwise it keeps whatever text it already shows.
                if (_bPreCorrectCompleted == true)
                {
                    string str = "提示：“常规校正”不支持“预热”和“逐箱标定”，如果需要，请选择“全自动校正”";
                    // Table keys are checked in lower case, so _infoTable has to store them
                    // lower-cased or the built-in default text is used instead.
                    if (_infoTable != null && _infoTable.Contains("str_RoutiNoSupportPreWarm".ToLower()))
                    {
                        str = _infoTable["str_RoutiNoSupportPreWarm".ToLower()].ToString();
                    }
                    label_preCorrectInfo.Text = str;
                }

                // Routine mode starts with every step waiting and then excludes PreWarm and
                // LightGunMeasLum, the two steps that mode does not run.
                TotallyAdjustPicLblColor(MarkImagStateType.Wait);
                AdjustPicBoxLblImgColor(CorrectStepsType.PreWarm, MarkImagStateType.Unvalable);
                AdjustPicBoxLblImgColor(CorrectStepsType.LightGunMeasLum, MarkImagStateType.Unvalable);
            }
            SetGunMeasLum();
        }
        #endregion
        /// <summary>
        /// One flag drives both mode and colour panels and the first four upload buttons, while the
        /// fifth button is always enabled; the second flag starts or stops the progress timer and
        /// picks the button caption.
        /// </summary>
        private void AdjustPanelTimerProgress(bool PanelModeColorEnabled, bool TimerStartBtnEnabled, int ProgressBarValue = 0)
        {
            panel_correctMode.Enabled = PanelModeColorEnabled;
            panel_correctColor.Enabled = PanelModeColorEnabled;
            EnabledUpLoadRelated5Btn(PanelModeColorEnabled, PanelModeColorEnabled, PanelModeColorEnabled, PanelModeColorEnabled, true);

            timer_progressCtrl.Enabled = TimerStartBtnEnabled;
            if (TimerStartBtnEnabled == true)
            {
                // The caption comes from index 1 while the timer runs and from index 0 when it is
                // stopped, so str_CorrectInstruction must hold at least two entries.
                btn_startCorrect.Text = str_CorrectInstruction[1];
            }
            else
            {
                btn_startCorrect.Text = str_CorrectInstruction[0];
            }
            // The start button is re-enabled in both branches, so the user can always press it
            // again after this call.
            btn_startCorrect.Enabled = true;
            // ProgressBarValue must lie between the bar's Minimum and Maximum, because a WinForms
            // ProgressBar throws ArgumentOutOfRangeException for a value outside that range; the
            // default 0 resets the bar.
            toolStripProgressBar_correct.Value = ProgressBarValue;
        }

        /// <summary>
        /// Shows str_PreCorrectInfo[1] in regular black text once pre-correction is done, and
        /// str_PreCorrectInfo[0] in bold red before that. Each call creates a new Font object.
        /// </summary>
        private void AdjustLablePreCorrectInfo()
        {
            if (_bPreCorrectCompleted == true)
            {
                label_preCorrectInfo.Text = str_PreCorrectInfo[1];
                label_preCorrectInfo.ForeColor = System.Drawing.Color.Black;
                label_preCorrectInfo.Font = new Font("宋体", 9F);
            }
            else
            {
                label_preCorrectInfo.Text = str_PreCorrectInfo[0];
                label_preCorrectInfo.ForeColor = System.Drawing.Color.Red;
                label_preCorrectInfo.Font = new Font("宋体", 9F, FontStyle.Bold);
            }
        }
        /// <summary>
        /// Runs the luminance analysis for blue, green and red, averages the two returned ratios
        /// over the three colours and shows them as percentages.
        /// </summary>
        private void AnalyseUniform()
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }

            #region analyse

            double blueLum = .0F, blueFluency = .0F, blueChen = .0F;
            double greenLum = .0F, greenFluency = .0F, greenChen = .0F;
            double redLum = .0F, redFluency = .0F, redChen = .0F;

            uint errCode = Form_Main.CorrectManager.AnalyseLuminance(LEDColorType.Blue, out blueLum, out blueFluency, out blueChen);
            // A failing colour is only logged, and its out values are still included in the
            // average below.
            if (errCode != 0)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--AnalyseLuminance:Blue:" + errCode);
            }
            errCode = Form_Main.CorrectManager.AnalyseLuminance(LEDColorType.Green, out greenLum, out greenFluency, out greenChen);
            if (errCode != 0)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--AnalyseLuminance:Green:" + errCode);
            }
            errCode = Form_Main.CorrectManager.AnalyseLuminance(LEDColorType.Red, out redLum, out redFluency, out redChen);
            if (errCode != 0)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--AnalyseLuminance:Red:" + errCode);
            }

            // Example: blue 0.95, green 0.97 and red 0.96 give 2.88 / 3 * 100 = 96, shown as
            // "96.000%" because of the f3 format.
            double lum = (blueLum + greenLum + redLum) / 3 * 100;
            double fluency = (blueFluency + greenFluency + redFluency) / 3 * 100;

            label_uniformBefore.Text = string.Format("{0:f3}", lum) + "%";
            // The "before" label shows the averaged first ratio and the "after" label shows the
            // averaged second ratio.
            label_uniformAfter.Text = string.Format("{0:f3}", fluency) + "%";

            #endregion
        }
        private void WriteMeasLvIntoDB()
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }
            CorrectModeType cMType;
            // The correction mode is taken from the first entry of BindingParas, so that list must
            // not be empty.
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsChromaMode == true)
            {
                cMType = CorrectModeType.Chroma;
            }
            else
            {
                cMType = CorrectModeType.Lum;
            }
            CIE_XYZ[] measLvValues = new CIE_XYZ[3];
            // Fills the three slots from MeasLvList in LEDColorType order 0, 1, 2; that dictionary
            // must hold all three keys or the indexer throws.
            for (int i = 0; i < measLvValues.Length; i++)
            {
                measLvValues[i] = _curCoefCabObject.MeasLvList[(LEDColorType)i];
            }
            CabinetDBOperateResType res = Form_Main.DBOperation.WriteCabMeasValues(_curCoefCabObject.ID, measLvValues[0], measLvValues[1], measLvValues[2], cMType);
            // A failed write is only logged, and the caller gets no signal.
            if (res != CabinetDBOperateResType.OK)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---WriteMeasLvIntoDB----Error  !!!! " + res.ToString());
            }
        }
        private void WriteCorrectTargetsIntoDB()
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }
            CorrectModeType cMType;
            if (((CabinetParasData)Form_Main.BindingParas.List[0]).IsChromaMode == true)
            {
                cMType = CorrectModeType.Chroma;
            }
            else
            {
                cMType = CorrectModeType.Lum;
            }
            // Four targets are built for LEDColorType values 0 to 3, one more than the three
            // colours used elsewhere, and each copies Lum, Cx and Cy from LedCIEAim.
            CIE_XYZ[] targets = new CIE_XYZ[4];
            for (int i = 0; i < targets.Length; i++)
            {
                targets[i].Lum = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[(LEDColorType)i].LedLum;
                targets[i].Cx = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[(LEDColorType)i].LedCx;
                targets[i].Cy = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[(LEDColorType)i].LedCy;
            }
            // All four targets are stored under the cabinet ID together with the mode chosen
            // above.
            CabinetDBOperateResType res = Form_Main.DBOperation.WriteCabTargets(_curCoefCabObject.ID, targets[0], targets[1], targets[2], targets[3], cMType);
            if (res != CabinetDBOperateResType.OK)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---WriteCorrectTargetsIntoDB-------Error!!!!" + res.ToString());
            }
        }
        /// <summary>
        /// Reads the original module luminance grid for each colour from the correction manager and
        /// stores it under the cabinet ID.
        /// </summary>
        private void WriteModLumsInToDB()
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }
            int cols = 0;
            int rows = 0;
            uint[] lums;
            // cols and rows are passed by ref and reused, so each colour's call starts with the
            // grid size left by the previous colour.
            uint resU = Form_Main.CorrectManager.GetOriginalModLum(LEDColorType.Red, ref cols, ref rows, out lums);
            // A grid is written only when the call returns 0 and the array is not null; the result
            // of WriteCabModLum itself is not checked.
            if (resU == 0 && lums != null)
            {
                Form_Main.DBOperation.WriteCabModLum(_curCoefCabObject.ID, LedColorType.Red, (long)cols, (long)rows, lums);
            }
            else
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---GetOriginalModLum:RedLum-------Error!!!!");
            }
            resU = Form_Main.CorrectManager.GetOriginalModLum(LEDColorType.Green, ref cols, ref rows, out lums);
            if (resU == 0 && lums != null)
            {
                Form_Main.DBOperation.WriteCabModLum(_curCoefCabObject.ID, LedColorType.Green, (long)cols, (long)rows, lums);
            }
            else
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---GetOriginalModLum:GreenLum-------Error!!!!");
            }
            resU = Form_Main.CorrectManager.GetOriginalModLum(LEDColorType.Blue, ref cols, ref rows, out lums);
            if (resU == 0 && lums != null)
            {
                Form_Main.DBOperation.WriteCabModLum(_curCoefCabObject.ID, LedColorType.Blue, (long)cols, (long)rows, lums);
            }
            else
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---GetOriginalModLum:BlueLum-------Error!!!!");
            }

        }
        /// <summary>
        /// Stores per-module average luminance for red, green and blue that the caller supplies in
        /// the dictionary.
        /// </summary>
        private void WriteModLumsInToDB(int pixleCol, int pixelRow, int modCols, int modRows, Dictionary<string, uint[]> cabinetModAvgLum)
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }
            // Fewer than three entries skips the write entirely; the lookups below also throw
            // KeyNotFoundException if "red", "green" or "blue" is missing even when Count is three
            // or more.
            if (cabinetModAvgLum == null || cabinetModAvgLum.Count < 3)
            {
                return;
            }

            // Integer division turns pixel counts into the stored dimensions: 128 pixel columns
            // with 4 gives 32. A zero divisor throws DivideByZeroException.
            modCols = pixleCol / modCols;
            modRows = pixelRow / modRows;
            if (cabinetModAvgLum.Count > 0 && cabinetModAvgLum["red"] != null)
            {
                Form_Main.DBOperation.WriteCabModLum(_curCoefCabObject.ID, LedColorType.Red, (long)modCols, (long)modRows, cabinetModAvgLum["red"]);
            }
            else
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---GetOriginalModLum:RedLum-------Error!!!!");
            }
            if (cabinetModAvgLum.Count > 0 && cabinetModAvgLum["green"] != null)
            {
                Form_Main.DBOperation.WriteCabModLum(_curCoefCabObject.ID, LedColorType.Green, (long)modCols, (long)modRows, cabinetModAvgLum["green"]);
            }
            else
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---GetOriginalModLum:GreenLum-------Error!!!!");
            }
            if (cabinetModAvgLum.Count > 0 && cabinetModAvgLum["blue"] != null)
            {
                Form_Main.DBOperation.WriteCabModLum(_curCoefCabObject.ID, LedColorType.Blue, (long)modCols, (long)modRows, cabinetModAvgLum["blue"]);
            }
            else
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---GetOriginalModLum:BlueLum-------Error!!!!");
            }

        }
        /// <summary>
        /// Copies each colour's module revise coefficients and weight from the correction manager
        /// into the database under the cabinet ID.
        /// </summary>
        private void WriteCabModReviseIntoDB()
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }
            int cols = 0;
            int rows = 0;
            int weight = 0;
            double[] hvs = null;
            // cols, rows and weight are passed by ref and carried from one colour to the next.
            uint resU = Form_Main.CorrectManager.GetReviseCoefMod(LEDColorType.Red, ref cols, ref rows, out hvs, ref weight);
            // Only colours whose call returns 0 are written; failures are skipped without logging.
            if (resU == 0)
            {
                Form_Main.DBOperation.WriteCabModRevise(_curCoefCabObject.ID, LedColorType.Red, (long)cols, (long)rows, hvs, weight);
            }
            resU = Form_Main.CorrectManager.GetReviseCoefMod(LEDColorType.Green, ref cols, ref rows, out hvs, ref weight);
            if (resU == 0)
            {
                Form_Main.DBOperation.WriteCabModRevise(_curCoefCabObject.ID, LedColorType.Green, (long)cols, (long)rows, hvs, weight);
            }
            resU = Form_Main.CorrectManager.GetReviseCoefMod(LEDColorType.Blue, ref cols, ref rows, out hvs, ref weight);
            if (resU == 0)
            {
                Form_Main.DBOperation.WriteCabModRevise(_curCoefCabObject.ID, LedColorType.Blue, (long)cols, (long)rows, hvs, weight);
            }
        }
        /// <summary>
        /// Copies each colour's H/V revise coefficients into MeasReviseValue records, caps their
        /// weights and writes them both for this cabinet and as the global value for this pixel
        /// size.
        /// </summary>
        private void WriteCabReviseHVIntoDB()
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }

            int[] weights = new int[3];
            MeasReviseValue[] measReviseValues = new MeasReviseValue[3];
            MeasReviseCoef[] measReviseCoefs = new MeasReviseCoef[3];
            // Slots 0, 1 and 2 hold red, green and blue, and the return values of these calls are
            // not checked.
            Form_Main.CorrectManager.GetReviseCoefHV(LEDColorType.Red, out measReviseCoefs[0], out weights[0]);
            Form_Main.CorrectManager.GetReviseCoefHV(LEDColorType.Green, out measReviseCoefs[1], out weights[1]);
            Form_Main.CorrectManager.GetReviseCoefHV(LEDColorType.Blue, out measReviseCoefs[2], out weights[2]);
            for (int i = 0; i < 3; i++)
            {
                // Only the six H/V coefficients are copied; the weight is set separately below
                // after the cap.
                measReviseValues[i].Hx1 = measReviseCoefs[i].Hx1;
                measReviseValues[i].Hx2 = measReviseCoefs[i].Hx2;
                measReviseValues[i].Hx3 = measReviseCoefs[i].Hx3;
                measReviseValues[i].Vx1 = measReviseCoefs[i].Vx1;
                measReviseValues[i].Vx2 = measReviseCoefs[i].Vx2;
                measReviseValues[i].Vx3 = measReviseCoefs[i].Vx3;

                // The weight is capped at CorrectedCabNum + 1. Example: with CorrectedCabNum 9, a
                // weight of 15 becomes 10, and the cabinet count 10 is logged.
                if (weights[i] > Form_Main.DBOperation.CorrectedCabNum + 1)
                {
                    weights[i] = (int)Form_Main.DBOperation.CorrectedCabNum + 1;
                    ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---箱体个数：" + (Form_Main.DBOperation.CorrectedCabNum + 1).ToString());
                }
                measReviseValues[i].Weight = weights[i];
            }

            CabinetDBOperateResType res = Form_Main.DBOperation.WriteCabMeasReviseHV(_curCoefCabObject.ID, (long)_curCoefCabObject.PixCols, (long)_curCoefCabObject.PixRows, measReviseValues[0], measReviseValues[1], measReviseValues[2]);
            if (res != CabinetDBOperateResType.OK)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---WriteCabMeasReviseHV-------Error!!!!");
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---WriteCabMeasReviseHV-------Error!!!!" + "_curCoefCabObject.ID:" + _curCoefCabObject.ID 
                    + " CabPixCols:" + _curCoefCabObject.PixCols + "CabPixRows:"+ _curCoefCabObject.PixRows);
            }

            // The global record, keyed only by pixel columns and rows, is written even if the
            // per-cabinet write failed; ReadGlobleRviseHVFromDBAndSet reads that same record back.
            res = Form_Main.DBOperation.WriteGlobleReviseValue((long)_curCoefCabObject.PixCols, (long)_curCoefCabObject.PixRows, measReviseValues[0], measReviseValues[1], measReviseValues[2]);
            if (res != CabinetDBOperateResType.OK)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---WriteCabMeasReviseHV-------Error!!!!");
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct---WriteCabMeasReviseHV-------Error!!!!" + "_curCoefCabObject.ID:" + _curCoefCabObject.ID
                    + " CabPixCols:" + _curCoefCabObject.PixCols + "CabPixRows:" + _curCoefCabObject.PixRows);


            }
        }

        /// <summary>
        /// Saves the per-colour area values from the correction manager under the cabinet ID after
        /// rounding them to four decimals.
        /// </summary>
        private void WriteCabinetAreaInfo()
        {
            if (_curCoefCabObject.ID.Trim() == string.Empty)
            {
                return;
            }
            Dictionary<LEDColorType, double[]> areaDict = Form_Main.CorrectManager.DicAreaInfo;
            // Anything other than exactly three colour entries skips the save.
            if (areaDict.Count != 3)
            {//合理的字典应该是三个噢
                return;
            }
            CabinetAreaInfo cabAreaInfo = new CabinetAreaInfo();
            // The loop length comes from the red array, so the green and blue arrays must be at
            // least that long. Math.Round(x, 4) rounds midpoints to even; 0.123456 becomes 0.1235.
            // The values are rounded in the arrays obtained from the dictionary.
            for (int i = 0; i < areaDict[LEDColorType.Red].Length; i++)
            {
                areaDict[LEDColorType.Red][i] = Math.Round(areaDict[LEDColorType.Red][i],4);
                areaDict[LEDColorType.Green][i] = Math.Round(areaDict[LEDColorType.Green][i],4);
                areaDict[LEDColorType.Blue][i] = Math.Round(areaDict[LEDColorType.Blue][i],4);
            }
            cabAreaInfo.CabinetName = _curCoefCabObject.ID;
            cabAreaInfo.CabinetRedArea = areaDict[LEDColorType.Red];
            cabAreaInfo.CabinetGreenArea = areaDict[LEDColorType.Green];
            cabAreaInfo.CabinetBlueArea = areaDict[LEDColorType.Blue];

            Form_Main.DBOperation.WriteCabinetAreaInfo(_curCoefCabObject.ID, cabAreaInfo);
        }

        /// <summary>
        /// Reads the global H/V revise values for a cabinet pixel size and loads them into the
        /// correction manager. Returns true only on OK.
        /// </summary>
        private bool ReadGlobleRviseHVFromDBAndSet(long CabPixCols, long CabPixRows)
        {
            MeasReviseValue[] measReviseValues = new MeasReviseValue[3];
            CabinetDBOperateResType res = Form_Main.DBOperation.ReadGlobleReviseValue(CabPixCols, CabPixRows, out measReviseValues[0], out measReviseValues[1], out measReviseValues[2]);

            if (res == CabinetDBOperateResType.OK)
            {
                for (int i = 0; i < 3; i++)
                {
                    // Each stored record is split back into a MeasReviseCoef and a weight for
                    // colour index i.
                    Form_Main.CorrectManager.SetReviseCoefHV((LEDColorType)i, new MeasReviseCoef(measReviseValues[i].Hx1, measReviseValues[i].Hx2, measReviseValues[i].Hx3, measReviseValues[i].Vx1, measReviseValues[i].Vx2, measReviseValues[i].Vx3), measReviseValues[i].Weight);
                }
                return true;
            }
            // A missing record and any other error both return false; only the log text differs.
            if (res == CabinetDBOperateResType.DataRecordNotExist)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--ReadGlobleRviseHVFromDBAndSet!!" + res.ToString());
                return false;
            }
            else
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--ReadGlobleRviseHVFromDBAndSet---Error!!" + res.ToString());
                return false;
            }
        }

        #region 总执行计时器，用于超时判断

        /// <summary>
        /// Timer callback that counts ticks while a stop is pending. When the count reaches
        /// StopCorrectTimeOut it tells the user, restores the controls and stops the timer.
        /// </summary>
        private void CountTimeOut(object TimeOut)
        {
            // The timer fires off the UI thread, so the call is sent back through Invoke with the
            // same argument before any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Threading.TimerCallback(CountTimeOut), new object[] { TimeOut });
                return;
            }

            InvokeCount++;
            // Equality rather than a greater-or-equal test means the restore block runs only on
            // the tick where the count reaches the limit, and only while _bStoppingAnalyseLed is
            // set.
            if (InvokeCount == StopCorrectTimeOut && _bStoppingAnalyseLed == true)
            {
                string mesg = "校正已终止！";
                if (_infoTable != null && _infoTable.Contains("str_CorrectStopped".ToLower()))
                {
                    mesg = _infoTable["str_CorrectStopped".ToLower()].ToString();
                }
                toolStripStatusLabel_info.Text = mesg;
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--校正：超时计时终止！");

                string strMessage = "“终止校正”命令响应超时！";
                if (_infoTable != null && _infoTable.Contains("str_ResponseAnalyLedTimeOut".ToLower()))
                {
                    strMessage = _infoTable["str_ResponseAnalyLedTimeOut".ToLower()].ToString();
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, strMessage, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);


                //由于用户操作而引起的中断操作可能中断超时。按钮显示为停止的情况下，由于测光仪的响应时间，这时候显示为开始校正
                if (radioButton_preCorrect.Checked == true)
                {
                    // The progress bar is filled to its Maximum in every mode; pre-correct then
                    // re-enables both panels by hand after the helper disables them.
                    AdjustPanelTimerProgress(false, false, this.toolStripProgressBar_correct.Maximum);
                    panel_correctMode.Enabled = true;
                    panel_correctColor.Enabled = true;
                }
                else if (radioButton_autoCorrect.Checked == true)
                {
                    // Auto mode re-enables only the mode panel and then lets
                    // EnableCoefRelatedBtnFromAutoList decide which coefficient buttons become
                    // usable.
                    AdjustPanelTimerProgress(false, false, this.toolStripProgressBar_correct.Maximum);
                    panel_correctMode.Enabled = true;

                    EnableCoefRelatedBtnFromAutoList();
                }
                else
                {
                    // In routine mode the helper itself re-enables both panels and the first four
                    // upload buttons.
                    AdjustPanelTimerProgress(true, false, this.toolStripProgressBar_correct.Maximum);
                }
                _bStoppingAnalyseLed = false;

                if (_timer != null)
                {
                    // Change(-1, -1) sets both due time and period to Timeout.Infinite, which
                    // suspends the System.Threading.Timer without disposing it.
                    _timer.Change(-1, -1);
                }

                // The step that was running when the stop timed out is marked failed.
                AdjustPicBoxLblImgColor(_curCorrectCmd, MarkImagStateType.Failed);
            }
            // Every tick is logged with its count, including ticks before and after the limit.
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--校正：超时计时中：" + InvokeCount.ToString());
        }

        #endregion

        private LightGunErrType LightGunMeasLum(int ColorIndex)
        {
            // Sets RGB measurement and stores the colour index in _curColorIndex, where the
            // measurement event handlers can read it.
            Form_Main.LightgunManager.MeasType = LightGunMeasType.RGB;
            _curColorIndex = ColorIndex;
            #region producer code

            // The measurement intensity of the colour that ColorIndex selects (1 red, 2 green, 3 blue) is used.
            int intensityCur = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedMeasLum[(LEDColorType)(_curColorIndex - 1)];
            // If the display cannot be set, the method returns before subscribing the handlers or
            // sending any command.
            if (SetCabinetRGBDisplay(intensityCur, _curColorIndex) == false)
            {
                return LightGunErrType.Ctrler2MeasRGBLumSetFailed;
            }

            // Removing both handlers before adding them again keeps one subscription each across
            // repeated calls; removing a delegate that was never added does nothing.
            Form_Main.LightgunManager.PreMeasCompletedToAutoEvent -= new PreMeasureEventHandler(LightgunManager_PreMeasCompletedToAutoEvent);
            Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent -= new ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);

            Form_Main.LightgunManager.PreMeasCompletedToAutoEvent += new PreMeasureEventHandler(LightgunManager_PreMeasCompletedToAutoEvent);
            Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent += new ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);

            // Blocks the calling thread for 500 ms between the display change and the measure
            // command.
            Thread.Sleep(500);
            // The result of sending MeasureEmiss is returned as is; measured data arrives later
            // through the subscribed events.
            return Form_Main.LightgunManager.SendCmdToCS2000(CS2000cmd.MeasureEmiss);
            #endregion
        }

        /// <summary>
        /// Shows one colour at the given intensity over the current zone and then turns correction
        /// off. Returns false when an LCT call fails or throws.
        /// </summary>
        private bool SetCabinetRGBDisplay(long Intensity, long ColorIndex)
        {
            #region Display set and change to RGB mode

            try
            {
                // The section bounds are inclusive: a zone starting at column 0 with 128 columns
                // ends at column 127, and rows are computed the same way.
                long res = Form_Main.LCTCorrection.LCT3_SetDisplaySection((long)Form_Main.CurrentZone.PixelBegCol,
                                                                          (long)Form_Main.CurrentZone.PixelBegRow,
                                                                          (long)(Form_Main.CurrentZone.PixelBegCol +
                                                                                 Form_Main.CurrentZone.PixelColCount - 1),
                                                                          (long)(Form_Main.CurrentZone.PixelBegRow +
                                                                                 Form_Main.CurrentZone.PixelRowCount - 1),
                                                                          Intensity, ColorIndex, 0);
                // A nonzero LCT result is passed to ErrLCTManager for reporting, and correction is
                // then left unchanged.
                if (res != 0)
                {
                    Form_Main.ErrLCTManager(res, this);
                    return false;
                }
                //校正过程中调试显示个体颜色仍然需要开启设置有效
                res = Form_Main.LCTCorrection.LCT3_EnableCorrection(false);
                if (res != 0)
                {
                    Form_Main.ErrLCTManager(res, this);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their full text and turned into false, so callers
                // only see success or failure.
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--SetCabinetRGBDisplay---ERROR！！" + ex.ToString());
                return false;
            }
            #endregion
            return true;
        }
        /// <summary>
        /// Same display setup as the overload above, except that the caller decides whether
        /// correction is enabled afterwards.
        /// </summary>
        private bool SetCabinetRGBDisplay(long Intensity, long ColorIndex, bool EnableCorrection)
        {
            #region Display set and change to RGB mode

            try
            {
                long res = Form_Main.LCTCorrection.LCT3_SetDisplaySection((long)Form_Main.CurrentZone.PixelBegCol,
                                                                          (long)Form_Main.CurrentZone.PixelBegRow,
                                                                          (long)(Form_Main.CurrentZone.PixelBegCol +
                                                                                 Form_Main.CurrentZone.PixelColCount - 1),
                                                                          (long)(Form_Main.CurrentZone.PixelBegRow +
                                                                                 Form_Main.CurrentZone.PixelRowCount - 1),
                                                                          Intensity, ColorIndex, 0);
                if (res != 0)
                {
                    Form_Main.ErrLCTManager(res, this);
                    return false;
                }
                //校正过程中调试显示个体颜色仍然需要开启设置有效
                res = Form_Main.LCTCorrection.LCT3_EnableCorrection(EnableCorrection);
                if (res != 0)
                {
                    Form_Main.ErrLCTManager(res, this);
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_Correct--SetCabinetRGBDisplay---ERROR！！" + ex.ToString());
                return false;
            }
            #endregion
            return true;
        }
        private bool CompareCoefsEquals(List<PixelCoefsMatrixInfo> checkList, ushort[] curCabZoneCoefs, Rectangle CoefsRect)
        {
            return true;
        }
        /// <summary>
        /// Returns the remaining warm-up time as hh:mm:ss. Example: AllPreTime 5400 and tick count
        /// 1375 leave 4025 seconds, which is 1 hour, 7 minutes and 5 seconds, giving "01:07:05".
        /// </summary>
        private string CalculateCurPreWarmTime(int PreWarmTikeCount, int AllPreTime)
        {
            string str_CurPreWarmTime = "";

            int remainSeconds = AllPreTime - PreWarmTikeCount;
            // If the tick count passes the total, the time shows zero instead of a negative value.
            if (remainSeconds < 0)
            {
                str_CurPreWarmTime = "00:00:00";
                return str_CurPreWarmTime;
            }
            int hour = remainSeconds / 3600;
            int minute = (remainSeconds - hour * 3600) / 60;
            int second = (remainSeconds - hour * 3600) % 60;
            // The "00" format pads to at least two digits, so 100 hours or more prints three
            // digits.
            str_CurPreWarmTime = hour.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00");

            return str_CurPreWarmTime;
        }
        /// <summary>
        /// 加载修正系数公共参数
        /// 1、在手动模式下：调用该方法，应该传入true，意味着方法内部不会直接进行修正系数公共参数的生成操作；
        /// 2、在自动模式下：调用该方法，应该传入false，意味着方法内部会直接进行修正系数公共参数的生成操作
        /// </summary>
        /// <param name="isLoadDb">true:代表加载数据库中的修正系数公共参数;false:表示生成修正系数公共参数</param>
        /// <returns>true:程序正常运行，但是没有成功执行加载/计算操作;false:结束当前操作，程序继续运行;</returns>
        public bool LoadPublicParamOrCompute(bool isLoadDb)
        {

            // The database must be open on both paths; the LCT connection below is required only
            // when computing.
            if (Form_Main.DBOperation.DBConnectionState != System.Data.ConnectionState.Open)
            {
                string msg = "数据库没有打开！";
                if (_infoTable != null && _infoTable.Contains("str_DBNoConn".ToLower()))
                {
                    msg = _infoTable["str_DBNoConn".ToLower()].ToString();
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            if ((isLoadDb == false) && (!Form_Main.IsLCTConnected))
            {
                string msg = "LCT没有连接！";
                if (_infoTable != null && _infoTable.Contains("str_LctNoConn".ToLower()))
                {
                    msg = _infoTable["str_LctNoConn".ToLower()].ToString();
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, msg, str_TitleInfo, MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            // CheckResolution handles its own reporting, and a failure ends the operation here.
            if (!CheckResolution())
            {
                return false;
            }

            // Once the public parameters have been fully loaded, every later call returns false at
            // this point.
            if (_isLoadPublicParamOver == true)
            {
                return false;
            }

            int cabNumRed1 = 0, cabNumRed2 = 0, cabNumRed3 = 0;

            // All three group counters get the same value from GetCabinetNum("true").
            cabNumRed1 = cabNumRed2 = cabNumRed3 = Form_Main.DBOperation.GetCabinetNum("true");
            // int.Parse throws if a threshold entry is not numeric, and the ConfigDic indexer
            // throws if a key is absent. The block runs when any group has reached its threshold
            // and its IsOver flag is still "0".
            if ((cabNumRed1 >= int.Parse(Form_Main.ConfigDic["CreatePublicParam1"]) && Form_Main.ConfigDic["IsOver1"] == "0")
                || (cabNumRed2 >= int.Parse(Form_Main.ConfigDic["CreatePublicParam2"]) && Form_Main.ConfigDic["IsOver2"] == "0")
                || (cabNumRed3 >= int.Parse(Form_Main.ConfigDic["CreatePublicParam3"]) && Form_Main.ConfigDic["IsOver3"] == "0"))
            {
                if (isLoadDb == false)
                {
                    // On the compute path the choice dialog appears only from 30 cabinets upward.
                    // With a threshold of 20 and 25 cabinets, no dialog is shown and the
                    // background check starts directly.
                    if ((cabNumRed1 >= 30 && Form_Main.ConfigDic["IsOver1"] == "0")
                    || (cabNumRed2 >= 30 && Form_Main.ConfigDic["IsOver2"] == "0")
                    || (cabNumRed3 >= 30 && Form_Main.ConfigDic["IsOver3"] == "0"))
                    {
                        // After a CorrectFiveAndTitle choice, the dialog stays suppressed until
                        // five more cabinets exist: with _correctFiveCount 32, calls return false
                        // while the count is below 37.
                        if (_computePublicOperType == ComputePublicOperType.CorrectFiveAndTitle && 
                            cabNumRed1 < (_correctFiveCount + 5) && cabNumRed2 < (_correctFiveCount + 5) && cabNumRed3 < (_correctFiveCount + 5))
                        {
                            return false;
                        }
                        frmComputePublicParamSelect cpOper = new frmComputePublicParamSelect();
                        if (cpOper.ShowDialog(this.ParentForm) == DialogResult.OK)
                        {
                            _computePublicOperType = cpOper.ComputePublicOperType;
                        }
                        else
                        {
                            // Closing the dialog without OK returns true and keeps the previously
                            // stored choice.
                            return true; //关闭继续运行
                        }
                        switch (_computePublicOperType)
                        {
                            case ComputePublicOperType.Continue:
                                break;
                            case ComputePublicOperType.Constraint:
                                break;
                            case ComputePublicOperType.CorrectFiveAndTitle:
                                // Remembers the current cabinet count as the base for the
                                // five-cabinet wait above, then ends this call.
                                _correctFiveCount = cabNumRed1;
                                return false;
                            default:
                                break;
                        }
                    }
                }
                // The load path clears AnalyseMeasure and then falls through to the task below.
                if (isLoadDb == true)
                {
                    Form_Main.CorrectManager.AnalyseMeasure = null;
                }
                else
                {
                    // The compute path runs CheckIsCorrectCount on a new thread, shows the
                    // progress display and returns immediately.
                    ThreadStart tsCheckPublic = new ThreadStart(CheckIsCorrectCount);
                    _tStartPublic = new Thread(tsCheckPublic);
                    _tStartPublic.Start();
                    ShowProcess(str_ComputePublicParam);
                    return false;
                }
            }

            if (_isLoadPublicParamOver == false)
            {
                if (_isLoadPublicParamOver == true)
                {
                    return false;
                }
                // The task is not awaited, so this method returns false before the check finishes,
                // and _isLoadPublicParamOver is set from a thread-pool thread.
                Task.Run(() =>
                {
                    if (commonCompute.CheckPublicParamIsHas() == true)
                    {
                        // SetPublicParam runs when at least one group is marked "1", but the
                        // loaded flag is set only when all three groups are marked "1".
                        if (Form_Main.ConfigDic["IsOver1"] == "1" || Form_Main.ConfigDic["IsOver2"] == "1" || Form_Main.ConfigDic["IsOver3"] == "1")
                        {
                            SetPublicParam();

                            if (Form_Main.ConfigDic["IsOver1"] == "1" && Form_Main.ConfigDic["IsOver2"] == "1" && Form_Main.ConfigDic["IsOver3"] == "1")
                            {
                                _isLoadPublicParamOver = true;
                            }
                            return;
                        }
                    }
                    // When no parameters exist or no group is finished, AnalyseMeasure is cleared
                    // instead.
                    Form_Main.CorrectManager.AnalyseMeasure = null;
                });

            }

            // Apart from the early-return cases above, callers always get false, and the
            // background task may still be running.
            return false;
        }
    }
}
