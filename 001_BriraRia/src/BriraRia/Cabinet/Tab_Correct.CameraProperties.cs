/*
 * Assembles per-colour camera settings from the cabinet parameters bound to the main form.
 * GetRGBCameraPro reads the first entry of Form_Main.BindingParas, which must exist and be a
 * CabinetParasData. It copies that entry's red, green and blue saturation base info into one
 * CameraProperty each and returns them together in an RGBCameraPro.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using Nova.Correct.Cabinet;
using Nova.CameraCtrl;
using Nova.Resource.Language;
using Nova.Correct.AuthorManage;
using System.Drawing.Drawing2D;
using Nova.Control;
using Nova.LCT.CorrectionProtocol;
using Nova.Correct.Application;
using Nova.Correct.Base;
using System.Net.NetworkInformation;




namespace BriraRia.Cabinet
{
    public partial class Tab_Correct : UserControl
    {

        /// <summary>
        /// Red, green and blue are filled by the same steps. Only the LEDColorType key and the
        /// target slot (RLed, GLed or BLed) differ, so a new property must be copied in all three
        /// blocks.
        /// </summary>
        private RGBCameraPro GetRGBCameraPro()
        {

            RGBCameraPro pRGBCameraRro = new RGBCameraPro();
            CameraProperty pRed        = new CameraProperty();

            // Byte.Parse throws FormatException on a non-numeric string, and OverflowException on
            // a value outside 0 to 255 such as 300, instead of wrapping it.
            pRed.lum = Byte.Parse(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Red].Lum);
            pRed.Tv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Red].ExposureTime;
            pRed.Av = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Red].Aperture;
            pRed.Iso = "100";
            // ISO is shared by all three colours and ends up as Form_Main.ISO, replacing the
            // literal assigned on the line before.
            pRed.Iso = Form_Main.ISO;

            pRed.XTv  = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Red].XExposureTime;
            pRed.ZTv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Red].ZExposureTime;

            // Convert.ToByte also throws OverflowException above 255, so XLum and ZLum have to
            // stay in byte range.
            pRed.XLum = Convert.ToByte(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Red].XLum);
            pRed.ZLum = Convert.ToByte(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Red].ZLum);

            // Each colour gets its own new CameraProperty, so a later change to one slot does not
            // reach the others.
            pRGBCameraRro.RLed = pRed;



            CameraProperty pGreen = new CameraProperty();

            pGreen.lum = Byte.Parse(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Green].Lum);
            pGreen.Tv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Green].ExposureTime;
            pGreen.Av = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Green].Aperture;
            pGreen.Iso = "100";
            pGreen.Iso = Form_Main.ISO;
            pGreen.XTv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Green].XExposureTime;
            pGreen.ZTv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Green].ZExposureTime;

            pGreen.XLum = Convert.ToByte(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Green].XLum);
            pGreen.ZLum = Convert.ToByte(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Green].ZLum);

            pRGBCameraRro.GLed = pGreen;



            CameraProperty pBlue = new CameraProperty();
            
            pBlue.lum = Byte.Parse(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Blue].Lum);
            pBlue.Tv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Blue].ExposureTime;
            pBlue.Av = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Blue].Aperture;
            pBlue.Iso = "100";
            pBlue.Iso = Form_Main.ISO;
            pBlue.XTv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Blue].XExposureTime;
            pBlue.ZTv = ((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Blue].ZExposureTime;

            pBlue.XLum = Convert.ToByte(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Blue].XLum);
            pBlue.ZLum = Convert.ToByte(((CabinetParasData)Form_Main.BindingParas.List[0]).CameraSaturationBaseInfos[LEDColorType.Blue].ZLum);
            pRGBCameraRro.BLed = pBlue;


            // Nothing is cached: each call re-reads the bound parameters and builds new objects,
            // so it reflects their current values.
            return pRGBCameraRro;




        }
    }
}
