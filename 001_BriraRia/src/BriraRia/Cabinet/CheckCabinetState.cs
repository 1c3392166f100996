/*
 * Works out a condition code for each cabinet from stored correction data and writes it to the
 * database. Threshold settings are loaded once when the object is built. For each cabinet,
 * CheckNMSE, CheckEdge, CheckLum and CheckModDiff each set three red, green and blue pass flags
 * held in shared fields. SaveCabinetState then packs those flags, the Target setting and the
 * over-target flag into one integer bit field. Because the flags are shared, every check must run
 * for a cabinet before SaveCabinetState is called for it, as CheckAllState does, while
 * CheckMeasureCIEValue feeds the over-target flag on its own.
 */
using System;
using System.Collections.Generic;
using Nova.Correct.Application;
using Nova.Database;
using Nova.Correct.Log;
using Nova.Correct.Cabinet;
using System.Drawing;
using Nova.Correct.ComputeCommon;
using Nova.Control.Correct.AdjustmentTarget;

namespace BriraRia.Cabinet
{    
    /// <summary>
    /// 检测箱体工况的类
    /// </summary>
    public class CheckCabinetState
    {
        /// <summary>
        /// Holds the last code written by SaveCabinetState; CheckAllState resets it to 0 after its
        /// loop.
        /// </summary>
        private int _cabinetState;
        /// <summary>
        /// When true, SaveCabinetState starts bit 12 of the code as set, subject to the
        /// applied-target and stored-state rules there.
        /// </summary>
        private bool _target;
        /// <summary>
        /// Set to true by CheckMeasureCIEValue when a target colour falls outside the measured
        /// gamut or CheckTarget rejects it; SaveCabinetState writes it as bit 13.
        /// </summary>
        private bool _targetMore;
        /// <summary>
        /// Stored codes keyed by cabinet name, reloaded at the start of every SaveCabinetState so
        /// that bits 12 and 13 can be carried over.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> _dicState;
        private bool _isCheckLum = true;
        private bool _isCheckNMSE = true;
        private string _applyTargetCabinet = "";
        /// <summary>
        /// Per-channel pass flags, where true means the check passed or was skipped; each false
        /// flag becomes a set bit in the saved code.
        /// </summary>
        private bool _redNMSE = true, _greenNMSE = true, _blueNMSE = true, _redEdge = true, _greenEdge = true, _blueEdge = true, _redLum = true, _greenLum = true, _blueLum = true, _redAsknew = true, _greenAsknew = true, _blueAsknew = true;
        /// <summary>
        /// Threshold settings read from the database; the checks look up NMSELower/NMSEHigh,
        /// EdgeMin/EdgeMax and CabinetLumMin/CabinetLumMax, and treat a missing pair as a pass.
        /// </summary>
        private Dictionary<String, String> dicConfig = new Dictionary<string, string>();
        /// <summary>
        /// Enables carrying bits 12 and 13 over from the stored code in SaveCabinetState.
        /// </summary>
        private bool _isCheckOverTarget = true;

        /// <summary>
        /// Form_Main.DBOperation must be usable before an instance is created, since the thresholds
        /// are read only here and never reloaded.
        /// </summary>
        public CheckCabinetState()
        {
            //载入数据库的阈值设定配置文件的键值对          
            Form_Main.DBOperation.ReadConfig(out dicConfig);

        }


        //-----------------------------------//
        /// <summary>
        /// 确认亮色度校正是否进行自动阈值检测
        /// </summary>
        public bool IsCheckLum
        {
            get
            {
                return _isCheckLum;
            }

            set
            {
                _isCheckLum = value;
            }
        }

        /// <summary>
        /// 确认NMSE校正是否进行自动阈值检测
        /// </summary>
        public bool IsCheckNMSE
        {
            get
            {
                return _isCheckNMSE;
            }

            set
            {
                _isCheckNMSE = value;
            }
        } 
        /// <summary>
        /// 检测箱体工况的编码
        /// </summary>
        public int CabinetState
        {
            get
            {
                return _cabinetState;
            }
            
        }
        /// <summary>
        /// 应用达标的箱体名称
        /// </summary>
        public string ApplyTargetCabinet
        {
            get { return _applyTargetCabinet; }
            set { _applyTargetCabinet = value; }
        }
        // --------------------------------------------------------------------------------//
        /// <summary>
        /// 箱体是否使用目标值
        /// </summary>
        public bool Target
        {
            get { return _target; }
            set { _target = value; }
        }



