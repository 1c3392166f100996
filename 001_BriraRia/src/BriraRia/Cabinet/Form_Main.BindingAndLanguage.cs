/*
 * Copies an edited cabinet parameter object into the window's bound copy, switches the interface
 * language, closes device connections, and runs the cabinet recheck window. CopyToBindingObject
 * writes every setting onto the single item in BindingParas and also pushes some values into
 * VisualAngleInfo, CurrentZone, PublicData and the high-setting tab. A language menu click takes
 * the code from the button text, saves it in SysData and calls UpdateLang to reload the texts.
 * CheckCabinetState runs the checks, then GetRecorrectInfo fills the static NeedRecorrect and
 * RecorrectCabTimeDic, and ShowRecorrect hands both to the recheck form. Static helpers choose a
 * help index, a database password and a database accessor from an enum or a file extension.
 */
using IPAddressControlLib;
using Nova.Cabinet.ProjectManage;
using Nova.Control;
using Nova.Control.Panel;
using Nova.Control.ToolBar;
using Nova.Correct.Application;
using Nova.Correct.Base;
using Nova.Correct.Cabinet;
using Nova.Correct.CameraInterface;
using Nova.Correct.ColorimeterManage;
using Nova.Correct.Log;
using Nova.Correct.SingleColorHandle;
using Nova.Database;
using Nova.Diagnostics;
using Nova.Resource.Language;
using Nova.Runtime.Serialization;
using Nova.Service;
using Nova.Service.HASP;
using BriraRia.Correct.LCTScannerCommunicate;
using BriraRia.Correct.SaturationManager;
using ProgressControls;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
namespace BriraRia.Cabinet
{
  /// <summary>
  /// 主程序窗口
  /// </summary>
  public partial class Form_Main :Form
  {
    #region CabinetManager

    #region 箱体类 辅助方法

