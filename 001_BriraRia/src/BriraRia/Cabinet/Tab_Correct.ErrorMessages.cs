/*
 * Turns a failed calibration step and a numeric error code into one message box for the user. The
 * step type picks a heading text and the error code picks a reason text. Both come from built-in
 * Chinese defaults that the shared _infoTable can replace, looked up by each variable's name in
 * lowercase. For a camera that is not the digital kind, most camera error codes also disconnect
 * the camera, refresh the main form and rerun the camera tab's visibility handler before the box
 * appears. The box is shown top-most, owned by FatherControl's grandparent, which must be a Form.
 */
using System;
using System.Windows.Forms;
using Nova.Control;
using Nova.LCT;
using Nova.LCT.GigabitSystem;
using Nova.Cabinet;
using Nova.Control.Correct;
using Nova.Correct;
using Nova.Runtime.Serialization;
using Nova.Diagnostics;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using Nova.Correct.Cabinet;
using BriraRia.Correct;
using Nova.Correct.Log;
namespace BriraRia.Cabinet
{
    //相机校正界面级别的错误描述

    public partial class Tab_Correct : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds and shows the error box for one failed step, then returns. It works in three
        /// passes: override the default texts from _infoTable, pick the heading from stepType and
        /// the reason from errType, then show the box. Camera error codes may disconnect the camera
        /// first, as a side effect. FatherControl must be non-null, and its Parent.Parent must be a
        /// Form, because the final call casts it directly. The method returns nothing and has no
        /// effect after the box closes.
        /// </summary>
        public static void ErrMessage(Nova.Correct.Application.StepsType stepType, uint errType, Control FatherControl)
        {
            // Built-in defaults for every message. Each one is replaced further down when
            // _infoTable holds an entry under the lowercased variable name. So these literals
            // appear only when the table is null or lacks that key.
            string str_AnalyseRedErr = "采集分析红色失败";
            string str_AnalyseGreenErr = "采集分析绿色失败";
            string str_AnalyseBlueErr = "采集分析蓝色失败";
            string str_CreateCoefErr = "生成校正系数失败";
            string str_PreHeatErr = "预热失败";
            string str_SaveToDataBaseErr = "保存数据库失败";
            // Separator placed between the heading and the reason in the final text. It carries
            // its own leading full-width comma, so the heading needs no trailing punctuation.
            string str_ErrReason = "，失败原因：";
            string str_SaveToFlashErr = "保存校正系数到接收卡失败";
            string str_SaveToModuleFlashErr = "保存校正系数到灯板失败";
            string str_SendParaFileErr = "发送接收卡配置文件失败";
            string str_UpLoadCoefsErr = "上传校正系数到箱体失败";
            string str_SetCameraParaErr = "设置相机参数失败";
            string str_SetCameraTvErr = "设置相机快门失败";
            string str_SetCameraAvErr = "设置相机光圈失败";
            string str_SetCameraIsoErr = "设置相机ISO失败";
            // Used for CAMERA_ERROR_CONNECT. The similar str_CameraOFF below is used for
            // CAMERA_ERROR_CAMERAOFF and for the CATCHDATA special case at the end.
            string str_CameraNoConncet = "相机未连接";
            string str_CameraCaptrueFail = "拍照命令失败";
            string str_CameraCaptrueTimeOut = "拍照超时";
            string str_CameraSetMErr = "设置相机采集模式失败";
            string str_CameraNoCR2Photo = "相机图像不存在";
            string str_CameraNoPgmPhoto = "相机解压图像不存在";
            string str_CameraCaptruing = "正在进行图像采集";
            string str_CameraOFF = "相机已断开连接，请重新连接相机";
            string str_CameraSetRawErr = "设置相机图像格式失败";
            string str_CameraElectricity = "相机电量不足";
            // Shown only in the CAMERA_BATTERY_LACK branch, and only when the camera is not the
            // digital kind. There it replaces the battery text.
            string str_QSICameraConnFail = "连接失败！请检查C1200指示灯是否为绿色！"; 
            string str_NoImage = "未获得相机测量图像";
            string str_ImageLength = "测量图像的大小和指定大小不匹配";
            string str_ImageColor = "测量图像的颜色和指定校正颜色不匹配";
            string str_PointLocate = "智能识别LED失败";
            string str_RectLocate = "智能搜索校正区域失败";
            string str_Curve = "数据处理中发生错误";
            string str_SubPixelCenterLocation = "定位灯点准确位置时发生错误";
            // "&#x000A;" is kept as literal text inside the string. It is not turned into a line
            // break here.
            string str_RectLocateNull = "1.请检查相机是否对准显示屏点亮区域;&#x000A;2.显示屏亮度可能过低；&#x000A;3.相机曝光时间可能过低。";
            string str_ScreenInfoErr = "屏体信息错误";
            string str_LctReciveFileErr = "LCT获取文件错误";
            string str_LctRecvDataErr = "LCT获取数据错误";
            string str_FileErr = "文件错误";
            // Reason for LCT_RET_ERR_FILEOPEN1. LCT_RET_ERR_FILEOPEN uses the shorter str_FileErr
            // instead.
            string str_LctConfigFileNotExist = "配置文件不存在或者配置文件未选择！";      
            // The LCT_* texts from here to str_LctDisConnect are picked by the LCT_RET_* codes and
            // by the two OVERSTAYTIMELIMIT codes.
            string str_NetErr = "网络错误";       //--网络错误,发送失败
        string str_HardwareExcp = "硬件错误";//--硬件故障,硬件故障
            string str_TimeOut = "LCT超时";//--超时
            string str_ParaErr = "参数错误";//--参数错误
            string str_WriteCoefTimeOut = "写入校正系数超时";//--写入参数超时
            string str_ViewScreenTimeOut = "LCT打屏超时";//--打屏超时
            string str_LctDisConnect = "LCT已断开";//--未连接
            string str_Exception = "软件在运算时发生异常错误";////--异常
           // These upper-case locals share their names with CmdError members but are ordinary
           // strings. In each case label the CmdError member supplies the number and the local
           // supplies the text.
           string  ERR_IMAGE_EXCEPTION = "读取校正图像时发生异常错误";
           string  ERR_MEASURE_EXCEPTION = "计算LED亮色度时发生异常错误";
           string ERR_DRAWIMAGE_EXCEPTION = "绘制测量图像时发生异常错误";
           string ERR_LOCATE_EXCEPTION = "智能识别LED时发生异常错误";
           // Both divide-by-zero locals start with the same text, and one table key overrides both
           // of them further down.
           string ERR_ZERO_EXCEPTION = "尝试除以零";
           string ERR_DIVIDE_ZERO_EXCEPTION = "尝试除以零";
           string ERR_DATA_HIATUS_EXCEPTION = "数据缺失";
           string ERR_DISK_FREESPACE = "磁盘空间不足";
           // Reason for CAMERA_ERROR_CAPTRUEING, the one camera code that does not disconnect the
           // camera.
           string str_CaptureFailed = "采集图像失败，请重试！";
           // One text shared by ERR_CAPTUREFAIL and the five ERR_Saturation* codes. Its table key
           // is "ERR_SaturationException" rather than its own variable name.
           string str_SaturationErr = "分析饱和度失败！";
           string ERR_CREATEBMP = "创建bmp失败";
           string ERR_INITEPARA = "输入参数异常";
           string ERR_AREAEXCEPTION = "亮暗线线异常";
           string ERR_ZONE = "分区不对，提示先校正";
           string ERR_FIRSTCREATECOEF = "未生成校正系数";
           string ERR_NOCAPTURE = "没有采集、先进行采集";
           string ERR_AREADATALACK = "分析数据异常";
           string ERR_CAPTURENOOVER = "采集未完成，请先采集";
           string ERR_UNZIPIMAGE = "解压图像失败";
           string ERR_EDGE = "边缘修正因子错误";
           // The DB_* locals are the reasons for the DBM_* codes, paired one to one in the errType
           // switch.
           string DB_INVALID_PASSWORD = "密码无效";
           string DB_NOFOUND_SPECIFIEDDATA = "没有找到指定数据";
           string DB_DATALACK = "数据缺失";
           string DB_OVERFLOW = "数据溢出";
            string DB_INVALID_PARAS = "参数无效";
           string DB_NOCONNECTION = "数据库没有连接";	
          string  DB_OCCUPY = "当前表格正在占用中";
            string DB_OTHERS = "位置错误";
            // Reason for ERR_NMSE.
            string str_NMSEErr = "亮度均匀性不正常，可能原因：箱体存在亮暗块或者被遮挡";
            // Reason for ERR_OHTER_ERROR.
            string strOutofMemeory = "读取校正图像失败，监测到电脑配置较低，请清理电脑内存或重启电脑后重新尝试!";
            // Heading for the CONFIRMCOEF step.
            string str_SaveSolidify = "保存接收卡参数失败";
            // Heading for the READFACTORY step. No table lookup below assigns it, so it always
            // shows this built-in text.
            string str_SaveToFactory = "保存至工厂区失败";
            // Every override block repeats the null check, lowercases the key and casts the value
            // to string. A table value that is not a string throws InvalidCastException here,
            // before any message is shown. A stored null sets the local to null, which string
            // concatenation later treats as empty text.
            if (_infoTable != null && _infoTable.Contains("ERR_SaturationException".ToLower()))
            {

                // Reads the entry under the key that was tested just above, so the Contains check
                // and the indexer always agree on the key.
                str_SaturationErr = (string)_infoTable["ERR_SaturationException".ToLower()];
            }

            // The order of these blocks does not matter. Each one writes a separate local, except
            // the divide-by-zero block, which writes two.
            if (_infoTable != null && _infoTable.Contains("str_AnalyseRedErr".ToLower()))
            {

                str_AnalyseRedErr = (string)_infoTable["str_AnalyseRedErr".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_AnalyseGreenErr".ToLower()))
            {

                str_AnalyseGreenErr = (string)_infoTable["str_AnalyseGreenErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_AnalyseBlueErr".ToLower()))
            {

                str_AnalyseBlueErr = (string)_infoTable["str_AnalyseBlueErr".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_CreateCoefErr".ToLower()))
            {
                str_CreateCoefErr = (string)_infoTable["str_CreateCoefErr".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("str_PreHeatErr".ToLower()))
            {
                str_PreHeatErr = (string)_infoTable["str_PreHeatErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SaveToDataBaseErr".ToLower()))
            {
                str_SaveToDataBaseErr = (string)_infoTable["str_SaveToDataBaseErr".ToLower()];
            }
            // Overriding the separator replaces its leading comma too, so a translated value has
            // to supply its own punctuation.
            if (_infoTable != null && _infoTable.Contains("str_ErrReason".ToLower()))
            {
                str_ErrReason = (string)_infoTable["str_ErrReason".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SaveToFlashErr".ToLower()))
            {
                str_SaveToFlashErr = (string)_infoTable["str_SaveToFlashErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SaveToModuleFlashErr".ToLower()))
            {
                str_SaveToModuleFlashErr = (string)_infoTable["str_SaveToModuleFlashErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SendParaFileErr".ToLower()))
            {
                str_SendParaFileErr = (string)_infoTable["str_SendParaFileErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_UpLoadCoefsErr".ToLower()))
            {
                str_UpLoadCoefsErr = (string)_infoTable["str_UpLoadCoefsErr".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_SetCameraParaErr".ToLower()))
            {
                str_SetCameraParaErr = (string)_infoTable["str_SetCameraParaErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SetCameraTvErr".ToLower()))
            {
                str_SetCameraTvErr = (string)_infoTable["str_SetCameraTvErr".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_SetCameraAvErr".ToLower()))
            {
                str_SetCameraAvErr = (string)_infoTable["str_SetCameraAvErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SetCameraIsoErr".ToLower()))
            {
                str_SetCameraIsoErr = (string)_infoTable["str_SetCameraIsoErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraNoConncet".ToLower()))
            {
                str_CameraNoConncet = (string)_infoTable["str_CameraNoConncet".ToLower()];
            }

            if (_infoTable != null && _infoTable.Contains("str_CameraCaptrueFail".ToLower()))
            {
                str_CameraCaptrueFail = (string)_infoTable["str_CameraCaptrueFail".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraCaptrueTimeOut".ToLower()))
            {
                str_CameraCaptrueTimeOut = (string)_infoTable["str_CameraCaptrueTimeOut".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraSetMErr".ToLower()))
            {
                str_CameraSetMErr = (string)_infoTable["str_CameraSetMErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraNoCR2Photo".ToLower()))
            {
                str_CameraNoCR2Photo = (string)_infoTable["str_CameraNoCR2Photo".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraNoPgmPhoto".ToLower()))
            {
                str_CameraNoPgmPhoto = (string)_infoTable["str_CameraNoPgmPhoto".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraCaptruing".ToLower()))
            {
                str_CameraCaptruing = (string)_infoTable["str_CameraCaptruing".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraOFF".ToLower()))
            {
                str_CameraOFF = (string)_infoTable["str_CameraOFF".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraSetRawErr".ToLower()))
            {
                str_CameraSetRawErr = (string)_infoTable["str_CameraSetRawErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CameraElectricity".ToLower()))
            {
                str_CameraElectricity = (string)_infoTable["str_CameraElectricity".ToLower()];
            }
            // Overrides the text that replaces the battery message for a non-digital camera.
            if (_infoTable != null && _infoTable.Contains("str_QSICameraConnFail".ToLower()))
            {
                str_QSICameraConnFail = (string)_infoTable["str_QSICameraConnFail".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_NoImage".ToLower()))
            {
                str_NoImage = (string)_infoTable["str_NoImage".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_ImageLength".ToLower()))
            {
                str_ImageLength = (string)_infoTable["str_ImageLength".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_ImageColor".ToLower()))
            {
                str_ImageColor = (string)_infoTable["str_ImageColor".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_PointLocate".ToLower()))
            {
                str_PointLocate = (string)_infoTable["str_PointLocate".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_RectLocate".ToLower()))
            {
                str_RectLocate = (string)_infoTable["str_RectLocate".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_Curve".ToLower()))
            {
                str_Curve = (string)_infoTable["str_Curve".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SubPixelCenterLocation".ToLower()))
            {
                str_SubPixelCenterLocation = (string)_infoTable["str_SubPixelCenterLocation".ToLower()];
            }
            // Any override for this hint is shown exactly as stored. No line-break handling is
            // applied here.
            if (_infoTable != null && _infoTable.Contains("str_RectLocateNull".ToLower()))
            {
                str_RectLocateNull = (string)_infoTable["str_RectLocateNull".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_ScreenInfoErr".ToLower()))
            {
                str_ScreenInfoErr = (string)_infoTable["str_ScreenInfoErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_LctReciveFileErr".ToLower()))
            {
                str_LctReciveFileErr = (string)_infoTable["str_LctReciveFileErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_LctRecvDataErr".ToLower()))
            {
                str_LctRecvDataErr = (string)_infoTable["str_LctRecvDataErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_FileErr".ToLower()))
            {
                str_FileErr = (string)_infoTable["str_FileErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_LctConfigFileNotExist".ToLower()))
            {
                str_LctConfigFileNotExist = (string)_infoTable["str_LctConfigFileNotExist".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_NetErr".ToLower()))
            {
                str_NetErr = (string)_infoTable["str_NetErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_HardwareExcp".ToLower()))
            {
                str_HardwareExcp = (string)_infoTable["str_HardwareExcp".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_TimeOut".ToLower()))
            {
                str_TimeOut = (string)_infoTable["str_TimeOut".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_ParaErr".ToLower()))
            {
                str_ParaErr = (string)_infoTable["str_ParaErr".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_WriteCoefTimeOut".ToLower()))
            {
                str_WriteCoefTimeOut = (string)_infoTable["str_WriteCoefTimeOut".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_ViewScreenTimeOut".ToLower()))
            {
                str_ViewScreenTimeOut = (string)_infoTable["str_ViewScreenTimeOut".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_LctDisConnect".ToLower()))
            {
                str_LctDisConnect = (string)_infoTable["str_LctDisConnect".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_Exception".ToLower()))
            {
                str_Exception = (string)_infoTable["str_Exception".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_IMAGE_EXCEPTION".ToLower()))
            {
                ERR_IMAGE_EXCEPTION = (string)_infoTable["ERR_IMAGE_EXCEPTION".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_MEASURE_EXCEPTION".ToLower()))
            {
                ERR_MEASURE_EXCEPTION = (string)_infoTable["ERR_MEASURE_EXCEPTION".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_DRAWIMAGE_EXCEPTION".ToLower()))
            {
                ERR_DRAWIMAGE_EXCEPTION = (string)_infoTable["ERR_DRAWIMAGE_EXCEPTION".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_LOCATE_EXCEPTION".ToLower()))
            {
                ERR_LOCATE_EXCEPTION = (string)_infoTable["ERR_LOCATE_EXCEPTION".ToLower()];
            }
            // A single key, "err_zero_exception", feeds both divide-by-zero locals.
            // ERR_DIVIDE_ZERO_EXCEPTION has no lookup of its own.
            if (_infoTable != null && _infoTable.Contains("ERR_ZERO_EXCEPTION".ToLower()))
            {
                ERR_ZERO_EXCEPTION = (string)_infoTable["ERR_ZERO_EXCEPTION".ToLower()];
                // Repeats the indexer read of the same key, so both locals end up holding the same
                // string.
                ERR_DIVIDE_ZERO_EXCEPTION = (string)_infoTable["ERR_ZERO_EXCEPTION".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_DATA_HIATUS_EXCEPTION".ToLower()))
            {
                ERR_DATA_HIATUS_EXCEPTION = (string)_infoTable["ERR_DATA_HIATUS_EXCEPTION".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_DISK_FREESPACE".ToLower()))
            {
                ERR_DISK_FREESPACE = (string)_infoTable["ERR_DISK_FREESPACE".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_CaptureFailed".ToLower()))
            {
                str_CaptureFailed = (string)_infoTable["str_CaptureFailed".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_CREATEBMP".ToLower()))
            {
                ERR_CREATEBMP = (string)_infoTable["ERR_CREATEBMP".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_INITEPARA".ToLower()))
            {
                ERR_INITEPARA = (string)_infoTable["ERR_INITEPARA".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("ERR_AREAEXCEPTION".ToLower()))
            {
                ERR_AREAEXCEPTION = (string)_infoTable["ERR_AREAEXCEPTION".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_ZONE".ToLower()))
            {
                ERR_ZONE = (string)_infoTable["ERR_ZONE".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("ERR_FIRSTCREATECOEF".ToLower()))
            {
                ERR_FIRSTCREATECOEF = (string)_infoTable["ERR_FIRSTCREATECOEF".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("ERR_NOCAPTURE".ToLower()))
            {
                ERR_NOCAPTURE = (string)_infoTable["ERR_NOCAPTURE".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_AREADATALACK".ToLower()))
            {
                ERR_AREADATALACK = (string)_infoTable["ERR_AREADATALACK".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("ERR_CAPTURENOOVER".ToLower()))
            {
                ERR_CAPTURENOOVER = (string)_infoTable["ERR_CAPTURENOOVER".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("ERR_UNZIPIMAGE".ToLower()))
            {
                ERR_UNZIPIMAGE = (string)_infoTable["ERR_UNZIPIMAGE".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("ERR_EDGE".ToLower()))
            {
                ERR_EDGE = (string)_infoTable["ERR_EDGE".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("DB_INVALID_PASSWORD".ToLower()))
            {
                DB_INVALID_PASSWORD = (string)_infoTable["DB_INVALID_PASSWORD".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("DB_NOFOUND_SPECIFIEDDATA".ToLower()))
            {
                DB_NOFOUND_SPECIFIEDDATA = (string)_infoTable["DB_NOFOUND_SPECIFIEDDATA".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("DB_DATALACK".ToLower()))
            {
                DB_DATALACK = (string)_infoTable["DB_DATALACK".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("DB_OVERFLOW".ToLower()))
            {
                DB_OVERFLOW = (string)_infoTable["DB_OVERFLOW".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("DB_INVALID_PARAS".ToLower()))
            {
                DB_INVALID_PARAS = (string)_infoTable["DB_INVALID_PARAS".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("DB_NOCONNECTION".ToLower()))
            {
                DB_NOCONNECTION = (string)_infoTable["DB_NOCONNECTION".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("DB_OCCUPY".ToLower()))
            {
                DB_OCCUPY = (string)_infoTable["DB_OCCUPY".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("DB_OTHERS".ToLower()))
            {
                DB_OTHERS = (string)_infoTable["DB_OTHERS".ToLower()];

            }
            if (_infoTable != null && _infoTable.Contains("str_NMSEErr".ToLower()))
            {
                str_NMSEErr = (string)_infoTable["str_NMSEErr".ToLower()];
            }
            // The key keeps the variable's spelling, lowercased to "stroutofmemeory", so a table
            // entry has to use that exact form.
            if (_infoTable != null && _infoTable.Contains("strOutofMemeory".ToLower()))
            {
                strOutofMemeory = (string)_infoTable["strOutofMemeory".ToLower()];
            }
            if (_infoTable != null && _infoTable.Contains("str_SaveSolidify".ToLower()))
            {
                str_SaveSolidify = (string)_infoTable["str_SaveSolidify".ToLower()];
            }
            // temp collects the reason and strError the heading. Both start empty, so an unmatched
            // step or a cancel code leaves its part blank rather than null.
            string temp = "";
            string strError = "";
            // Picks the heading from the step. Steps with no case, CATCHDATA among them, keep an
            // empty heading, and the message then starts directly with the separator.
            switch (stepType)
            {
                // The three capture steps take the blue, green and red analysis texts, in that
                // order: CAPTURE, CAPTUREAVG, CAPTUREGREY.
                case Nova.Correct.Application.StepsType.CAPTURE:
                    strError = str_AnalyseBlueErr;
                    break;
                case Nova.Correct.Application.StepsType.CAPTUREAVG:
                    strError = str_AnalyseGreenErr;
                    break;
                case Nova.Correct.Application.StepsType.CAPTUREGREY:
                    strError = str_AnalyseRedErr;
                    break;
                case Nova.Correct.Application.StepsType.CREATECOEF:
                    strError = str_CreateCoefErr;
                    break;
                case Nova.Correct.Application.StepsType.PREHEAT:
                    strError = str_PreHeatErr;
                    break;
                case Nova.Correct.Application.StepsType.SAVEDATABASE:
                    strError = str_SaveToDataBaseErr;
                    break;
                // The two save steps are told apart by target: SAVECOEFTOCONTROLLER uses the
                // receiving-card text and SAVECOEFTOMODULE the module-board text.
                case Nova.Correct.Application.StepsType.SAVECOEFTOCONTROLLER:
                    strError = str_SaveToFlashErr;
                    break;
                case Nova.Correct.Application.StepsType.SAVECOEFTOMODULE:
                    strError = str_SaveToModuleFlashErr;
                    break;
                case Nova.Correct.Application.StepsType.SENDCONFIGTOCONTROLLER:
                    strError = str_SendParaFileErr;
                    break;
                case Nova.Correct.Application.StepsType.UPLOADCOEFTOCABINET:
                    strError = str_UpLoadCoefsErr;
                    break;
                // CONFIRMCOEF shows the receiving-card parameter save text.
                case Nova.Correct.Application.StepsType.CONFIRMCOEF:
                    strError = str_SaveSolidify;
                    break;
                // READFACTORY shows the factory-area text, which never comes from the table.
                case Nova.Correct.Application.StepsType.READFACTORY:
                    strError = str_SaveToFactory;
                    break;



            }
            // A fresh camera tab instance is made on every call, even when no branch uses it. Its
            // only use is to run Tab_Camera_VisibleChanged after a disconnect.
            Tab_Camera tabCamera = new Tab_Camera();
            // Picks the reason from the code. Each label is a CmdError member cast to uint, so
            // errType has to carry the same numeric value.
            switch (errType)
            {
                // Every camera case but CAMERA_ERROR_CAPTRUEING follows the same pattern: set the
                // reason, then, for a non-digital camera, disconnect and refresh.
                case (uint)CmdError.CAMERA_ERROR_SETPARA:
                    temp = str_SetCameraParaErr;
                    if (!Form_Main.IsUseDigitalCamera)   //4.3.5基线之前没有区分，导致都断开
                    {
                        // The disconnect comes first, so the RefreshState and VisibleChanged calls
                        // that follow run after the camera has been disconnected.
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        // Null sender and null args are passed. The handler runs on the new tab
                        // instance, not on any tab already on screen.
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_TV:
                    temp = str_SetCameraTvErr;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_AV:
                    temp = str_SetCameraAvErr;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_ISO:
                    temp = str_SetCameraIsoErr;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_CONNECT:
                    temp = str_CameraNoConncet;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_CAPTURE:
                    temp = str_CameraCaptrueFail;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_TIMEOUT:
                    temp = str_CameraCaptrueTimeOut;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_SETMODE:
                    temp = str_CameraSetMErr;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_CR2PHOTO:
                    temp = str_CameraNoCR2Photo;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_PGMPHOTO:
                    temp = str_CameraNoPgmPhoto;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                // This code only sets the "capture failed, try again" text and leaves the camera
                // connected.
                case (uint)CmdError.CAMERA_ERROR_CAPTRUEING:
                    temp = str_CaptureFailed;
                    break;
                // CAPTRUEINGOFF shows the "capturing in progress" text and, unlike CAPTRUEING,
                // disconnects a non-digital camera.
                case (uint)CmdError.CAMERA_ERROR_CAPTRUEINGOFF:
                    temp = str_CameraCaptruing;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                // For a CATCHDATA step, the final box shows this text alone rather than heading
                // plus reason.
                case (uint)CmdError.CAMERA_ERROR_CAMERAOFF:
                    temp = str_CameraOFF;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.CAMERA_ERROR_SETQUALITY:
                    temp = str_CameraSetRawErr;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                // The battery text is shown only for a digital camera.
                case (uint)CmdError.CAMERA_BATTERY_LACK:
                    temp = str_CameraElectricity;
                   if(!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        // For a non-digital camera the reason is overwritten after the disconnect
                        // with the connection-failure text, so the battery text never reaches the
                        // user on that path.
                        temp = str_QSICameraConnFail;
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;
                case (uint)CmdError.ERR_NOIMAGE:
                    temp = str_NoImage;
                    break;

                case (uint)CmdError.ERR_IMAGE_NOT_MATCH_LENGTH:
                    temp = str_ImageLength;
                    break;

                case (uint)CmdError.ERR_IMAGE_COLOR_NOT_MATCH:
                    temp = str_ImageColor;
                    break;

                case (uint)CmdError.ERR_POINT_LOCATE_ERR:
                    temp = str_PointLocate;
                    break;

                case (uint)CmdError.ERR_RECT_LOCATE_ERR:
                    temp = str_RectLocate;
                    break;

                case (uint)CmdError.ERR_CURVE:
                    temp = str_Curve;
                    break;

                case (uint)CmdError.ERR_POINT_LOCATE_ERR_SUBPIXELCENTER:
                    temp = str_SubPixelCenterLocation;
                    break;

                // The hint for this code contains the literal entity text described above, and the
                // box receives it unchanged.
                case (uint)CmdError.ERR_POINT_LOCATE_NULL:
                    temp = str_RectLocateNull;
                    break;

                case (uint)CmdError.LCT_RET_SCREEN_ERR:
                    temp = str_ScreenInfoErr;
                    break;

                case (uint)CmdError.LCT_RET_FILE_ERR:
                    temp = str_LctReciveFileErr;
                    break;

                case (uint)CmdError.LCT_RET_DATA_ERR:
                    temp = str_LctRecvDataErr;
                    break;

                case (uint)CmdError.LCT_RET_ERR_FILEOPEN:
                    temp = str_FileErr;
                    break;

                // FILEOPEN1 points the user to a missing or unselected configuration file, while
                // FILEOPEN gives the generic file error.
                case (uint)CmdError.LCT_RET_ERR_FILEOPEN1:
                    temp = str_LctConfigFileNotExist;
                    break;

                case (uint)CmdError.LCT_RET_NET_ERR:
                    temp = str_NetErr;
                    break;

                case (uint)CmdError.LCT_RET_HW_ERR:
                    temp = str_HardwareExcp;
                    break;

                case (uint)CmdError.LCT_RET_TIMEOUT_ERR:
                    temp = str_TimeOut;
                    break;

                case (uint)CmdError.LCT_RET_PARAM_ERR:
                    temp = str_ParaErr;
                    break;

                // The two OVERSTAYTIMELIMIT codes map to the coefficient-write timeout and the LCT
                // screen-display timeout, respectively.
                case (uint)CmdError.SAVEPARA_OVERSTAYTIMELIMIT:
                    temp = str_WriteCoefTimeOut;
                    break;

                case (uint)CmdError.MODULEPARA_OVERSTAYTIMELIMIT:
                    temp = str_ViewScreenTimeOut;
                    break;

                // ERR_NOCONNECTED reports the LCT disconnection, not the camera one.
                case (uint)CmdError.ERR_NOCONNECTED:
                    temp = str_LctDisConnect;
                    break;

                case (uint)CmdError.ERR_EXCEPTION:
                    temp = str_Exception;
                    break;

                case (uint)CmdError.ERR_IMAGE_EXCEPTION:
                    temp = ERR_IMAGE_EXCEPTION;
                    break;

                case (uint)CmdError.ERR_MEASURE_EXCEPTION:
                    temp = ERR_MEASURE_EXCEPTION;
                    break;

                case (uint)CmdError.ERR_DRAWIMAGE_EXCEPTION:
                    temp = ERR_DRAWIMAGE_EXCEPTION;
                    break;

                case (uint)CmdError.ERR_LOCATE_EXCEPTION:
                    temp = ERR_LOCATE_EXCEPTION;
                    break;

                // The two zero-division codes show the same text by default and after an override.
                case (uint)CmdError.ERR_ZERO_EXCEPTION:
                    temp = ERR_ZERO_EXCEPTION;
                    break;

                case (uint)CmdError.ERR_DIVIDE_ZERO_EXCEPTION:
                    temp = ERR_DIVIDE_ZERO_EXCEPTION;
                    break;

                case (uint)CmdError.ERR_DATA_HIATUS_EXCEPTION:
                    temp = ERR_DATA_HIATUS_EXCEPTION;
                    break;

                case (uint)CmdError.ERR_DISK_FREESPACE:
                    temp = ERR_DISK_FREESPACE;
                    break;

                // Image capture failure shows the saturation text and, like the camera codes,
                // disconnects a non-digital camera.
                case (uint)CmdError.ERR_CAPTUREFAIL:
                    temp = str_SaturationErr;
                    if (!Form_Main.IsUseDigitalCamera)
                    {
                        Form_Main.CameraController.DisconnectCamera();
                        Form_Main.RefreshState();
                        tabCamera.Tab_Camera_VisibleChanged(null, null);
                    }
                    break;

                case (uint)CmdError.ERR_CREATEBMP:
                    temp = ERR_CREATEBMP;
                    break;

                case (uint)CmdError.ERR_INITEPARA:
                    temp = ERR_INITEPARA;
                    break;

                case (uint)CmdError.ERR_AREAEXCEPTION:
                    temp = ERR_AREAEXCEPTION;
                    break;

                case (uint)CmdError.ERR_ZONE:
                    temp = ERR_ZONE;
                    break;

                case (uint)CmdError.ERR_FIRSTCREATECOEF:
                    temp = ERR_FIRSTCREATECOEF;
                    break;

                case (uint)CmdError.ERR_NOCAPTURE:
                    temp = ERR_NOCAPTURE;
                    break;

                case (uint)CmdError.ERR_AREADATALACK:
                    temp = ERR_AREADATALACK;
                    break;

                case (uint)CmdError.ERR_CAPTURENOOVER:
                    temp = ERR_CAPTURENOOVER;
                    break;
                case (uint)CmdError.ERR_UNZIPIMAGE:
                    temp = ERR_UNZIPIMAGE;
                    break;
                case (uint)CmdError.ERR_EDGE:
                    temp = ERR_EDGE;
                    break;
                // DBM_* codes map one to one onto the DB_* texts declared above.
                case (uint)CmdError.DBM_INVALID_PASSWORD:
                    temp = DB_INVALID_PASSWORD;
                    break;

                case (uint)CmdError.DBM_NOFOUND_SPECIFIEDDATA:
                    temp = DB_NOFOUND_SPECIFIEDDATA;
                    break;

                case (uint)CmdError.DBM_DATALACK:
                    temp = DB_DATALACK;
                    break;

                case (uint)CmdError.DBM_OVERFLOW:
                    temp = DB_OVERFLOW;
                    break;

                case (uint)CmdError.DBM_INVALID_PARAS:
                    temp = DB_INVALID_PARAS;
                    break;

                case (uint)CmdError.DBM_NOCONNECTION:
                    temp = DB_NOCONNECTION;
                    break;

                case (uint)CmdError.DBM_OCCUPY:
                    temp = DB_OCCUPY;
                    break;

                case (uint)CmdError.DBM_OTHERS:
                    temp = DB_OTHERS;
                    break;
                   case (uint)CmdError.ERR_NMSE:
                    temp = str_NMSEErr;
                    break;
                   // This code shows the low-memory hint about reading correction images.
                   case (uint)CmdError.ERR_OHTER_ERROR:
                    temp = strOutofMemeory;
                    break;
                   // Cancel gives an empty reason, so the box shows the heading followed by the
                   // bare separator. For example, a cancelled PREHEAT shows "预热失败，失败原因：".
                   case (uint)CmdError.LCT_RET_CANCEL:
                    temp = "";
                    break;
                   // This literal has no table key, so it is never replaced from _infoTable.
                   case (uint)CmdError.ERR_MODULEFLASH_TIMEOUT:
                    temp = "等待灯板flash写入超时";
                    break;
                   // Shares the module-board save text with the SAVECOEFTOMODULE step heading.
                   // That step with this code shows the same phrase twice around the separator.
                   case (uint)CmdError.ERR_SAVECOEFTOMODULE:
                    temp = str_SaveToModuleFlashErr;
                    break;
                   // Five saturation codes fall through to one shared reason.
                   case (uint)CmdError.ERR_SaturationException:
                   case (uint)CmdError.ERR_SaturationNoImage:
                   case (uint)CmdError.ERR_SaturationLocate:
                   case (uint)CmdError.ERR_SaturationData:
                   case (uint)CmdError.ERR_SaturationCompute:
                    temp = str_SaturationErr;
                    break;
                // An unmatched code is shown as its decimal number. For example, a CREATECOEF step
                // with an unknown code 7 shows "生成校正系数失败，失败原因：7".
                default:
                    temp = errType.ToString();
                    break;
            }


            // Special case: a camera that goes off while catching data shows only the camera-off
            // text, without the empty CATCHDATA heading and the separator.
            if (stepType == Nova.Correct.Application.StepsType.CATCHDATA &&
                errType == (uint)(CmdError.CAMERA_ERROR_CAMERAOFF))
            {
                // Parent.Parent is cast directly to Form. A null parent throws
                // NullReferenceException and a non-Form grandparent throws InvalidCastException,
                // and in both cases no box appears. The title comes from the class member
                // str_TitleInfo.
                CustomMessageBox.ShowTopMostCustomMessageBox(
                       (Form)FatherControl.Parent.Parent, str_CameraOFF, str_TitleInfo, MessageBoxButtons.OK);
            }
            else
            {
                // Shows heading, separator and reason joined. With no table entries, a CREATECOEF
                // step with LCT_RET_TIMEOUT_ERR gives "生成校正系数失败" + "，失败原因：" + "LCT超时". Only an OK
                // button is offered, so the call returns after the user closes the box.
                CustomMessageBox.ShowTopMostCustomMessageBox(
                         (Form)FatherControl.Parent.Parent, strError + str_ErrReason + temp, str_TitleInfo, MessageBoxButtons.OK);
            }
   
        }

       
    }
}
