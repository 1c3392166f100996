/*
 * Turns error codes from camera correction, LCT network frames, the cabinet database and the
 * colorimeter into message boxes, and also handles toolbar buttons, the status bar, time text, tab
 * configuration and detection of another running instance. Each error handler first moves itself
 * onto the UI thread of the given control. It then starts from built-in default texts and replaces
 * each one found in `_infoTable` under its lowercased key. A switch on the code picks one text,
 * and the box is owned by the form two levels above the control. The static fields `_infoTable`,
 * `str_TitleInfo`, `_tabCorrect`, `mainform` and `DeviceState` are shared by all of these members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Correct;
using Nova.Correct.Cabinet;
using Nova.Database;
using Nova.Runtime.Serialization;
using Nova.Diagnostics;
using Nova.LCT.CorrectionProtocol;
using Nova.Resource.Language;
using System.Diagnostics;
using Microsoft.Win32;
using Nova.Cabinet.ProjectManage;
using Nova.Correct.AuthorManage;

namespace BriraRia.Cabinet
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Shows the message for a camera or correction error code, and for three codes asks
        /// whether to force correction. Code 0 shows nothing, but it still stops the correction
        /// page's timer.
        /// </summary>
        public static void ErrCorrectManager(uint err, Control FatherControl)
        {
            // When called from a worker thread, Control.Invoke runs this same method on the
            // control's UI thread and blocks until it returns, so the caller also waits for any
            // Yes/No answer. The return stops the body from running a second time on the calling
            // thread.
            if (FatherControl.InvokeRequired)
            {
                FatherControl.Invoke(new ErrCorrectManagerDel(ErrCorrectManager), new object[] { err, FatherControl });
                return;
            }
            // Runs before any text is built, so the correction page's timer stops for every code,
            // 0 included.
            _tabCorrect.StopTimerOver();

            // Built-in texts, used for any key that `_infoTable` lacks or when `_infoTable` is
            // null.
            string strErrCameraAV = "相机AV(光圈)错误！";
            string strErrCameraErr = "相机未连接，请检查相机！";
            string strErrCameraISO = "相机ISO(白平衡)错误！";
            string strErrCameraNoCon = "相机未连接！";
            string strErrCameraPos = "相机校正距离错误!";
            string strErrCameraTV = "相机TV(曝光时间)错误！";
            string strErrExcept = "异常错误！";
            string strErrImgData = "图像数据颜色错误！";
            string strErrImgLen = "图像数据长度错误！";
            string strErrNoImg = "没有获得图像数据！";
            string strErrPtLct = "点定位错误！";
            string strErrRectLct = "区域定位错误！";
            string strErrCabinetAvgLum = "箱体的整体亮度差异较大！";
            string strErrDiffModuleAvgLum = "请检查箱体是否摆歪！";
            string strErrModuleAvgLumOverMax = "箱体中模块差异超过最大允许限制！";
            string strErrModuleAvgLum = "箱体模块差异较大！";
            string strErrCoefOver = "校正系数差异较大！请检查校正目标参数！";
            string strErrCabinetExceptionTitleInfo = "此箱体存在异常，是否继续校正？\r\n如果需要修改此设置，在参数设置>高级设置里进行设置！";
            string strErrIsContinueCorrect = "是否继续校正？";
            // This text has no `_infoTable` lookup below, so it is always shown exactly as written
            // here.
            string strErrCabinetAvgLumChanged = "检测到当前箱体的亮度分布与已校正箱体存在较大的差异，可能原因：\r\n\t\t                                    1.不是同一批次箱体；\r\n\t\t                                    2.受到某些干扰因素导致采集不稳定（如：环境光）。\r\n                                            请确认，并重新校正。";
            string strErrCurveException = "计算亮度时出现错误！";
            string strErrAreaExcetion = "计算缝隙数据时出现错误！";
            string strErrDrawImgException = "绘制图像时出现错误！";
            string strNoCaptureScreen = "请检查相机是否对准显示屏点亮区域";
            // Each lookup lowercases its key before Contains and before the indexer, so keys in
            // `_infoTable` must be stored in lower case to match. A found value is cast to string,
            // so a non-string entry would throw InvalidCastException.
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_AV").ToLower())))
                strErrCameraAV = (string)_infoTable[("Err_Camera_AV").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_Error").ToLower())))
                strErrCameraErr = (string)_infoTable[("Err_Camera_Error").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_Iso").ToLower())))
                strErrCameraISO = (string)_infoTable[("Err_Camera_Iso").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_NoConnection").ToLower())))
                strErrCameraNoCon = (string)_infoTable[("Err_Camera_NoConnection").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_CameraPos").ToLower())))
                strErrCameraPos = (string)_infoTable[("Err_CameraPos").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_TV").ToLower())))
                strErrCameraTV = (string)_infoTable[("Err_Camera_TV").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_Exception").ToLower())))
                strErrExcept = (string)_infoTable[("Err_Camera_Exception").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_ImgColor").ToLower())))
                strErrImgData = (string)_infoTable[("Err_Camera_ImgColor").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_ImgLen").ToLower())))
                strErrImgLen = (string)_infoTable[("Err_Camera_ImgLen").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_NoImg").ToLower())))
                strErrNoImg = (string)_infoTable[("Err_Camera_NoImg").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_PtLct").ToLower())))
                strErrPtLct = (string)_infoTable[("Err_Camera_PtLct").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_Camera_RectLct").ToLower())))
                strErrRectLct = (string)_infoTable[("Err_Camera_RectLct").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_CabinetAvgLum").ToLower())))
                strErrCabinetAvgLum = (string)_infoTable[("Err_CabinetAvgLum").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DiffModuleAvgLum").ToLower())))
                strErrDiffModuleAvgLum = (string)_infoTable[("Err_DiffModuleAvgLum").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_ModuleAvgLumOverMax").ToLower())))
                strErrModuleAvgLumOverMax = (string)_infoTable[("Err_ModuleAvgLumOverMax").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_ModuleAvgLum").ToLower())))
                strErrModuleAvgLum = (string)_infoTable[("Err_ModuleAvgLum").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_CoefOver").ToLower())))
                strErrCoefOver = (string)_infoTable[("Err_CoefOver").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_CabinetExceptionTitleInfo").ToLower())))
                strErrCabinetExceptionTitleInfo = (string)_infoTable[("Err_CabinetExceptionTitleInfo").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_IsContinueCorrect").ToLower())))
                strErrIsContinueCorrect = (string)_infoTable[("Err_IsContinueCorrect").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_CurveException").ToLower())))
                strErrCurveException = (string)_infoTable[("Err_CurveException").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_AreaExcetion").ToLower())))
                strErrAreaExcetion = (string)_infoTable[("Err_AreaExcetion").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DrawImgException").ToLower())))
                strErrDrawImgException = (string)_infoTable[("Err_DrawImgException").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_NoCaptureScreen").ToLower())))
                strNoCaptureScreen = (string)_infoTable[("str_NoCaptureScreen").ToLower()];

            // Maps raw numeric codes to texts. Codes with no case fall to the default, which shows
            // the method name as the message.
            string strErr;
            switch (err)
            {
                case 1:
                    strErr = strErrCameraErr;
                    break;
                case 2:
                    strErr = strErrCameraTV;
                    break;
                case 3:
                    strErr = strErrCameraAV;
                    break;
                case 4:
                    strErr = strErrCameraISO;
                    break;
                case 5:
                    strErr = strErrCameraNoCon;
                    break;
                case 512:
                    strErr = strErrNoImg;
                    break;
                case 513:
                    strErr = strErrImgLen;
                    break;
                case 514:
                    strErr = strErrImgData;
                    break;
                case 515:
                    strErr = strErrPtLct;
                    break;
                case 516:
                    strErr = strErrRectLct;
                    break;
                case 520:
                    strErr = strNoCaptureScreen;
                    break;
                case 768:
                    strErr = strErrExcept;
                    break;
                case 1282:
                    strErr = strErrAreaExcetion;
                    break;
                case 1792:
                    strErr = strErrModuleAvgLum;
                    break;
                case 1793:
                    strErr = strErrCabinetAvgLum;
                    break;
                case 1795:
                    strErr = strErrCabinetAvgLumChanged;
                    break;
                case 1796:
                    strErr = strErrDiffModuleAvgLum;
                    break;
                case 4099:
                    strErr = strErrModuleAvgLumOverMax;
                    break;
                case 4101:
                    strErr = strErrCoefOver;
                    break;
                case 65543:
                    strErr = strErrCameraPos;
                    break;
                case 66307:
                    strErr = strErrCurveException;
                    break;
                case 66309:
                    strErr = strErrDrawImgException;
                    break;

                // Code 0 also ends up here, but the `err != 0` check at the end keeps it from
                // being shown.
                default:
                    strErr = "ErrCorrectManager";
                    break;
            }

            // The title is written into the shared static `str_TitleInfo`, so the value stays for
            // later handlers even if they do not look it up again.
            if ((_infoTable != null) && (_infoTable.Contains(("str_TitleInfo").ToLower())))
                str_TitleInfo = (string)_infoTable[("str_TitleInfo").ToLower()];
            // Codes 1796 and 1792 add the cabinet-exception prompt under the chosen text and ask
            // Yes/No. The box's owner is `FatherControl.Parent.Parent` cast to Form, so the
            // control must sit two levels below a Form, or the cast or the Parent access throws.
            if ((err == 1796) || (err == 1792))
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl.Parent.Parent, strErr + "\r\n" + strErrCabinetExceptionTitleInfo, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Warning) == DialogResult.Yes)
                {
                    // The static flag is set before the page's ForceCorrect is called, so that
                    // page sees the flag already true. On No, nothing is changed.
                    CorrectManager.ForceCorrect = true;
                    _tabCorrect.ForceCorrect();
                }
                // Returning here skips the general message box at the end, so the user sees only
                // the Yes/No prompt.
                return;
            }
            // Code 1793 takes the same path with the shorter "continue correcting?" question added
            // under the text.
            if (err == 1793)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl.Parent.Parent, strErr + "\r\n" + strErrIsContinueCorrect, str_TitleInfo, MessageBoxButtons.YesNo, MessageBoxIconType.Warning) == DialogResult.Yes)
                {
                    CorrectManager.ForceCorrect = true;
                    _tabCorrect.ForceCorrect();
                }
                return;
            }
            // Every other nonzero code gets a plain informational box with no choice.
            if (err != 0)
                CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl.Parent.Parent, strErr, str_TitleInfo);
        }

        /// <summary>
        /// Shows the message for an LCT network result. The `long` code is cast to NetFreamResults,
        /// and Succeed shows nothing.
        /// </summary>
        public static void ErrLCTManager(long err, Control FatherControl)
        {
            if (FatherControl.InvokeRequired)
            {
                FatherControl.Invoke(new ErrLCTManagerDel(ErrLCTManager), new object[] { err, FatherControl });
                return;
            }
            // Stops the correction timer for every result, Succeed included, as in
            // ErrCorrectManager.
            _tabCorrect.StopTimerOver();

            string strNoResp = "LCT数据包发送尚无结果！";
            string strErrParas = "LCT参数错误！";
            string strGIGTimeOut = "LCT超时！";
            string strErrResp = "LCT收到错误回馈！";
            string strHWErr = "LCT与硬件操作失败！";
            string strNetErr = "LCT网络故障！";
            string strFileErr = "LCT文件操作失败！";
            string strCRCErr = "LCT收到数据CRC错误！";
            string strReceiveFileErr = "LCT接收文件CRC错误！";
            string strScreenInfoNotMatch = "LCT检测到显示屏信息不匹配！";

            if ((_infoTable != null) && (_infoTable.Contains(("str_SendDataPacketNoResp").ToLower())))
                strNoResp = (string)_infoTable[("str_SendDataPacketNoResp").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_parasError").ToLower())))
                strErrParas = (string)_infoTable[("str_parasError").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_Timeout").ToLower())))
                strGIGTimeOut = (string)_infoTable[("str_Timeout").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_recieveErrResp").ToLower())))
                strErrResp = (string)_infoTable[("str_recieveErrResp").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_HardWareOperationError").ToLower())))
            strHWErr = (string)_infoTable[("str_HardWareOperationError").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_NetError").ToLower())))
                strNetErr = (string)_infoTable[("str_NetError").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_FileOperationError").ToLower())))
                strFileErr = (string)_infoTable[("str_FileOperationError").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_LCTRecieveDataCRCError").ToLower())))
                strCRCErr = (string)_infoTable[("str_LCTRecieveDataCRCError").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_LCTReceiveFileError").ToLower())))
                strReceiveFileErr = (string)_infoTable[("str_LCTReceiveFileError").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_ScreenInfoNotMatch").ToLower())))
                strScreenInfoNotMatch = (string)_infoTable[("str_ScreenInfoNotMatch").ToLower()];



            // The initial single space is always replaced, because the switch below has a default
            // branch.
            string strErr = " ";
            // Succeed has no case here and falls to the default text, but the check after the
            // switch keeps it from being shown.
            switch ((NetFreamResults)err)
            {
                case NetFreamResults.NoResp:
                    strErr = strNoResp;
                    break;
                case NetFreamResults.ErrParas:
                    strErr = strErrParas;
                    break;
                case NetFreamResults.GigabitTimeOut:
                    strErr = strGIGTimeOut;
                    break;
                case NetFreamResults.ErrResp:
                    strErr = strErrResp;
                    break;
                case NetFreamResults.HW_Err:
                    strErr = strHWErr;
                    break;
                case NetFreamResults.Net_Err:
                    strErr = strNetErr;
                    break;
                case NetFreamResults.FileHandleErr:
                    strErr = strFileErr;
                    break;
                case NetFreamResults.CRCErrorFromData:
                    strErr = strCRCErr;
                    break;
                case NetFreamResults.CRCErrFromFile:
                    strErr = strReceiveFileErr;
                    break;
                case NetFreamResults.ScreenInfoNotMatchErr:
                    strErr = strScreenInfoNotMatch;
                    break;
                default:
                    strErr = "ErrLCTManager！";
                    break;
            }
            // The title lookup happens only on failure, so a success leaves `str_TitleInfo` as it
            // was.
            if ((NetFreamResults)err != NetFreamResults.Succeed)
            {
                if ((_infoTable != null) && (_infoTable.Contains(("str_TitleInfo").ToLower())))
                    str_TitleInfo = (string)_infoTable[("str_TitleInfo").ToLower()];
                CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl.Parent.Parent, strErr, str_TitleInfo);
            }
        }

        /// <summary>
        /// Shows the message for a cabinet database result. Unlike the other error handlers, it
        /// does not touch the correction timer.
        /// </summary>
        public static void ErrDBManager(CabinetDBOperateResType err, Control FatherControl)
        {
            if (FatherControl.InvokeRequired)
            {
                FatherControl.Invoke(new ErrDBManagerDel(ErrDBManager), new object[] { err, FatherControl });
                return;
            }
            // Built-in database texts, replaced below by `_infoTable` entries where present.
            string strErrDataLack = "校正系数长度不够，无法写入数据库！";
            string strErrInvalidPara = "参数无效！";
            string strErrInvalidPW = "密码无效！";
            string strErrNoCon = "数据库没有连接！";
            string strErrNoData = "数据库中找不到指定数据！";
            string strErrNoKeyRecord = "没有找到该箱体的记录，请先进行校正！";
            string strErrOccupy = "数据库文件操作当前正在占用，请稍后再试！";
            string strErrOverFlow = "校正系数长度溢出，无法写入数据库！";
            string strErrOthers = "数据库未知错误！";


            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_DataLack").ToLower())))
                strErrDataLack = (string)_infoTable[("Err_DB_DataLack").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_InvalidParas").ToLower())))
                strErrInvalidPara = (string)_infoTable[("Err_DB_InvalidParas").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_InvalidPassWord").ToLower())))
                strErrInvalidPW = (string)_infoTable[("Err_DB_InvalidPassWord").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_NoCon").ToLower())))
                strErrNoCon = (string)_infoTable[("Err_DB_NoCon").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_NoData").ToLower())))
                strErrNoData = (string)_infoTable[("Err_DB_NoData").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_NoKeyRecord").ToLower())))
                strErrNoKeyRecord = (string)_infoTable[("Err_DB_NoKeyRecord").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_Occupy").ToLower())))
                strErrOccupy = (string)_infoTable[("Err_DB_Occupy").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_OverFlow").ToLower())))
                strErrOverFlow = (string)_infoTable[("Err_DB_OverFlow").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("Err_DB_Others").ToLower())))
                strErrOthers = (string)_infoTable[("Err_DB_Others").ToLower()];
            // Here the title is refreshed before the switch for every result, Successful included.
            if ((_infoTable != null) && (_infoTable.Contains(("str_TitleInfo").ToLower())))
                str_TitleInfo = (string)_infoTable[("str_TitleInfo").ToLower()];

            string strErr;
            switch (err)
            {
                case CabinetDBOperateResType.DataLack:
                    strErr = strErrDataLack;
                    break;
                case CabinetDBOperateResType.InvalidParas:
                    strErr = strErrInvalidPara;
                    break;
                case CabinetDBOperateResType.InvalidPassWord:
                    strErr = strErrInvalidPW;
                    break;
                case CabinetDBOperateResType.NoDBCon:
                    strErr = strErrNoCon;
                    break;
                case CabinetDBOperateResType.NoData:
                    strErr = strErrNoData;
                    break;
                case CabinetDBOperateResType.NoKeyRecord:
                    strErr = strErrNoKeyRecord;
                    break;
                case CabinetDBOperateResType.Occupy:
                    strErr = strErrOccupy;
                    break;
                case CabinetDBOperateResType.OverFlow:
                    strErr = strErrOverFlow;
                    break;
                case CabinetDBOperateResType.Others:
                    strErr = strErrOthers;
                    break;
                // Successful reaches this default branch, but it is filtered out by the check
                // below.
                default:
                    strErr = "ErrDBManager!";
                    break;
            }
            // When FatherControl has no parent, it must itself be a Form, because it is cast to
            // Form as the owner. Otherwise the owner is its grandparent, which also has to be a
            // Form.
            if (err != CabinetDBOperateResType.Successful)
                if (FatherControl.Parent == null)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl, strErr, str_TitleInfo);
                }
                else
                    CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl.Parent.Parent, strErr, str_TitleInfo);
        }

        /// <summary>
        /// Shows the message for a colorimeter error. SuccessDeal shows nothing, and the owner form
        /// is chosen the same way as in ErrDBManager.
        /// </summary>
        public static void ErrLightGunManager(Nova.Correct.ColorimeterManage.LightGunErrType err, Control FatherControl)
        {
            if (FatherControl.InvokeRequired)
            {
                // Invoke re-enters this method on the UI thread. The return keeps the body from
                // also running on the worker thread.
                FatherControl.Invoke(new ErrLightGunManagerDel(Form_Main.ErrLightGunManager), new object[] { err, FatherControl });
                return;
            }
            string strErrPortNotOpen = "串口没有打开！";
            string strErrLightGunNoCon = "色度计没有连接！";
            string strErrLightTooLow = "目标光源太暗，请调整色度计位置！";
            string strErrOperationErr = "色度计操作错误！";
            string strErrOpenPotrFailed = "串口打开失败！";
            string strErrUnauthorizedAccess = "打开串口被拒绝，请尝试重新连接色度计。";
            string strErrCOMNotFount = "串口没有找到或数据操作失败，请尝试重新连接色度计。";
            if ((_infoTable != null) && (_infoTable.Contains(("str_ComNotOpen").ToLower())))
                strErrPortNotOpen = (string)_infoTable[("str_ComNotOpen").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_LightGunNoConn").ToLower())))
                strErrLightGunNoCon = (string)_infoTable[("str_LightGunNoConn").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_LightTooLow").ToLower())))
                strErrLightTooLow = (string)_infoTable[("str_LightTooLow").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_LightGunOperationErr").ToLower())))
                strErrOperationErr = (string)_infoTable[("str_LightGunOperationErr").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_OpenPortFailed").ToLower())))
                strErrOpenPotrFailed = (string)_infoTable[("str_OpenPortFailed").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_TitleInfo").ToLower())))
                str_TitleInfo = (string)_infoTable[("str_TitleInfo").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_ComUnauthorizedAccess").ToLower())))
                strErrUnauthorizedAccess = (string)_infoTable[("str_ComUnauthorizedAccess").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_COMNotFount").ToLower())))
                strErrCOMNotFount = (string)_infoTable[("str_COMNotFount").ToLower()];

            // This switch has no default, so any value it does not list keeps this empty text as
            // the message.
            string strErr = "";
            switch (err)
            {
                case Nova.Correct.ColorimeterManage.LightGunErrType.ErrPortNotOpen:
                    strErr = strErrPortNotOpen;
                    break;
                case Nova.Correct.ColorimeterManage.LightGunErrType.ErrPortOpenFailed:
                    strErr = strErrOpenPotrFailed;
                    break;
                case Nova.Correct.ColorimeterManage.LightGunErrType.ErrDeviceNotConnect:
                    strErr = strErrLightGunNoCon;
                    break;
                case Nova.Correct.ColorimeterManage.LightGunErrType.ErrLightTooLow:
                    strErr = strErrLightTooLow;
                    break;
                case Nova.Correct.ColorimeterManage.LightGunErrType.ErrOperation:
                    strErr = strErrOperationErr;
                    break;
                case Nova.Correct.ColorimeterManage.LightGunErrType.ErrPortUnauthorized:
                    strErr = strErrUnauthorizedAccess;
                    break;
                case Nova.Correct.ColorimeterManage.LightGunErrType.ErrCOMNotFount:
                    strErr = strErrCOMNotFount;
                    break;
            }
            // The owner follows the same rule as in ErrDBManager: the control itself when it has
            // no parent, otherwise its grandparent, cast to Form.
            if (err != Nova.Correct.ColorimeterManage.LightGunErrType.SuccessDeal)
                if (FatherControl.Parent == null)
                {
                    CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl, strErr, str_TitleInfo);
                }
                else
                    CustomMessageBox.ShowTopMostCustomMessageBox((Form)FatherControl.Parent.Parent, strErr, str_TitleInfo);
        }

        /// <summary>
        /// 设置子按钮是否可点击
        /// </summary>
        public static void SetChildButtonVisible(string chileButtonName, bool isVisible)
        {
            // Sets `Enabled` on every child button named `chileButtonName`, so a matching button
            // stays shown but cannot be clicked when `isVisible` is false.
            for (int i = 0; i < ToolBar.toolBarContainer.PanelCollection.Count; i++)
            {
                for (int j = 0; j < ToolBar.toolBarContainer.PanelCollection[i].childBtnCollection.Count; j++)
                {
                    // Names are compared exactly, including case. A name with no match changes
                    // nothing and does not refresh the toolbar.
                    if (ToolBar.toolBarContainer.PanelCollection[i].childBtnCollection[j].Name == chileButtonName)
                    {
                        ToolBar.toolBarContainer.PanelCollection[i].childBtnCollection[j].Enabled = isVisible;
                        // The toolbar is redrawn once for each match, so every panel that holds
                        // the button triggers its own refresh.
                        ToolBar.Refresh();
                        // The break leaves only the inner loop, so the outer loop goes on and also
                        // updates matches in later panels.
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Adds up the Count of every list in DicAllCabinetName. For example, two keys holding 3
        /// and 5 names give 8, and an empty dictionary gives 0.
        /// </summary>
        public static int GetCabinetCount()
        {
            int Num = 0;
            // Each value is read again through the indexer by key. The result is the same as
            // iterating the values directly.
            foreach (string strKey in DicAllCabinetName.Keys)
            {
                Num += DicAllCabinetName[strKey].Count;
            }
            return Num;
        }
        /// <summary>
        /// Rewrites the five status-bar labels on `mainform` from DeviceState, the corrected count
        /// and `_correctTimeCount`. It makes no Invoke check, so it has to be called on the UI
        /// thread that owns `mainform`.
        /// </summary>
        public static void RefreshState()
        {
            string strCam = "相机：";
            string strColorGun = "色度计：";
            string strBarcodeGun = "条码枪：";
            string strConnected = "已连接";
            string strNoConnected = "未连接";
            string strCorrectedCount = "已校正数：";
            string strTimeCount = "时间：";
            // Label texts follow the same rule as the error texts: the built-in default unless
            // `_infoTable` has the lowercased key.
            if ((_infoTable != null) && (_infoTable.Contains(("str_CameraName").ToLower())))
                strCam = (string)_infoTable[("str_CameraName").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_ColorGun").ToLower())))
                strColorGun = (string)_infoTable[("str_ColorGun").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_BarcodeGun").ToLower())))
                strBarcodeGun = (string)_infoTable[("str_BarcodeGun").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_Connected").ToLower())))
                strConnected = (string)_infoTable[("str_Connected").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_NoConnecte").ToLower())))
                strNoConnected = (string)_infoTable[("str_NoConnecte").ToLower()];
            if ((_infoTable != null) && (_infoTable.Contains(("str_CorrectedCount").ToLower())))
                strCorrectedCount = (string)_infoTable[("str_CorrectedCount").ToLower()];
            // The text for the time label is looked up under the key `str_NoCorrectCount`, so that
            // entry controls the time label's prefix.
            if ((_infoTable != null) && (_infoTable.Contains(("str_NoCorrectCount").ToLower())))
                strTimeCount = (string)_infoTable[("str_NoCorrectCount").ToLower()];

            // Each label is first reset to its prefix, and the connection word is then appended,
            // so repeated calls do not pile up text.
            mainform.toolStripStatusLabel_Camera.Text = strCam;
            if (DeviceState.CameraConnect)
                mainform.toolStripStatusLabel_Camera.Text += strConnected;
            else
                mainform.toolStripStatusLabel_Camera.Text += strNoConnected;
            mainform.toolStripStatusLabel_ColorGun.Text = strColorGun;
            // When connected, the colorimeter label is replaced by the device name plus the
            // connected word, so the prefix is dropped. The other devices keep their prefix.
            if (DeviceState.ColorGunConnect)
                mainform.toolStripStatusLabel_ColorGun.Text = DeviceState.ColorGunName + " " + strConnected;
            else
                mainform.toolStripStatusLabel_ColorGun.Text += strNoConnected;
            mainform.toolStripStatusLabel_BarcodeGun.Text = strBarcodeGun;
            if (DeviceState.BarcodeGunConnect)
                mainform.toolStripStatusLabel_BarcodeGun.Text += strConnected;
            else
                mainform.toolStripStatusLabel_BarcodeGun.Text += strNoConnected;
            // Shows the static NeedRecorrect.CorrectedCount after the corrected-count prefix.
            mainform.toolStripStatusLabel_Corrected.Text = strCorrectedCount + Form_Main.NeedRecorrect.CorrectedCount.ToString();
            // The elapsed time is rendered as hh:mm:ss by getTimeString.
            mainform.toolStripStatusLabel_NoCorrect.Text = strTimeCount + getTimeString(_correctTimeCount);
        }
        /// <summary>
        /// Formats a count of seconds as two-digit hours, minutes and seconds. For example, 3725
        /// seconds becomes 01:02:05.
        /// </summary>
        private static string getTimeString(uint seconds)
        {
            // The uint is cast to int before building the TimeSpan, so values above int.MaxValue
            // do not keep their unsigned value.
            TimeSpan MyTimeSpan = new TimeSpan(0, 0, (int)seconds);
            string str_TimeDifference = "";
            // Hours is the hours component of the TimeSpan (0–23), so whole days are left out of
            // the text. For example, 90000 seconds (25 h) gives 01:00:00.
            str_TimeDifference = MyTimeSpan.Hours.ToString("00") + ":" + MyTimeSpan.Minutes.ToString("00") + ":" + MyTimeSpan.Seconds.ToString("00");
            return str_TimeDifference;
        }

        /// <summary>
        /// Pushes the current configuration into each tab page in turn: LCT/database info, camera,
        /// colorimeter, cabinet parameters, correction parameters, measurement and target settings,
        /// and finally the correction page.
        /// </summary>
        private void SetEveryPagesParas()
        {
            _tabControl.SetLCTFormDBInfo();
            _tabCamera.SetCurCameraCfg(true);
            _tabLightGun.SetCurLightGunCfg(true);
            _tabCabinetParas.SetCurTabParasCfg(false, true);
            _tabCorretParasSet.SetCurPageParasCfg(true);
            _tab_MeasureValue.SetCurLightGunCfg(true);
            _tabTargetSettingStep.SetCurPageParasCfg(true);

            // BindingParas.List must hold at least one item, and its first item must be a
            // CabinetParasData. The cabinet's last ID is handed to the correction page before that
            // page applies its own configuration.
            _tabCorrect.SetCabinetLastID(((CabinetParasData)BindingParas.List[0]).CabinetLastID);
            _tabCorrect.SetCurPageParasCfg();
        }

        /// <summary>
        /// Looks for another process with the same name as `current` and returns the first one
        /// found, or null when `current` is the only one.
        /// </summary>
        private Process CheckProcessIsRuning(Process current)
        {
            // Matching is by process name only, so any process that shares the executable's name
            // counts.
            Process[] processList = Process.GetProcessesByName(current.ProcessName);

            for (int i = 0; i < processList.Length; i++)
            {
                // The current process appears in the list as well, so it is skipped by comparing
                // process IDs.
                if (processList[i].Id != current.Id)
                {
                    return processList[i];
                }
            }
            // Null means no other instance was found.
            return null;
        }
    }
}