        //-----------------------------------//
        /// <summary>
        /// 检测所有箱体的阈值状态
        /// </summary>
        public void CheckAllState()
        {
            ErrMessageWrite.OutputTraceString("开始检测所有箱体的阈值");
            List<CainetCorrectInfo> list_Cabinet = new List<CainetCorrectInfo>();
            // Each cabinet runs all four checks and is then saved, so the shared flags describe
            // the cabinet being saved.
            Form_Main.DBOperation.GetAllCabinet(out list_Cabinet);
           
            for (int i = 0; i < list_Cabinet.Count; i++ )
            {
                CheckNMSE(list_Cabinet[i].CabinetName );
                CheckEdge(list_Cabinet[i].CabinetName );
                CheckLum(list_Cabinet[i].CabinetName);
                CheckModDiff(list_Cabinet[i].CabinetName);
                SaveCabinetState(list_Cabinet[i].CabinetName);          
            }
            // After the loop, CabinetState reads 0 rather than the last cabinet's code.
            _cabinetState = 0;
            ErrMessageWrite.OutputTraceString("检测所有箱体的阈值完成");
        }

        /// <summary>
        /// 检测箱体的NMSE校正的阈值情况
        /// </summary>
        public void CheckNMSE(string cabinetName)
        {
            // Flags start as pass and stay that way when the check is disabled, when the NMSE
            // thresholds are missing, or when the strongest-margin read fails.
            ErrMessageWrite.OutputTraceString(string.Format("开始检测箱体{0}的军方差阈值", cabinetName));
            _redNMSE = true;//统一为true
            _greenNMSE = true;
            _blueNMSE = true;
            if (_isCheckNMSE == false)
            {
                _redNMSE = true;//统一为true
                _greenNMSE = true;
                _blueNMSE = true;
                return;
            }
            if (!dicConfig.ContainsKey("NMSELower") || !dicConfig.ContainsKey("NMSEHigh"))
            {
                _redNMSE = true;//统一为true
                _greenNMSE = true;
                _blueNMSE = true;
                return;//配置参数缺失
            }          
                      
            
            // Margins come from two reads: passing true fills the strongest set and passing false
            // fills the weak set.
            Double redWeakMargin, greenWeakMargin, blueWeakMargin, redStrongestMargin, greenStrongestMargin, blueStrongestMargin;
            //读取箱体的NMSE          
           CabinetDBOperateResType ctype_strongest= Form_Main.DBOperation.ReadCabinetNMSE(cabinetName, true, out redStrongestMargin, out greenStrongestMargin, out blueStrongestMargin);
           if (ctype_strongest != CabinetDBOperateResType.Success)
           {
               _redNMSE = true;//统一为true
               _greenNMSE = true;
               _blueNMSE = true;
               return ;//配置参数缺失
           }
            CabinetDBOperateResType ctype_weak=Form_Main.DBOperation.ReadCabinetNMSE(cabinetName, false, out  redWeakMargin, out greenWeakMargin, out blueWeakMargin);
            _redNMSE = ThresholdCheck.CheckNMSE(redWeakMargin, redStrongestMargin, Convert.ToDouble(dicConfig["NMSELower"]), Convert.ToDouble(dicConfig["NMSEHigh"]));
            _greenNMSE = ThresholdCheck.CheckNMSE(greenWeakMargin, greenStrongestMargin, Convert.ToDouble(dicConfig["NMSELower"]), Convert.ToDouble(dicConfig["NMSEHigh"]));
            _blueNMSE = ThresholdCheck.CheckNMSE(blueStrongestMargin, blueStrongestMargin, Convert.ToDouble(dicConfig["NMSELower"]), Convert.ToDouble(dicConfig["NMSEHigh"]));//暂时用最强的

        }

