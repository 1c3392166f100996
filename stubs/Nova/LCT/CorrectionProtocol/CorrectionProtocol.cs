// Stand-in for the LED screen controller's correction protocol library (Nova.LCT.CorrectionProtocol):
// the result codes, the files the controller hands back, the controller's function configuration, the gamma table and the coefficient
// read-back package that the calibration program exchanges with the controller (LCT3Lib). The real
// controller can't be had here; these types carry what the stand-in controller answers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Nova.LCT.CorrectionProtocol
{
    /// <summary>Result of a command sent to the controller; every success name is 0.</summary>
    public enum NetFreamResults
    {
        Success = 0,
        Succeed = 0,
        Sucess = 0,
        MACS_COMMAND_OK = 0,
        ProcessSucceeded = 0,
        _SetDisplaySection_Succeed = 0,
        _EnableCoeff_Succeed = 0,
        _WriteCoefs_Succeed = 0,
        _SaveFlash_Succeed = 0,
        NoResp = 1,
        ErrParas = 2,
        GigabitTimeOut = 3,
        ErrResp = 4,
        HW_Err = 5,
        Net_Err = 6,
        FileHandleErr = 7,
        CRCErrorFromData = 8,
        CRCErrFromFile = 9,
        ScreenInfoNotMatchErr = 10
    }

    /// <summary>Result of saving coefficients into the modules' own flash.</summary>
    public enum ModuleFlashOperationRes
    {
        MACS_MODULE_FLASH_OK = 0,
        CheckSumFail = 1,
        MACS_MODULE_FLASH_CHECKSUM_ERR = 1,
        ComunicationFail = 2,
        MACS_MODULE_FLASH_COMIN_ERR = 2,
        DataFail = 3,
        MACS_MODULE_FLASH_DATA_ERR = 3,
        HardwareFail = 4,
        MACS_MODULE_FLASH_HW_ERR = 4,
        NoCoefs = 5,
        SettingTopologyErr = 6
    }

    /// <summary>What the controller does with the modules' flash.</summary>
    public enum ModuleFlashOperation
    {
        SaveModeOne,
        SaveAll,
        ET_OPERATION_ERASE,
        ET_OPERATION_BACKUP
    }

    /// <summary>The functions the connected controller supports, answered on connection.</summary>
    public class CorrectionFunctionConfig
    {
        public string Version { get; set; }

        /// <summary>Newer controllers report the receiving-card configuration result on its own event.</summary>
        public bool Has_NotifyScanBdPropConfigSendResultEvent { get; set; }
    }

    /// <summary>A gamma curve sent to the controller: 256 16-bit entries, low byte first.</summary>
    public class GammaInfo
    {
        public float GammaValue { get; set; }

        public byte[] GammaTable { get; set; }
    }

    /// <summary>Reads the gamma curve held in a receiving-card configuration file.</summary>
    public class GammaInfoFactory
    {
        /// <summary>
        /// The file is XML with the root ScanBoardProperty, holding GammaValue and the Base64
        /// RedGammaTable (as Tab_Net writes them); a file that doesn't hold them is refused.
        /// </summary>
        public GammaInfo GetGammaInfo(string configFile)
        {
            if (!File.Exists(configFile))
            {
                throw new FileNotFoundException("Receiving-card configuration file not found.", configFile);
            }
            XmlDocument document = new XmlDocument();
            document.Load(configFile);
            XmlNode value = document.DocumentElement.Name == "ScanBoardProperty" ? document.DocumentElement.SelectSingleNode("//GammaValue") : null;
            XmlNode table = value == null ? null : document.DocumentElement.SelectSingleNode("//RedGammaTable");
            if (table == null)
            {
                throw new InvalidDataException("No gamma curve in " + configFile + ".");
            }
            return new GammaInfo
            {
                GammaValue = float.Parse(value.InnerText, CultureInfo.InvariantCulture),
                GammaTable = Convert.FromBase64String(table.InnerText)
            };
        }
    }

    /// <summary>The coefficients of one pixel as read back from the controller.</summary>
    public class PixelCoefsMatrixInfo
    {
        public int X { get; set; }

        public int Y { get; set; }

        public ushort[] Coefs { get; set; }
    }

    /// <summary>
    /// A block of coefficients read back from the controller. The stand-in's layout: one record a
    /// pixel, each the column and row (two little-endian ushorts) then its nine coefficients.
    /// </summary>
    public class CoefsPackageData
    {
        private const int CoefsPerPixel = 9;

        public List<PixelCoefsMatrixInfo> PixelCoefsMatrixList { get; private set; }

        public CoefsPackageData()
        {
            PixelCoefsMatrixList = new List<PixelCoefsMatrixInfo>();
        }

        public bool FromByte(byte[] data)
        {
            int recordSize = (2 + CoefsPerPixel) * 2;
            PixelCoefsMatrixList.Clear();
            if (data == null || data.Length == 0 || data.Length % recordSize != 0)
            {
                return false;
            }
            for (int offset = 0; offset < data.Length; offset += recordSize)
            {
                PixelCoefsMatrixInfo info = new PixelCoefsMatrixInfo();
                info.X = BitConverter.ToUInt16(data, offset);
                info.Y = BitConverter.ToUInt16(data, offset + 2);
                info.Coefs = new ushort[CoefsPerPixel];
                for (int i = 0; i < CoefsPerPixel; i++)
                {
                    info.Coefs[i] = BitConverter.ToUInt16(data, offset + 4 + 2 * i);
                }
                PixelCoefsMatrixList.Add(info);
            }
            return true;
        }
    }

    /// <summary>The additional information sent with a coefficient read-back.</summary>
    public static class CustomSerialDeserial
    {
        /// <summary>Reads "cabinetId,x,y,width,height"; leaves the values alone when it can't.</summary>
        public static bool DeserialCoefsAddInfo(string addInfo, ref int cabinetId, ref Rectangle rect)
        {
            if (string.IsNullOrEmpty(addInfo))
            {
                return false;
            }
            string[] parts = addInfo.Split(',');
            int[] values = new int[5];
            if (parts.Length != 5)
            {
                return false;
            }
            for (int i = 0; i < 5; i++)
            {
                if (!int.TryParse(parts[i].Trim(), out values[i]))
                {
                    return false;
                }
            }
            cabinetId = values[0];
            rect = new Rectangle(values[1], values[2], values[3], values[4]);
            return true;
        }
    }

    public delegate void OperateFileEventHandler(object sender, OperateFileEventArgs e);

    /// <summary>A file the controller hands back (group and command say what it answers).</summary>
    public class OperateFileEventArgs : EventArgs
    {
        public OperateFileEventArgs(byte group, byte cmd, string filePath)
        {
            Group = group;
            Cmd = cmd;
            FilePath = filePath;
        }

        public byte Group { get; private set; }

        public byte Cmd { get; private set; }

        public string FilePath { get; private set; }
    }
}
