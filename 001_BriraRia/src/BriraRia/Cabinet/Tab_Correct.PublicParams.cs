/*
 * Loads correction parameters from the cabinet database into state shared through Form_Main and
 * the correction process manager. SetPublicParam reads the config, refreshes edge coefficients
 * through SetEdgeRatioInfo, and stops if all three IsOver flags are "0". Otherwise it builds a new
 * AnalyseMeasure from the threshold and luminance limits, then attaches per-colour curves, cabinet
 * average luminance and module average luminance whenever each read succeeds. SetCabinetAskew
 * copies the first completed cabinet's location points into the shared askew info once, and
 * ConvertToEdgeCoeValueEx maps edge coefficients into their extended form.
 */
using Nova.Control.ToolBar;
using Nova.Correct.CorrectProcess;
using Nova.Correct.SingleColorHandle;
using Nova.Database;
using Nova.LCT.GigabitSystem.DataClass;
using Nova.Resource.Language;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Correct.Application;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 修正界面
    /// </summary>
    public partial class Tab_Correct : UserControl
    {
        /// <summary>
        /// 设置公共参数
        /// </summary>
        public void SetPublicParam()
        {
            double[] redCurvel, greenCurvel, blueCurvel;
            // The shared dictionary is replaced only on a successful read; on failure the
            // previously held config stays in use.
            CabinetDBOperateResType readResult = Form_Main.DBOperation.ReadConfig(out Dictionary<string, string> reConfigDic);
            if (readResult == CabinetDBOperateResType.Success)
            {
                Form_Main.ConfigDic = reConfigDic;
            }
            // With no config at all nothing is loaded, not even edge coefficients.
            if (Form_Main.ConfigDic == null || Form_Main.ConfigDic.Count == 0)
            {
                return;
            }
            // Edge coefficients are refreshed before the IsOver check, so they update even when
            // the rest is skipped; the returned status is not used here.
            SetEdgeRatioInfo();
            // Each IsOver key must exist in the dictionary or the lookup throws
            // KeyNotFoundException. The rest is skipped only when all three are "0", so
            // "0","1","0" continues.
            if (Form_Main.ConfigDic["IsOver3"] == "0" && Form_Main.ConfigDic["IsOver2"] == "0" && Form_Main.ConfigDic["IsOver1"] == "0")
            {
                return;
            }
            // double.Parse uses the current culture and throws FormatException on a non-numeric
            // value, which aborts the method partway through.
            ThresholdInfo thresholdInfo = new ThresholdInfo
            {
                AThresholdMin = double.Parse(Form_Main.ConfigDic["AthresholdMin"]),
                AThresholdMax = double.Parse(Form_Main.ConfigDic["AthresholdMax"]),
                BThresholdMin = double.Parse(Form_Main.ConfigDic["BthresholdMin"]),
                BThresholdMax = double.Parse(Form_Main.ConfigDic["BthresholdMax"]),
                CabinetLumMin = double.Parse(Form_Main.ConfigDic["CabinetLumMin"]),
                CabinetLumMax = double.Parse(Form_Main.ConfigDic["CabinetLumMax"]),
            };
            // The luminance limits and the A and B minimums are passed directly and again inside
            // thresholdInfo. A new AnalyseMeasure replaces any earlier one, so curves and
            // luminances loaded before are lost and are reloaded below.
            Form_Main.CorrectManager.AnalyseMeasure = new AnalyseMeasure(
                double.Parse(Form_Main.ConfigDic["CabinetLumMin"]),
                double.Parse(Form_Main.ConfigDic["CabinetLumMax"]),
                double.Parse(Form_Main.ConfigDic["AthresholdMin"]),
                double.Parse(Form_Main.ConfigDic["BthresholdMin"]),
                thresholdInfo);
            // If the curve read for "1" fails, DicCurve keeps whatever value the new
            // AnalyseMeasure starts with.
            readResult = Form_Main.DBOperation.GetCurve("1", true, out redCurvel, out greenCurvel, out blueCurvel);
            if (readResult == CabinetDBOperateResType.Success)
            {
                Form_Main.CorrectManager.AnalyseMeasure.DicCurve = new Dictionary<string, double[]>();
                Form_Main.CorrectManager.AnalyseMeasure.DicCurve.Add("red", redCurvel);
                Form_Main.CorrectManager.AnalyseMeasure.DicCurve.Add("green", greenCurvel);
                Form_Main.CorrectManager.AnalyseMeasure.DicCurve.Add("blue", blueCurvel);
            }
            PubliParam.SetPublicNMSE();//NMSE 单独
            // Unlike the first read, this result is assigned to ConfigDic whatever readResult is.
            readResult = Form_Main.DBOperation.ReadConfig(out Dictionary<string, string> reConfigDic2);
            Form_Main.ConfigDic = reConfigDic2;
            // The "red", "green" and "blue" lookups throw if the returned dictionary lacks a
            // colour.
            readResult = Form_Main.DBOperation.GetCabinetAvgLumByCabinetName("1", "1", out Dictionary<string, double> getCabinetAvgLumByCabinetNameResult);
            if (readResult == CabinetDBOperateResType.Success && Form_Main.CorrectManager.AnalyseMeasure != null)
            {
                Form_Main.CorrectManager.AnalyseMeasure.PublicRedCabinetLum = getCabinetAvgLumByCabinetNameResult["red"];
                Form_Main.CorrectManager.AnalyseMeasure.PublicGreenCabinetLum = getCabinetAvgLumByCabinetNameResult["green"];
                Form_Main.CorrectManager.AnalyseMeasure.PublicBlueCabinetLum = getCabinetAvgLumByCabinetNameResult["blue"];
            }
            readResult = Form_Main.DBOperation.ReadCabinetModAvgLum(out Dictionary<string, double[]> readCabinetModAvgLumResult);
            if (readResult == CabinetDBOperateResType.Success && Form_Main.CorrectManager.AnalyseMeasure != null)
            {
                Form_Main.CorrectManager.AnalyseMeasure.PublicRedModAvgLum = readCabinetModAvgLumResult["red"];
                Form_Main.CorrectManager.AnalyseMeasure.PublicGreenModAvgLum = readCabinetModAvgLumResult["green"];
                Form_Main.CorrectManager.AnalyseMeasure.PublicBlueModAvgLum = readCabinetModAvgLumResult["blue"];
            }
        }
        /// <summary>
        /// Returns false only when reading the first completed cabinet's askew fails. If no cabinet
        /// is completed yet it returns true without setting anything, so the flag stays false and a
        /// later call tries again.
        /// </summary>
        private bool SetCabinetAskew()
        {
            if (isSetCabinetAskew)
            {
                return true;
            }
            CabinetAskewInfo askewInfo = new CabinetAskewInfo();
            CabinetDBOperateResType result = CabinetDBOperateResType.NonDataExist;
            // A single null point is enough to reload all three from the database.
            if (Form_Main.CorrectManager.CabinetAskewInfo.RedFirstLocationPoint == null ||
                Form_Main.CorrectManager.CabinetAskewInfo.GreenFirstLocationPoint == null ||
                Form_Main.CorrectManager.CabinetAskewInfo.BlueFirstLocationPoint == null)
            {
                if (Form_Main.DBOperation.CompletedCabinetNameList.Count > 0)
                {
                    result = Form_Main.DBOperation.ReadCabinetAskew(Form_Main.DBOperation.CompletedCabinetNameList[0], out askewInfo);
                    if (result != CabinetDBOperateResType.Success)
                    {
                        return false;
                    }
                    Form_Main.CorrectManager.CabinetAskewInfo.RedFirstLocationPoint = askewInfo.RedLocationPoint;
                    Form_Main.CorrectManager.CabinetAskewInfo.GreenFirstLocationPoint = askewInfo.GreenLocationPoint;
                    Form_Main.CorrectManager.CabinetAskewInfo.BlueFirstLocationPoint = askewInfo.BlueLocationPoint;
                    isSetCabinetAskew = true;
                }
            }
            else
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// On success the coefficients reach _correctProcessManage only if it exists; otherwise
        /// they are dropped. On failure it is CorrectManager.EdgeCoefDic that is cleared, not
        /// PublicEdgeReviseDiviser.
        /// </summary>
        private CabinetDBOperateResType SetEdgeRatioInfo()
        {
            CabinetDBOperateResType getCabinetCorrectEdgeResult = Form_Main.DBOperation.GetCabinetCorrectEdge("1", true,
                out EdgeCoeValue redCoeValue, out EdgeCoeValue greenCoeValue, out EdgeCoeValue blueCoeValue);
            if (getCabinetCorrectEdgeResult == CabinetDBOperateResType.Success)
            {
                if (_correctProcessManage != null)
                {
                    // A fresh dictionary each call keeps the Add calls below from hitting
                    // duplicate keys on repeated loads.
                    _correctProcessManage.PublicEdgeReviseDiviser = new Dictionary<string, EdgeCoeValueEx>();
                    _correctProcessManage.PublicEdgeReviseDiviser.Add("red", ConvertToEdgeCoeValueEx(redCoeValue));
                    _correctProcessManage.PublicEdgeReviseDiviser.Add("green", ConvertToEdgeCoeValueEx(greenCoeValue));
                    _correctProcessManage.PublicEdgeReviseDiviser.Add("blue", ConvertToEdgeCoeValueEx(blueCoeValue));
                }
            }
            else
            {
                Form_Main.CorrectManager.EdgeCoefDic.Clear();
            }
            return getCabinetCorrectEdgeResult;
        }

        /// <summary>
        /// Only the coefficients suffixed 1 are copied, one per side.
        /// </summary>
        private EdgeCoeValueEx ConvertToEdgeCoeValueEx(EdgeCoeValue edge)
        {
            return new EdgeCoeValueEx()
            {
                CoeTop = edge.CoeTop1,
                CoeBottom = edge.CoeBottom1,
                CoeLeft = edge.CoeLeft1,
                CoeRight = edge.CoeRight1
            };
        }
    }
}