        /// <summary>
        /// 检测箱体的边缘校正的阈值状态
        /// </summary>
        public void CheckEdge(string cabinetName)
        {
            // Edge flags start as pass; missing EdgeMin/EdgeMax, a failed strongest read or a
            // failed weak read each leave them at pass.
            ErrMessageWrite.OutputTraceString(string.Format("开始检测箱体{0}的边缘修正因子阈值",cabinetName));
            _redEdge = true;//统一为true
            _greenEdge = true;
            _blueEdge = true;
            if (!dicConfig.ContainsKey("EdgeMin") || !dicConfig.ContainsKey("EdgeMax"))
            {
                _redEdge = true;//统一为true
                _greenEdge = true;
                _blueEdge = true;
                return;//配置参数缺失
            }

            // Each read returns three coefficient sets, paired per channel: weak with strongWeak
            // for red, mid with strongMid for green, and strong with strongStrong for blue.
            EdgeCoeValue weakEdge, midEdge, strongEdge,strongWeakEdge,strongMidEdge,strongStrongEdge;
            //读取箱体的Edge
            CabinetDBOperateResType ctype_strongest = Form_Main.DBOperation.GetCabinetCorrectEdge(cabinetName, true, out strongWeakEdge, out strongMidEdge, out strongStrongEdge);
            if (ctype_strongest == CabinetDBOperateResType.Success)
            {
                CabinetDBOperateResType ctype_weak = Form_Main.DBOperation.GetCabinetCorrectEdge(cabinetName, false, out weakEdge, out midEdge, out strongEdge);
                if (ctype_weak != CabinetDBOperateResType.Success)
                {
                    return;//统一为true
                }
                //计算修正因子比值矩阵
                Double[] weakData =new Double[]{ weakEdge.CoeTop1, weakEdge.CoeBottom1, weakEdge.CoeLeft1, weakEdge.CoeRight1};
                // Both arrays list the four edge coefficients in the same top, bottom, left, right
                // order.
                Double[] strongeData =new Double[]{strongWeakEdge.CoeTop1, strongWeakEdge.CoeBottom1, strongWeakEdge.CoeLeft1, strongWeakEdge.CoeRight1};
                // The first bound parameter set's LedInterval chooses the lower bound. At 3.0 or
                // below a fixed 0.96 replaces EdgeMin, so an interval of 2.5 uses 0.96 while 4.0
                // uses EdgeMin; the upper bound is EdgeMax either way.
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedInterval <= 3.0)
                {
                    _redEdge = ThresholdCheck.CheckEdgeRatio(weakData, strongeData, 0.96, Convert.ToDouble(dicConfig["EdgeMax"]));
                }
                else
                {
                    _redEdge = ThresholdCheck.CheckEdgeRatio(weakData, strongeData, Convert.ToDouble(dicConfig["EdgeMin"]),  Convert.ToDouble(dicConfig["EdgeMax"]));
                }
                weakData =new Double[]{midEdge.CoeTop1, midEdge.CoeBottom1, midEdge.CoeLeft1, midEdge.CoeRight1 };
                strongeData =new Double[]{strongMidEdge.CoeTop1, strongMidEdge.CoeBottom1, strongMidEdge.CoeLeft1, strongMidEdge.CoeRight1};
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedInterval <= 3.0)
                {
                    _greenEdge = ThresholdCheck.CheckEdgeRatio(weakData, strongeData, 0.96, Convert.ToDouble(dicConfig["EdgeMax"]));
                }
                else
                {
                    _greenEdge = ThresholdCheck.CheckEdgeRatio(weakData, strongeData, Convert.ToDouble(dicConfig["EdgeMin"]), Convert.ToDouble(dicConfig["EdgeMax"]));
                }
                