    /// <summary>
    /// Copies NewObject onto the bound item field by field, so the object held by BindingParas
    /// stays the same and only its values change. Any exception stops the copy where it happens:
    /// fields already assigned keep their new values, later fields keep their old ones, and the
    /// error is only logged. The catch covers every step, so callers get no failure signal.
    /// </summary>
    private void CopyToBindingObject(CabinetParasData NewObject)
    {

      try
        {
            // BindingParas must already hold a CabinetParasData at index 0; this item is the
            // target of every assignment below.
            CabinetParasData paraCopy = (CabinetParasData)BindingParas.List[0];

            paraCopy.CorrectType       = NewObject.CorrectType;
            paraCopy.Cr2FileSavePath   = NewObject.Cr2FileSavePath;
            paraCopy.IsSaveAllCr2File  = NewObject.IsSaveAllCr2File;
            paraCopy.IsSaveToProjectPath = NewObject.IsSaveToProjectPath;
            paraCopy.LCTVer = NewObject.LCTVer;
            paraCopy.ControlIP = NewObject.ControlIP;
            paraCopy.ControlPort       = NewObject.ControlPort;
            paraCopy.CurrentZone       = NewObject.CurrentZone;
            paraCopy.PixelCol          = NewObject.PixelCol;
            paraCopy.PixelRow          = NewObject.PixelRow;
            // These reads come after PixelRow and PixelCol are copied, because List[0] is the same
            // object as paraCopy; moving them above the copy would give VisualAngleInfo the old
            // pixel size.
            VisualAngleInfo.PixelRow   = ((CabinetParasData)BindingParas.List[0]).PixelRow;
            VisualAngleInfo.PixelCol   = ((CabinetParasData)BindingParas.List[0]).PixelCol;
         
            CurrentZone = ((CabinetParasData)BindingParas.List[0]).CurrentZone;
            // A zone with no pixel counts falls back to its screen counts. For example,
            // PixelColCount 0 with ScreenColCount 32 becomes 32. A positive count is left as it
            // is.
            if (CurrentZone.PixelColCount <= 0)
            {
                CurrentZone.PixelColCount = CurrentZone.ScreenColCount;
            }
            if (CurrentZone.PixelRowCount <= 0)
            {
                CurrentZone.PixelRowCount = CurrentZone.ScreenRowCount;
            }
            paraCopy.MrvConfigFile     = NewObject.MrvConfigFile;
            paraCopy.MrvBaseConfigFile = NewObject.MrvBaseConfigFile;
            paraCopy.ModuleAreaInfo = NewObject.ModuleAreaInfo;
            paraCopy.LedMoubleHeight = NewObject.LedMoubleHeight;
            paraCopy.LedMoudleWidth = NewObject.LedMoudleWidth;
            paraCopy.IsMoudleSizeSame = NewObject.IsMoudleSizeSame;

            #region 相机饱和度设置

            // The saturation entries are updated in place, so both objects must already have Red,
            // Green and Blue entries. A missing key throws, and the copy stops at that point.
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].Lum             = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].Lum;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].Color           = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].Color;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].ExposureTime    = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].ExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].XExposureTime   = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].XExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].ZExposureTime   = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].ZExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].Iso             = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].Iso;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].Aperture        = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].Aperture;

            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].Saturation      = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].Saturation;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].Analyse         = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].Analyse;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].Result          = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].Result;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].ImageArea       = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].ImageArea;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Red].ImageAreaResult = NewObject.CameraSaturationBaseInfos[LEDColorType.Red].ImageAreaResult;

            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].Lum             = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].Lum;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].Color           = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].Color;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].ExposureTime    = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].ExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].XExposureTime   = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].XExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].ZExposureTime   = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].ZExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].Iso             = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].Iso;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].Aperture        = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].Aperture;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].Saturation      = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].Saturation;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].Analyse         = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].Analyse;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].Result          = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].Result;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].ImageArea       = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].ImageArea;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Green].ImageAreaResult = NewObject.CameraSaturationBaseInfos[LEDColorType.Green].ImageAreaResult;

            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].Lum              = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].Lum;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].Color            = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].Color;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].ExposureTime     = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].ExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].XExposureTime    = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].XExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].ZExposureTime    = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].ZExposureTime;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].Iso              = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].Iso;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].Aperture         = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].Aperture;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].Saturation       = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].Saturation;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].Analyse          = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].Analyse;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].Result           = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].Result;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].ImageArea        = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].ImageArea;
            paraCopy.CameraSaturationBaseInfos[LEDColorType.Blue].ImageAreaResult  = NewObject.CameraSaturationBaseInfos[LEDColorType.Blue].ImageAreaResult;

            #endregion 相机饱和度设置

            // The analysis entries are replaced with clones only when the source has any. An empty
            // source leaves the target's old entries in place. A non-empty source must contain all
            // three colours, or the indexer throws after Clear has already emptied the target.
            if (NewObject.AnalyzeSaturationBaseInfos.Count > 0)
            {
                paraCopy.AnalyzeSaturationBaseInfos.Clear();

                paraCopy.AnalyzeSaturationBaseInfos.Add(LEDColorType.Red, NewObject.AnalyzeSaturationBaseInfos[LEDColorType.Red].Clone());
                paraCopy.AnalyzeSaturationBaseInfos.Add(LEDColorType.Green, NewObject.AnalyzeSaturationBaseInfos[LEDColorType.Green].Clone());
                paraCopy.AnalyzeSaturationBaseInfos.Add(LEDColorType.Blue, NewObject.AnalyzeSaturationBaseInfos[LEDColorType.Blue].Clone());
            }
            paraCopy.IsAnalyzeSaturation = NewObject.IsAnalyzeSaturation;
            paraCopy.AnalyzeSaturationUintCol = NewObject.AnalyzeSaturationUintCol;
            paraCopy.AnalyzeSaturationUintRow = NewObject.AnalyzeSaturationUintRow;

          paraCopy.CabinetCol       = NewObject.CabinetCol;
          paraCopy.CabinetRow = NewObject.CabinetRow;
          paraCopy.CanbinetSplit     = NewObject.CanbinetSplit;

          #region LED色度坐标
          // Only luminance and the two chromaticity values are copied for each primary; the
          // existing LedCIE entries are kept and overwritten.
          paraCopy.LedCIE[LEDColorType.Red].LedLum = NewObject.LedCIE[LEDColorType.Red].LedLum;
          paraCopy.LedCIE[LEDColorType.Red].LedCx  = NewObject.LedCIE[LEDColorType.Red].LedCx;
          paraCopy.LedCIE[LEDColorType.Red].LedCy  = NewObject.LedCIE[LEDColorType.Red].LedCy;

          paraCopy.LedCIE[LEDColorType.Green].LedLum = NewObject.LedCIE[LEDColorType.Green].LedLum;
          paraCopy.LedCIE[LEDColorType.Green].LedCx  = NewObject.LedCIE[LEDColorType.Green].LedCx;
          paraCopy.LedCIE[LEDColorType.Green].LedCy  = NewObject.LedCIE[LEDColorType.Green].LedCy;

          paraCopy.LedCIE[LEDColorType.Blue].LedLum = NewObject.LedCIE[LEDColorType.Blue].LedLum;
          paraCopy.LedCIE[LEDColorType.Blue].LedCx  = NewObject.LedCIE[LEDColorType.Blue].LedCx;
          paraCopy.LedCIE[LEDColorType.Blue].LedCy  = NewObject.LedCIE[LEDColorType.Blue].LedCy;

          paraCopy.LedMeasLum[LEDColorType.Red]     = NewObject.LedMeasLum[LEDColorType.Red];
          paraCopy.LedMeasLum[LEDColorType.Green]   = NewObject.LedMeasLum[LEDColorType.Green];
          paraCopy.LedMeasLum[LEDColorType.Blue]   = NewObject.LedMeasLum[LEDColorType.Blue];
          #endregion

          
            paraCopy.GunCirclePosition    = NewObject.GunCirclePosition;
          paraCopy.IsSetGunCirclePosition = NewObject.IsSetGunCirclePosition;
            paraCopy.CorrectTargetMode    = NewObject.CorrectTargetMode;
          paraCopy.IsCarryColorimeter = NewObject.IsCarryColorimeter;
          paraCopy.IsSettingTarget = NewObject.IsSettingTarget;

            paraCopy.CorrectCabinetMode   = NewObject.CorrectCabinetMode;
            paraCopy.IsKeepColorTemperature = NewObject.IsKeepColorTemperature;

            paraCopy.TargetLumRatio[LEDColorType.Red]   = NewObject.TargetLumRatio[LEDColorType.Red];
            paraCopy.TargetLumRatio[LEDColorType.Green] = NewObject.TargetLumRatio[LEDColorType.Green];
            paraCopy.TargetLumRatio[LEDColorType.Blue]  = NewObject.TargetLumRatio[LEDColorType.Blue];
            paraCopy.TargetLumRatio[LEDColorType.White] = NewObject.TargetLumRatio[LEDColorType.White];

            paraCopy.TargetColorRatio[LEDColorType.Red]   = NewObject.TargetColorRatio[LEDColorType.Red];
            paraCopy.TargetColorRatio[LEDColorType.Green] = NewObject.TargetColorRatio[LEDColorType.Green];
            paraCopy.TargetColorRatio[LEDColorType.Blue]  = NewObject.TargetColorRatio[LEDColorType.Blue];
            paraCopy.TargetColorRatio[LEDColorType.White] = NewObject.TargetColorRatio[LEDColorType.White];

            paraCopy.LedInterval = NewObject.LedInterval;
            paraCopy.CabinetCorrectDistance = NewObject.CabinetCorrectDistance;
            paraCopy.LedDownAngle = NewObject.LedDownAngle;
            paraCopy.CabinetArc = NewObject.CabinetArc;
            paraCopy.CabinetRaian = NewObject.CabinetRaian;
            paraCopy.LedCountInPix = NewObject.LedCountInPix;
            paraCopy.LedVirtualMode = NewObject.LedVirtualMode;
            paraCopy.LedVirtualModeList = NewObject.LedVirtualModeList;
          paraCopy.IsUseNormalScreen = NewObject.IsUseNormalScreen;
          paraCopy.CabinetErrorTitle = NewObject.CabinetErrorTitle;
          // The error title is also pushed to the high-setting tab, so that tab shows the new
          // title without reading the bound item.
          _tabHighSetting.CabinetErrorTitle = NewObject.CabinetErrorTitle;
          paraCopy.EnvironmentBackValueList = NewObject.EnvironmentBackValueList;
          paraCopy.EnvironmentBackValue = NewObject.EnvironmentBackValue;
            paraCopy.ModWidthRatio = NewObject.ModWidthRatio;
            paraCopy.ModHeightRatio = NewObject.ModHeightRatio;
            paraCopy.LocateDirectionList = NewObject.LocateDirectionList;
            paraCopy.LocateDirection = NewObject.LocateDirection;

            paraCopy.DeadLedRatio = NewObject.DeadLedRatio;
            paraCopy.RGBSpectrumMode = NewObject.RGBSpectrumMode;
            paraCopy.ConfigFile = NewObject.ConfigFile;

            paraCopy.SaveModuleFlashMode = NewObject.SaveModuleFlashMode;
            paraCopy.EdgeRatioInfo = NewObject.EdgeRatioInfo;
            paraCopy.EdgeRatioMode = NewObject.EdgeRatioMode;

            paraCopy.UseGaugeOnebyOne = NewObject.UseGaugeOnebyOne;
            paraCopy.AutoCabinetNameFixation = NewObject.AutoCabinetNameFixation;
            paraCopy.AutoCabinetNameNumeric = NewObject.AutoCabinetNameNumeric;
            paraCopy.AutoCabinetNameStartNumberic = NewObject.AutoCabinetNameStartNumberic;
            paraCopy.AutoCabinetNameInternal = NewObject.AutoCabinetNameInternal;
            paraCopy.IsAutoCabinetName = NewObject.IsAutoCabinetName;
            paraCopy.SoundPlayType = NewObject.SoundPlayType;
            paraCopy.IsChromaMode = NewObject.IsChromaMode;
            paraCopy.LedCIEAim[LEDColorType.Red].LedLum = NewObject.LedCIEAim[LEDColorType.Red].LedLum;
            paraCopy.LedCIEAim[LEDColorType.Red].LedCx = NewObject.LedCIEAim[LEDColorType.Red].LedCx;
            paraCopy.LedCIEAim[LEDColorType.Red].LedCy = NewObject.LedCIEAim[LEDColorType.Red].LedCy;
            paraCopy.LedCIEAim[LEDColorType.Green].LedLum = NewObject.LedCIEAim[LEDColorType.Green].LedLum;
            paraCopy.LedCIEAim[LEDColorType.Green].LedCx = NewObject.LedCIEAim[LEDColorType.Green].LedCx;
            paraCopy.LedCIEAim[LEDColorType.Green].LedCy = NewObject.LedCIEAim[LEDColorType.Green].LedCy;
            paraCopy.LedCIEAim[LEDColorType.Blue].LedLum = NewObject.LedCIEAim[LEDColorType.Blue].LedLum;
            paraCopy.LedCIEAim[LEDColorType.Blue].LedCx = NewObject.LedCIEAim[LEDColorType.Blue].LedCx;
            paraCopy.LedCIEAim[LEDColorType.Blue].LedCy = NewObject.LedCIEAim[LEDColorType.Blue].LedCy;
            paraCopy.LedCIEAim[LEDColorType.White].LedLum = NewObject.LedCIEAim[LEDColorType.White].LedLum;
            paraCopy.LedCIEAim[LEDColorType.White].LedCx = NewObject.LedCIEAim[LEDColorType.White].LedCx;
            paraCopy.LedCIEAim[LEDColorType.White].LedCy = NewObject.LedCIEAim[LEDColorType.White].LedCy;

            // The base aims are built from NewObject's aim values, not from paraCopy's, using
            // CopyMonoChrama for each of the four colours including White.
            paraCopy.LedBaseCIEAim[LEDColorType.Red] = NewObject.LedCIEAim[LEDColorType.Red].CopyMonoChrama();
            paraCopy.LedBaseCIEAim[LEDColorType.Green] = NewObject.LedCIEAim[LEDColorType.Green].CopyMonoChrama();
            paraCopy.LedBaseCIEAim[LEDColorType.Blue] = NewObject.LedCIEAim[LEDColorType.Blue].CopyMonoChrama();
            paraCopy.LedBaseCIEAim[LEDColorType.White] = NewObject.LedCIEAim[LEDColorType.White].CopyMonoChrama();

            paraCopy.BlueBaseIsXyChange = NewObject.BlueBaseIsXyChange;
            paraCopy.BlueBaseXyCxRatio = NewObject.BlueBaseXyCxRatio;
            paraCopy.BlueBaseXyCyRatio = NewObject.BlueBaseXyCyRatio;
            paraCopy.CorrectBaseCabinetMode = NewObject.CorrectBaseCabinetMode;
            paraCopy.CorrectBaseTargetMode = NewObject.CorrectBaseTargetMode;
            paraCopy.ChromaSacrificeTypeDic=NewObject.ChromaSacrificeTypeDic;
            paraCopy.ColorTemperature = NewObject.ColorTemperature;
            paraCopy.LCTImportInfo = NewObject.LCTImportInfo;
            paraCopy.BlueIsXyChange = NewObject.BlueIsXyChange;
            paraCopy.BlueXyCxRatio = NewObject.BlueXyCxRatio;
            paraCopy.BlueXyCyRatio = NewObject.BlueXyCyRatio;
            paraCopy.IsUseBlueAndWhiteCorrect = NewObject.IsUseBlueAndWhiteCorrect;
            // The blue-and-white flag is also stored in the shared PublicData, where code that
            // does not read the bound item can see it.
            PublicData.IsUseBlueAndWhiteCorrect = NewObject.IsUseBlueAndWhiteCorrect;

            paraCopy.IsRelativeChroma = NewObject.IsRelativeChroma;
            paraCopy.CabinetLastID = NewObject.CabinetLastID;
            paraCopy.DelayTime = NewObject.DelayTime;
            paraCopy.IsGap = NewObject.IsGap;
            paraCopy.AutoCorrectCmdList = NewObject.AutoCorrectCmdList;
            paraCopy.PreWarmTime = NewObject.PreWarmTime;
            paraCopy.PreWarmIntensity = NewObject.PreWarmIntensity;
            paraCopy.IsSteadyUpload = NewObject.IsSteadyUpload;
            paraCopy.CorrectTemprature = NewObject.CorrectTemprature;
            paraCopy.CorrectTempratureFiff = NewObject.CorrectTempratureFiff;
            paraCopy.OutOfReachTimeCout = NewObject.OutOfReachTimeCout;
            // IsSettingTarget ends as true whatever NewObject held, because this assignment comes
            // after the earlier copy of the same field.
            paraCopy.IsSettingTarget = true;
            paraCopy.IsUseDigitalCamera = NewObject.IsUseDigitalCamera;
            paraCopy.IsUseTemperatureLum = NewObject.IsUseTemperatureLum;
            paraCopy.TemperatureAndLumDic = NewObject.TemperatureAndLumDic;
            paraCopy.FixedBitOne = NewObject.FixedBitOne;
            paraCopy.FixedBitTwo = NewObject.FixedBitTwo;
            paraCopy.Separator = NewObject.Separator;
            paraCopy.ModuleIdDic = NewObject.ModuleIdDic;
            paraCopy.FMeanBluexProp = NewObject.FMeanBluexProp;
            paraCopy.FMeanBlueyProp = NewObject.FMeanBlueyProp;
            paraCopy.BAmendLum = NewObject.BAmendLum;
            paraCopy.BAbsoluteCorrect = NewObject.BAbsoluteCorrect;
            paraCopy.BAmendModuleDifference = NewObject.BAmendModuleDifference;
            paraCopy.AmendModuleCol = NewObject.AmendModuleCol;
            paraCopy.AmendMoudleRow = NewObject.AmendMoudleRow;
            paraCopy.ResultDifferenceMatrix = NewObject.ResultDifferenceMatrix;
            paraCopy.IsUseDifferenceCoef = NewObject.IsUseDifferenceCoef;
            paraCopy.ClearDifferenceConfig = NewObject.ClearDifferenceConfig;


        }
        catch (Exception err)
        {

            // The log line holds the application domain name, the method name and the full
            // exception text.
            ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:CopyToBindingObject---Error!!" + err.ToString());

        }
    }
    /// <summary>
    /// Releases resources held by each tab page, the binding source and the parameter serializer.
    /// If one call throws, the calls after it are skipped and the error is only logged.
    /// </summary>
    private void ManualDisposeSomeObject()
    {
      try
      {

        
      // The tab fields must not be null here; a null tab throws, and the rest of the cleanup is
      // skipped.
      _tabControl.DisposeSomeObject();
      _tabCamera.DisposeSomeObject();
      _tab_Equipment.DisposeSomeObject();
      _tabCorrect.DisposeSomeObject();
      _tabReacordManage.DisposeSomeObject();
      _tabDBSwitcher.DisposeSomeObject();
      _tabLightGun.DisposeSomeObject();
      BindingParas.Dispose();
      _cabImgCtrlDelegate = null;
      _parasSerializer.Dispose();
      }
      catch (Exception err)
      {

        ErrMessageWrite.OutputErrorString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:ManualDisposeSomeObject-----ERROR!" + err.ToString());

      }
    }

    //子菜单 语言选择
    private void newCultureItem_Click(object sender, System.EventArgs e)

    {
      

      // The sender must be a ChildButton; any other control type throws an InvalidCastException on
      // the cast below.
      if (sender == null) return;

      string strText = ((Nova.Control.ToolBar.ChildButton)sender).Text;
      // Keeps the text between the last '(' and the last ')'. For example, "English (en-US)"
      // becomes "en-US)" after the first Remove and "en-US" after the second. Text with no '('
      // keeps its start, because the index is -1 + 1 = 0. Text with no ')' makes Remove throw.
      strText = strText.Remove(0, strText.LastIndexOf('(') + 1);
      strText = strText.Remove(strText.LastIndexOf(')'));
      
      // The chosen code is saved in the settings before UpdateLang runs, so it is kept even if
      // reloading the texts fails.
      SysData.language = strText;
      // The help file name is built from the code, e.g. "en-US" gives Help\en-US-BriraRia-Cabinet
      // User Manual.chm under the startup folder.
      ChmLangPath = Application.StartupPath + "\\Help\\" + strText + "-BriraRia-Cabinet User Manual.chm";
      ConfigDataAccessor.SaveInfo(SysData);
      UpdateLang(strText);
      return;
    }

    /// <summary>
    /// Loads the language file Lang\Form_Main.{language}.resources: the window's texts, each page's
    /// texts from its own section, the previous/next bar's, its message table, and the messages of
    /// the pages that reload their own.
    /// </summary>
    private void UpdateLang(string language)
    {
      LangResFile = SysInfo.LangPath + "Form_Main." + language + ".resources";
      Nova.Windows.Forms.CustomMessageBox.LangFileName = LangResFile;
      // The form and each page in panel_container are updated separately, and each page reads its
      // own section of the same resource file.
      MultiLanguageUtils.UpdateLanguage(LangResFile, this);
      foreach (System.Windows.Forms.Control page in panel_container.Controls)
      {
        MultiLanguageUtils.UpdateLanguage(LangResFile, page);
      }
      // The previous/next bar is named cainetPreOrNext here; its texts are under its class's section.
      System.Collections.Hashtable bar;
      MultiLanguageUtils.ReadLanguageResource(LangResFile, "CainetPreOrNextUserControl", out bar);
      // Each key is checked first, so a file without the bar's entries leaves the button texts as
      // they were.
      if (bar.Contains("btn_pre"))
      {
        cainetPreOrNext.PreBottonText = (string)bar["btn_pre"];
      }
      if (bar.Contains("btn_next"))
      {
        cainetPreOrNext.NextBottonText = (string)bar["btn_next"];
      }
      // _infoTable is replaced with the message table of the new language; messages built from it
      // after this point use that language.
      MultiLanguageUtils.ReadLanguageResource(LangResFile, "Form_Main_String", out _infoTable);
      _tab_Authorization.RelaodLangMsg();
      _tabCamera.RelaodLangMsg();
      _tabCorretParasSet.RelaodLangMsg();
      // RefreshState runs last, so any state text it sets is drawn from the tables just loaded.
      RefreshState();
    }


    /// <summary>
    /// 关闭与设备的连接
    /// </summary>
    private void CloseCameraLCT()
    {
      // The database is closed before the devices, whether or not any device is connected.
      DBOperation.CloseDatabase();

      // The camera reference is cleared only when it was connected; a controller that is not
      // connected stays assigned.
      if ((CameraController != null) && CameraController.IsConnect)
      {
        CameraController.DisconnectCamera();
        CameraController = null;
      }

      // After disconnecting, LCTCorrection is set to null, so a later call here needs a new object
      // assigned first.
      if (LCTCorrection.IsConnect)
      {
        LCTCorrection.LCT3_Disconnect();
        LCTCorrection = null;
      }

      // The automatic correction thread is stopped after the devices are disconnected.
      _tabCorrect.AutoCorrectThreadStop();

      if (LightgunManager.IsLightGunConnected)
      {
        // A connected light gun is not disconnected; it is only switched to external measure mode.
        LightgunManager.SendCmdToCS2000(CS2000cmd.ExtMeasureMode);
      }
      // Forces a garbage collection once the device objects are released.
      GC.Collect();
    }

    private static void SetServiceState()
    {
      // Starts the license service and logs the three failure results; any other status passes
      // with no message.
      HASP LicenseService = new HASP();
      var status = LicenseService.ServiceStart();
      switch (status)
      {
        case ServiceStatusResult.Notfound:
          ErrMessageWrite.OutputErrorString("没有找到服务，Not found service!");
          break;
        case ServiceStatusResult.Failed:
          ErrMessageWrite.OutputErrorString("设置自动模式失败，Set auto fail!");
          break;
        case ServiceStatusResult.TimeOut:
          ErrMessageWrite.OutputErrorString("服务启动超时,Service start timeout!");
          break;
      }
    }

    /// <summary>
    /// 关闭紧缩复算窗口
    /// </summary>
    private void CloseReCorrect()
    {
      // The form is closed and then disposed. The field is cleared in every case, so the next
      // ShowRecorrect builds a new form.
      if (frmRecorrect != null)
      {
        frmRecorrect.Close();
        frmRecorrect.Dispose();
      }
      frmRecorrect = null;
    }

    /// <summary>
    /// 展示复检窗口
    /// </summary>
    private void ShowRecorrect()
    {
      // The recheck window is not shown for rough correction.
      if (CorrectType == CorrectType.Rough)
      {
        return;
      }

      // A form the user has closed is disposed, so a new one is created in place of reusing it.
      if (frmRecorrect == null || frmRecorrect.IsDisposed)
      {
        frmRecorrect = new Form_NeedRecorrectList();
      }

      // The form is placed before it is shown, so it appears beside the main window.
      SetNeedRecorrectLocationAndSize();

      frmRecorrect.NeedRecorrect = NeedRecorrect;
      frmRecorrect.ReCorrectCabinetList = RecorrectCabTimeDic;
      // Show is called only once while the form is visible, with this window as owner. Later calls
      // only refresh the values.
      if (!frmRecorrect.Visible)
      {
        frmRecorrect.Show(this);
      }
      // RefreshValue runs on every call, so the form shows the NeedRecorrect and cabinet list just
      // assigned.
      frmRecorrect.RefreshValue();
      RefreshState();
    }

    /// <summary>
    /// 设置复检窗口的size和location
    /// </summary>
    private void SetNeedRecorrectLocationAndSize()
    {
      if (frmRecorrect == null || frmRecorrect.IsDisposed)
      {
        return;
      }

      int x;
      // _x is the main window's right edge and _y its top. For example, X = 100 and Width = 800
      // give _x = 900.
      _x = Location.X + Width;
      _y = Location.Y;
      x = frmRecorrect.Location.X;

      // The recheck form snaps to the right edge when its left side is 0 to 30 pixels past it.
      // With _x = 900, a form at 915 moves to 900; a form at 950, or one left of 900, stays where
      // it is.
      if (x - _x <= 30 && x - _x >= 0)
      {
        frmRecorrect.Location = new Point(_x, _y);
      }

      // While _Start is set, the form is always placed at the right edge and given the main
      // window's height, whatever its current position.
      if (_Start)
      {
        frmRecorrect.Location = new Point(_x, _y);
        frmRecorrect.Height = Height;
      }
    }

    /// <summary>
    /// 检查色品坐标复检情况
    /// </summary>
    private void CheckCabinetState()
    {
      CheckCabinetState check = new CheckCabinetState();
      // Both the luminance check and the NMSE check are turned off when UseGaugeOnebyOne is set,
      // and both are on otherwise.
      check.IsCheckLum = !((CabinetParasData)BindingParas.List[0]).UseGaugeOnebyOne;
      check.IsCheckNMSE = !((CabinetParasData)BindingParas.List[0]).UseGaugeOnebyOne;
      check.ApplyTargetCabinet = "";
      // The checks run first, then the recheck info is read from the database and shown.
      check.CheckAllState();
      GetRecorrectInfo();
      ShowRecorrect();
    }

    /// <summary>
    /// 获取复检信息
    /// </summary>
    private static void GetRecorrectInfo()
    {
      NeedRecorrect need = new NeedRecorrect();
      // The remaining count is worked out in long and clamped at zero before the cast. For
      // example, 50 cabinets with 20 counted gives 30; 60 counted gives 0. GetCabinetCount is
      // called once here and again on the next line.
      need.CorrectCount = (int)Math.Max(DBOperation.CabinetNum - GetCabinetCount(), 0L);
      need.CorrectedCount = GetCabinetCount();

      List<CabinetReCorrectInfo> cab = new List<CabinetReCorrectInfo>();
      // The cabinets that need a recheck come from the database through an out list; the new list
      // created above is replaced by this call.
      DBOperation.GetReCorrectCabinet(out cab);

      // The results are stored in static members, which ShowRecorrect then passes to the form.
      NeedRecorrect = need;
      RecorrectCabTimeDic = cab;
    }
    
    #endregion


    #endregion

    #region Form方法

    private void Form_Main_Activated(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 数据分析
    /// </summary>
    private void childButton_DataAnalysis_Click(object sender, EventArgs e)
    {
      string processPath = Path.Combine(Application.StartupPath,@"DataAnalysisProcessing\BriraRia-CabSolver.exe");
      string cmdStr = string.Empty;
      // The argument is the project name if there is one, else the database path if the database
      // is open, else an empty string.
      if (!string.IsNullOrEmpty(StrProjectName))
      {
        cmdStr = StrProjectName;
      }
      else if (DBOperation.DBConnectionState == ConnectionState.Open)
      {
        cmdStr = DBOperation.CabinetReport.DataBasePath;
      }
      // Both parts are quoted, and the language gets a leading dash. For example, project Demo and
      // language en-US give "Demo" "-en-US".
      cmdStr = "\"" + cmdStr + "\"";
      cmdStr += " \"-" + SysData.language + "\"";

      // Only one analysis process runs at a time: if any process with this name exists, the click
      // does nothing.
      Process[] p = Process.GetProcessesByName("BriraRia-CabSolver");
      if (p.Length != 0) return;

      Process process = new Process();//创建进程对象   
      System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();//创建ProcessStartInfo对象   
      startInfo.FileName = processPath;//设置需要启动的程序名   
      // UseShellExecute = false makes the process start directly from the executable path.
      startInfo.UseShellExecute = false;//不使用系统外壳程序启动 
      startInfo.Arguments = cmdStr;//设置启动参数   
      startInfo.RedirectStandardInput = false;//不重定向输入   
      startInfo.RedirectStandardOutput = false;//不重定向输出   
      startInfo.CreateNoWindow = true;//不创建窗口
      process.StartInfo = startInfo;
      try
      {
        // A failed start, such as a missing executable, is ignored without any message.
        process.Start();
      }
      catch
      { }
      finally
      {
        // Close frees the Process handle; the started program keeps running.
        if (process != null) process.Close();
      }
    }

    

    private void cainetPreOrNextUserControl1_Load(object sender, EventArgs e)
    {

    }
    #endregion


    #region 修正-静态方法
    /// <summary>
    /// 帮助文件索引
    /// </summary>
    /// <param name="helpLink"></param>
    /// <returns></returns>
    public static string GetHelpLikIndex(HelpLinkType helpLink)
    {
      // Link types not listed, and the default case, use index "1".
      string helpLinkIndex = "1";
        switch (helpLink)
        {
            case HelpLinkType.CabControlInfo:
                helpLinkIndex = "2";
                break;
            case HelpLinkType.DownwardAngle:
                helpLinkIndex = "3";
                break;
            case HelpLinkType.DeadRatio:
                helpLinkIndex = "4";
                break;
            case HelpLinkType.Recorrect:
                helpLinkIndex = "5";
                break;
            case HelpLinkType.BorderSettings:
                helpLinkIndex = "6";
                break;
            default:
                break;
        }
        return helpLinkIndex;
    }

    /// <summary>
    /// 获得数据库密码
    /// </summary>
    /// <returns></returns>
    public static string GetPassWord()
    {
      string result = "";

      // File types other than those listed return an empty password.
      switch (EnumFileType)
      {
        case EnumFileType.Access:
          result = AccessPassword;
          break;
        case EnumFileType.MDB:
        // MDB files use the same password as Sqlite files.
        case EnumFileType.Sqlite:
          result = SqlitePassword;
          break;
        default:
          break;
      }

      return result;
    }

    /// <summary>
    /// 获得数据库管理类函数
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static ICabinetScreenAccessor GetAccessor(string fileName)
    {
      // The file type is decided from the file name's extension.
      EnumFileType fileType = FileProperty.IsAllowedExtension(fileName);

      // Every type except Sqlite returns a CabinetScreenAccessor, because the default is kept for
      // MDB, Wrong and any other value.
      ICabinetScreenAccessor accessor=new CabinetScreenAccessor();

      switch (fileType)
      {
        case EnumFileType.Access:
          accessor = new CabinetScreenAccessor();
          break;
        case EnumFileType.MDB:
          break;
        case EnumFileType.Sqlite:
          // Only Sqlite files get the Sqlite handler.
          accessor = new CabinetSqliteHandler();
          break;
        case EnumFileType.Wrong:
          break;
        default:
          break;
      }

      return accessor;
    }

    #endregion


    #region MyRegion

    private void childButton_AuthorizationManage_Click(object sender, EventArgs e)
    {
      // Shows the authorization page through the same tab switching the other menu buttons use.
      SetTabsVisible(UserControlTabType.Authorization);
    }

    #endregion
  }
}