                weakData =new Double[]{strongEdge.CoeTop1, strongEdge.CoeBottom1, strongEdge.CoeLeft1, strongEdge.CoeRight1};
                strongeData =new Double[]{strongStrongEdge.CoeTop1, strongStrongEdge.CoeBottom1, strongStrongEdge.CoeLeft1, strongStrongEdge.CoeRight1};
                if (((CabinetParasData)Form_Main.BindingParas.List[0]).LedInterval <= 3.0)
                {
                    _blueEdge = ThresholdCheck.CheckEdgeRatio(weakData, strongeData, 0.96, Convert.ToDouble(dicConfig["EdgeMax"]));
                }
                else
                {
                    _blueEdge = ThresholdCheck.CheckEdgeRatio(weakData, strongeData, Convert.ToDouble(dicConfig["EdgeMin"]), Convert.ToDouble(dicConfig["EdgeMax"]));
                }
            }
            else
            {
                _redEdge = true;//统一为true
                _greenEdge = true;
                _blueEdge = true;
            }
        }

        /// <summary>
        /// 检测箱体亮色度校正的阈值状态
        /// </summary>
        public void CheckLum(string cabinetName)
        {
            // Lum flags start as pass; a disabled check, missing CabinetLumMin/CabinetLumMax, or
            // either average-lum read failing leaves them at pass, and the trace line is written
            // only when the check is enabled.
            _redLum = true;//统一为true
            _greenLum = true;
            _blueLum = true;
            if (_isCheckLum == false)
            {
                _redLum = true;//统一为true
                _greenLum = true;
                _blueLum = true;
                return;
            }
            ErrMessageWrite.OutputTraceString(string.Format("开始检测箱体{0}的亮度阈值",cabinetName));
            if (!dicConfig.ContainsKey("CabinetLumMin") || !dicConfig.ContainsKey("CabinetLumMax"))
            {
                _redLum = true;//统一为true
                _greenLum = true;
                _blueLum = true;
                return;//配置参数缺失
            }
            Dictionary<string, double> preDic = new Dictionary<string, double>();
            Dictionary<string, double> mainDic = new Dictionary<string, double>();
            // The "1" read fills preDic and the "0" read fills mainDic; both must hold red, green
            // and blue keys, or the indexers below throw KeyNotFoundException.
            if (Form_Main.DBOperation.GetCabinetAvgLumByCabinetName(cabinetName, "1", out preDic) != CabinetDBOperateResType.Success)
            {
                _redLum = true;//统一为true
                _greenLum = true;
                _blueLum = true;
                return;
            }
            if (Form_Main.DBOperation.GetCabinetAvgLumByCabinetName(cabinetName, "0", out mainDic) != CabinetDBOperateResType.Success)
            {
                return;//统一为true
            }
            
            
            // Each channel passes its main value, then its pre value, with the same configured
            // bounds.
            _redLum =ThresholdCheck.CheckLum(mainDic["red"],preDic["red"],Convert.ToDouble(dicConfig["CabinetLumMin"]),Convert.ToDouble(dicConfig["CabinetLumMax"]));
             _greenLum = ThresholdCheck.CheckLum(mainDic["green"], preDic["green"], Convert.ToDouble(dicConfig["CabinetLumMin"]), Convert.ToDouble(dicConfig["CabinetLumMax"]));
             _blueLum = ThresholdCheck.CheckLum(mainDic["blue"], preDic["blue"], Convert.ToDouble(dicConfig["CabinetLumMin"]), Convert.ToDouble(dicConfig["CabinetLumMax"]));
        }
        public void CheckModDiff(string cabinetName)
        {
            // Only resets the three skew flags to pass, so bits 9 to 11 of the saved code are 0
            // whenever this runs before SaveCabinetState.
            ErrMessageWrite.OutputTraceString(string.Format("开始检测箱体{0}的摆歪", cabinetName));
            _redAsknew = true;//统一为true
            _greenAsknew = true;
            _blueAsknew = true;
 
        }

        /// <summary>
        /// 检查箱体的测量值和目标值，判断是否超出目标值
        /// </summary>
        /// <param name="cabinetName"></param>
        /// <param name="measureCIEValue"></param>
        /// <param name="targetCIEValue"></param>
        /// <param name="correctModeType"></param>
        public void CheckMeasureCIEValue(string cabinetName, Nova.Correct.Base.CIEValue[] measureCIEValue, Nova.Correct.Base.CIEValue[] targetCIEValue, CorrectModeType correctModeType)
        {
            //1-- 判断是否存在超出色域三角形的校正结果
            PointF[] pointList = new PointF[3];
            // Both arrays are read at indices 0, 1 and 2 as red, green and blue, so each needs at
            // least three entries; the measured points form the triangle.
            pointList[0] = new PointF((float)measureCIEValue[0].x, (float)measureCIEValue[0].y);
            pointList[1] = new PointF((float)measureCIEValue[1].x, (float)measureCIEValue[1].y);
            pointList[2] = new PointF((float)measureCIEValue[2].x, (float)measureCIEValue[2].y);
            // Only factory mode tests whether each target chromaticity lies inside the measured
            // triangle; the first one outside sets the flag and returns before the gamut
            // comparison.
            if (correctModeType == CorrectModeType.Factory)
            {
                if (!ChromaPointLocator.InTriangle(new PointF((float)targetCIEValue[0].x, (float)targetCIEValue[0].y), pointList))
                {
                    _targetMore = true;
                    return;
                }
                if (!ChromaPointLocator.InTriangle(new PointF((float)targetCIEValue[1].x, (float)targetCIEValue[1].y), pointList))
                {
                    _targetMore = true;
                    return;
                }
                if (!ChromaPointLocator.InTriangle(new PointF((float)targetCIEValue[2].x, (float)targetCIEValue[2].y), pointList))
                {
                    _targetMore = true;
                    return;
                }
            }
           
            //2-- 判断是否超出弹道
            TargetGamutInfo gamut = new TargetGamutInfo();
            TargetGamutInfo tarGamut = new TargetGamutInfo();
            // Each luminance field is the XYZ value times y, narrowed to float like the
            // coordinates.
            gamut.RLum = (float)(measureCIEValue[0].XYZ * measureCIEValue[0].y);
            gamut.RCx = (float)measureCIEValue[0].x;
            gamut.RCy = (float)measureCIEValue[0].y;
            gamut.GLum = (float)(measureCIEValue[1].XYZ * measureCIEValue[1].y);
            gamut.GCx = (float)measureCIEValue[1].x;
            gamut.GCy = (float)measureCIEValue[1].y;
            gamut.BLum = (float)(measureCIEValue[2].XYZ * measureCIEValue[2].y);
            gamut.BCx = (float)measureCIEValue[2].x;
            gamut.BCy = (float)measureCIEValue[2].y;

            tarGamut.RLum = (float)(targetCIEValue[0].XYZ * targetCIEValue[0].y);
            tarGamut.RCx = (float)targetCIEValue[0].x;
            tarGamut.RCy = (float)targetCIEValue[0].y;
            tarGamut.GLum = (float)(targetCIEValue[1].XYZ * targetCIEValue[1].y);
            tarGamut.GCx = (float)targetCIEValue[1].x;
            tarGamut.GCy = (float)targetCIEValue[1].y;
            tarGamut.BLum = (float)(targetCIEValue[2].XYZ * targetCIEValue[2].y);
            tarGamut.BCx = (float)targetCIEValue[2].x;
            tarGamut.BCy = (float)targetCIEValue[2].y;

            // White is the starting value, which CheckTargetIsOk may replace through ref. When the
            // check fails, only Red, Green or Blue set the flag, so a failure left at White
            // changes nothing.
            LEDColorType lEDColorType=LEDColorType.White;
            if (!CheckTarget.CheckTargetIsOk(gamut,tarGamut, ref lEDColorType))
            {
                switch (lEDColorType)
                {
                    case LEDColorType.Green:
                        {
                            _targetMore = true;
                            break;

                        }
                    case LEDColorType.Red:
                        {
                            _targetMore = true;
                            break;
                        }
                    case LEDColorType.Blue:
                        {
                            _targetMore = true;
                            break;
                        }
                    default:
                        break;
                }
             

            }
                        
            
        }

        //-------------------------------------------------//

        /// <summary>
        /// 是否检测光色度超标工况
        /// </summary>
        public bool IsCheckOverTarget
        {
            get { return _isCheckOverTarget; }
            set { _isCheckOverTarget = value; }
        }

 
        //-----------------------------------//
        /// <summary>
        /// 将箱体的工具编码到数据库
        /// </summary>
        public bool SaveCabinetState(string cabinetname)
        {           
            // The stored codes are reread on every call so the carry-over below sees the latest
            // database values.
            Form_Main.DBOperation.ReadAllCabinetState(out _dicState);
            // Bit layout from low to high: 0–2 NMSE, 3–5 edge, 6–8 lum and 9–11 skew (each red,
            // green, blue), then 12 target and 13 over-target. A failed flag sets its bit, so red
            // NMSE and blue lum failing gives 1 + 256 = 257.
            int newState = 0;

            int moveBitNum = 0;
            int moveBitNum1 = 0;
            #region NMSE
            moveBitNum1 = 1;
            if (_redNMSE == true) { moveBitNum1 = 0; }
            moveBitNum = 0;
            // Addition acts as a bitwise OR here because every shift lands on a separate bit.
            newState += moveBitNum1<<moveBitNum;

            moveBitNum1 = 1;
            if (_greenNMSE == true) { moveBitNum1 = 0; }
            moveBitNum = 1;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            if (_blueNMSE == true) { moveBitNum1 = 0; }
            moveBitNum = 2;
            newState += moveBitNum1 << moveBitNum;
            #endregion
            //--------------------------------//

            #region 修正因子
            moveBitNum1 = 1;
            if (_redEdge == true) { moveBitNum1 = 0; }
            moveBitNum = 3;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            if (_greenEdge == true) { moveBitNum1 = 0; }
            moveBitNum = 4;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            if (_blueEdge == true) { moveBitNum1 = 0; }
            moveBitNum = 5;
            newState += moveBitNum1 << moveBitNum;
            #endregion
            //--------------------------------//
            #region 亮度

            moveBitNum1 = 1;
            if (_redLum == true) { moveBitNum1 = 0; }
            moveBitNum = 6;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            if (_greenLum == true) { moveBitNum1 = 0; }
            moveBitNum = 7;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            if (_blueLum == true) { moveBitNum1 = 0; }
            moveBitNum = 8;
            newState += moveBitNum1 << moveBitNum;

            #endregion
            //--------------------------------//
            #region 摆歪
            moveBitNum1 = 1;
            if (_redAsknew == true) { moveBitNum1 = 0; }
            moveBitNum = 9;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            if (_greenAsknew == true) { moveBitNum1 = 0; }
            moveBitNum = 10;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            if (_blueAsknew == true) { moveBitNum1 = 0; }
            moveBitNum = 11;
            newState += moveBitNum1 << moveBitNum;

            moveBitNum1 = 1;
            // Bit 12 starts from the Target setting.
            if (_target == false) { moveBitNum1 = 0; }
            // With over-target checking on and a stored code present, a cabinet other than
            // ApplyTargetCabinet keeps a bit 12 that was already stored, while the
            // ApplyTargetCabinet cabinet gets bit 12 cleared even when Target is true.
            if (_isCheckOverTarget && _dicState.ContainsKey(cabinetname) )
            {
                
                if (_applyTargetCabinet != cabinetname)
                {
                    // The binary string is 1 shifted left by 12, which is 4096, the mask for bit
                    // 12.
                    int img = Convert.ToInt32("1000000000000", 2);
                    int stateValue = _dicState[cabinetname];
                    if ((stateValue & img) != 0)
                    {
                        // Inside the nonzero branch this test holds, so a stored bit 12 stays set
                        // even when Target is false.
                        if (((stateValue & img) | img) == img)
                        {
                            moveBitNum1 = 1;
                        }
                    }
                }
                else
                {
                    moveBitNum1 = 0;
                }
            }
            moveBitNum = 12;
            newState += moveBitNum1 << moveBitNum;
            #endregion
            //--------------------------------//
            #region 光色度超标
            moveBitNum1 = 1;
            // Bit 13 starts from the over-target flag and, as with bit 12, a stored set bit is
            // kept; the ApplyTargetCabinet exception does not apply here.
            if (_targetMore == false) { moveBitNum1 = 0; }
            if (_isCheckOverTarget && _dicState.ContainsKey(cabinetname))
            {
                // Mask for bit 13, which is 8192.
                int img1 = Convert.ToInt32("10000000000000", 2);
                int stateValue1 = _dicState[cabinetname];
                if ((stateValue1 & img1) != 0)
                {
                    if (((stateValue1 & img1) | img1) == img1)
                    {
                        moveBitNum1 = 1;
                    }
                }
            }
            moveBitNum = 13;
            newState += moveBitNum1 << moveBitNum;
            #endregion
            //--------------------------------//
            _cabinetState = newState;

            // The code is written without a condition, and the method returns true whatever the
            // write's result.
            Form_Main.DBOperation.WriteCabinetState(cabinetname, newState);
            ErrMessageWrite.OutputTraceString(string.Format("记录箱体{0}的状态",cabinetname));
            return true;
        }
    }
}
