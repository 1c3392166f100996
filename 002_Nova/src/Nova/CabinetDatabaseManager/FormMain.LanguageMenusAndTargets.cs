/*
 * Handles the main form's language switching, vertical tab painting, cabinet parameter storage,
 * brightness analysis, correction-target checks and folder loading. The English and Korean menu
 * handlers reload fonts and strings from a per-language resource file into the form, its child
 * controls and the shared message box. They also record the choice in LanType, LanFileName and
 * _isEnglish, which JudgeTarget and ShowPrompt read later. Cabinet parameters go to the cabinet
 * database as XML bytes under one key and are read back by the same key. GetBrightnessDistribution
 * and ShowPrompt re-invoke themselves on the UI thread. Folder runs on a worker thread and fills
 * dBInfo before setting isFolderOK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ProgressControls;
using static Nova.CabinetDatabaseManager.CommonDataType;
using Nova;
using Nova.CabinetDatabaseManager;
using Nova.Control.Correct.AdjustmentTarget;
using Nova.Correct.Log;
using BriraRia.Cabinet;
using Nova.Cabinet;
using Microsoft.VisualBasic.FileIO;
using MultiLanguageUtils = Nova.Resource.Language.MultiLanguageUtils;
using LEDColorType = Nova.Correct.ComputeCommon.LEDColorType;
using Nova.Correct.QSICoefDataManage;
using System.Xml;
using System.Drawing.Imaging;
using System.Globalization;

using Nova.Windows.Forms;
using Nova.Correct.Base;
using System.Security.Cryptography;

namespace Nova.CabinetDatabaseManager
{
    public partial class FormMain : Form
    {
        #region EventProcedure
        #region set Language const

        /// <summary>
        /// Switches the UI to English: it resets fonts, points LanFileName at the English resource
        /// file, pushes each string section to the form and its child controls, and redraws the
        /// selected database's details in the new language.
        /// </summary>
        private void ToolStripMenuItem_Eng_Click(object sender, EventArgs e)
        {
            //change font
            try
            {
                // Clearing the edge-adjust grid comes first; if it throws, the handler returns
                // before any font, flag or language file has been touched, so the form keeps its
                // previous language.
                dataGridView_EdgeAdjust.Rows.Clear();
            }
            catch
            {
                return;
            }
            this.Font = new Font("宋体", 9);
            // These loops walk only the direct Controls collections of the form, the coefficient
            // tab control and groupBox3, so controls nested deeper keep whatever font they already
            // had.
            foreach (System.Windows.Forms.Control item in this.Controls)
            {
                item.Font = new System.Drawing.Font("宋体", 9);
            }
            foreach (System.Windows.Forms.Control item in tabControl_CoefAdjust.Controls)
            {
                item.Font = new System.Drawing.Font("宋体", 9);
            }
            foreach (System.Windows.Forms.Control item in groupBox3.Controls)
            {
                item.Font = new System.Drawing.Font("宋体", 9);
            }
            button_Report.Font = new Font("宋体", 9);
            label_publicEdge.Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Underline);
            label_RangeTip.Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Underline);
            groupBox3.Font = new System.Drawing.Font("宋体", 9);

            // The shared message box class gets the same font, so dialogs raised afterwards match
            // the form.
            CustomMessageBox.WindowFont = new System.Drawing.Font("宋体", 9);

            _isEnglish = true;
            // _isLoadLan stays true while the strings are being swapped and is cleared only at the
            // end of this method, so an exception in between leaves it set.
            _isLoadLan = true;
            LanType = "en";
            // With LanType "en" this gives <startup folder>\lan\frm_Main.en.resources; every
            // section read below comes from this one file.
            LanFileName = System.IO.Path.Combine(Application.StartupPath, "lan\\frm_Main." + LanType + ".resources");
            Nova.Windows.Forms.CustomMessageBox.LangFileName = LanFileName;
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(LanFileName, this);
            Hashtable languageHash;
            // The "Form1_String" section is read once into a hashtable and shared by both user
            // controls and UpdateLan.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "Form1_String", out languageHash);
            uC_BrightDeadLedHandler.UpdateLanguage(languageHash);
            uC_BrightDeadLedHandler.IsEnglish = true;
            uC_CabinetAvgCoef.UpdateLanguage(languageHash);
            uC_CabinetAvgCoef.IsEnglish = false;
            UpdateLan(languageHash);

            //hide languageSelf-defined point
            if (label1_CurveSelf.Visible == true)
            {
                label1_CurveSelf.Visible = true;
            }
            else
            {
                label1_CurveSelf.Visible = false;
            }

            //Update ExportToExcel.cs
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "ExportToExcel_String", out languageHash);
            Nova.Correct.Base.ExportToExcel.UpdateLanguage(languageHash);

            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "UC_CabinetLumAnalysis_String", out languageHash);
            uC_CabinetLumAnalysis1.Updatalanguage(languageHash);

            // The cabinet combo text is saved before ShowBaseInfo and written back after it, so
            // the cabinet shown before the switch is still shown afterwards.
            string strOldLumCabin = comboBox_LumCabinet.Text;
            {
                // Details are redrawn only when exactly one database row is selected;
                // _isLoadTempLan is true only for the length of that ShowBaseInfo call.
                if (listView_DatabaseInfo.SelectedItems.Count == 1)
                {
                    _isLoadTempLan = true;
                    int n = listView_DatabaseInfo.SelectedItems[0].Index;
                    ShowBaseInfo(n);
                    _isLoadTempLan = false;

                    comboBox_LumCabinet.Text = strOldLumCabin;
                }
            }

            //exception language;
            _exceptFormLangHash = new Hashtable();
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "Form_ErrorNotice", out _exceptFormLangHash);

            // The adjustment target control takes the file path and reads its own strings, rather
            // than a prepared hashtable.
            ucAdjustmentTarget1.ReloadLanguage(LanFileName);

            _isLoadLan = false;
        }

        /// <summary>
        /// Korean counterpart of the English handler with the same steps. It sets LanType to
        /// "ko-KR", sets _isEnglish and the bright/dead LED handler's IsEnglish to false, and
        /// updates the luminance analysis strings after the selected database is redrawn rather
        /// than before.
        /// </summary>
        private void ToolStripMenuItem_KoKR_Click(object sender, EventArgs e)
        {
            //change font
            try
            {
                dataGridView_EdgeAdjust.Rows.Clear();
            }
            catch
            {
                return;
            }
            this.Font = new Font("宋体", 9);
            foreach (System.Windows.Forms.Control item in this.Controls)
            {
                item.Font = new System.Drawing.Font("宋体", 9);
            }
            foreach (System.Windows.Forms.Control item in tabControl_CoefAdjust.Controls)
            {
                item.Font = new System.Drawing.Font("宋体", 9);
            }
            foreach (System.Windows.Forms.Control item in groupBox3.Controls)
            {
                item.Font = new System.Drawing.Font("宋体", 9);
            }
            CustomMessageBox.WindowFont = new System.Drawing.Font("宋体", 9);
            groupBox3.Font = new System.Drawing.Font("宋体", 9);

            button_Report.Font = new Font("宋体", 9);
            label_publicEdge.Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Underline);
            label_RangeTip.Font = new System.Drawing.Font("宋体", 9, System.Drawing.FontStyle.Underline);

            _isEnglish = false;
            _isLoadLan = true;
            LanType = "ko-KR";
            // For "ko-KR" this resolves to <startup folder>\lan\frm_Main.ko-KR.resources;
            // JudgeTarget later matches the lower-cased "ko-kr" to pick its tip dialog.
            LanFileName = System.IO.Path.Combine(Application.StartupPath, "lan\\frm_Main." + LanType + ".resources");
            Nova.Windows.Forms.CustomMessageBox.LangFileName = LanFileName;
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(LanFileName, this);
            Hashtable languageHash;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "Form1_String", out languageHash);

            uC_BrightDeadLedHandler.UpdateLanguage(languageHash);
            uC_BrightDeadLedHandler.IsEnglish = false;

            uC_CabinetAvgCoef.UpdateLanguage(languageHash);
            uC_CabinetAvgCoef.IsEnglish = false;
            UpdateLan(languageHash);

            //hide languageSelf-defined point
            if (label1_CurveSelf.Visible == true)
            {
                label1_CurveSelf.Visible = true;
            }
            else
            {
                label1_CurveSelf.Visible = false;
            }

            //Update ExportToExcel.cs
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "ExportToExcel_String", out languageHash);
            Nova.Correct.Base.ExportToExcel.UpdateLanguage(languageHash);

            string strOldLumCabin = comboBox_LumCabinet.Text;
            {
                if (listView_DatabaseInfo.SelectedItems.Count == 1)
                {
                    _isLoadTempLan = true;
                    int n = listView_DatabaseInfo.SelectedItems[0].Index;
                    ShowBaseInfo(n);
                    _isLoadTempLan = false;

                    comboBox_LumCabinet.Text = strOldLumCabin;
                }
            }
            //Update UC_CabinetLumAnalysis.cs
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "UC_CabinetLumAnalysis_String", out languageHash);
            uC_CabinetLumAnalysis1.Updatalanguage(languageHash);

            //exception language;
            _exceptFormLangHash = new Hashtable();
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(LanFileName, "Form_ErrorNotice", out _exceptFormLangHash);

            ucAdjustmentTarget1.ReloadLanguage(LanFileName);

            _isLoadLan = false;
        }
        #endregion

        #region Refresh Controls
        private void tabControl_OperateInfo_Resize(object sender, EventArgs e)
        {
            // Forces a full repaint of the tab control whenever its size changes.
            this.tabControl_OperateInfo.Refresh();
        }

        private void tabControl_CoefAdjust_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Owner-draws each coefficient tab header as a rotated image. It renders the caption
        /// horizontally on a bitmap whose width and height are the header's height and width, turns
        /// it 90 degrees, and stretches it into the header bounds.
        /// </summary>
        private void tabControl_CoefAdjust_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The dimensions are swapped on purpose: for a header 24 wide and 100 high the bitmap
            // is 100 wide and 24 high, and after rotation it is 24 by 100 again.
            Bitmap bitmap = new Bitmap(e.Bounds.Height, e.Bounds.Width);
            // Three bytes per pixel match Format24bppRgb below; the 24 by 100 header needs 100 *
            // 24 * 3 = 7200 bytes.
            byte[] TabBKColor = new byte[e.Bounds.Height * e.Bounds.Width * 3];

            // The selected tab is filled with 255 in every channel (white) and the others with 220
            // (light grey), so the active tab stands out.
            if (this.tabControl_CoefAdjust.SelectedTab == this.tabControl_CoefAdjust.TabPages[e.Index])
            {
                for (int t = 0; t < TabBKColor.Length; t++)
                {
                    TabBKColor[t] = 255;
                }
            }
            else
            {
                for (int t = 0; t < TabBKColor.Length; t++)
                {
                    TabBKColor[t] = 220;
                }
            }

            // The raw background bytes are copied straight into the locked pixel buffer, which
            // fills it faster than drawing pixel by pixel; UnlockBits must run before a Graphics
            // is made from the bitmap.
            BitmapData bitmapdata = bitmap.LockBits(new Rectangle(0, 0, e.Bounds.Height, e.Bounds.Width), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            IntPtr ptr = bitmapdata.Scan0;
            System.Runtime.InteropServices.Marshal.Copy(TabBKColor, 0, ptr, e.Bounds.Width * e.Bounds.Height * 3);
            bitmap.UnlockBits(bitmapdata);

            Graphics g = Graphics.FromImage(bitmap);
            Font drawFont = new Font("宋体", 9);
            drawFont = new Font("宋体", 9);
            string text = this.tabControl_CoefAdjust.TabPages[e.Index].Text;
            // MeasureText gives the caption size in the drawing font and is used to centre the
            // text along the bitmap's long side.
            Size size = TextRenderer.MeasureText(text, drawFont);

            // Integer division: a 100-pixel side and a 61-pixel caption give (100 - 61) / 2 = 19,
            // not 19.5.
            float txtLeft = (e.Bounds.Height - size.Width) / 2;
            float txtTop = (e.Bounds.Width - size.Height) / 2;

            StringFormat stringFormat = new StringFormat();
            stringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            // The caption is drawn at a fixed 4 pixels from the top of the unrotated bitmap, which
            // after rotation becomes the offset from one side of the header.
            g.DrawString(text, drawFont, new SolidBrush(Color.Black), txtLeft, 4, stringFormat);
            // Rotate90FlipNone turns the image clockwise, so the text reads from top to bottom in
            // the header.
            bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
            e.Graphics.DrawImage(bitmap, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            // The bitmap and its Graphics are disposed on each paint because this handler runs for
            // every tab each time the control redraws.
            bitmap.Dispose();
            g.Dispose();
        }

        private void tabControl_CoefAdjust_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Original function

        /// <summary>
        /// save structure CabinetParasData to XML
        /// </summary>
        /// <param name="cd"></param>
        /// <returns></returns>
        private bool SerilizeCabParas(CabinetParasData cd)
        {
            // Writes the parameters as XML to SoftWareConfig.xml in the application folder,
            // replacing any earlier file. SaveConfigToDb relies on this file being present after a
            // true result.
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(CabinetParasData));
                TextWriter TW = new StreamWriter(Application.StartupPath + "\\SoftWareConfig.xml");
                xs.Serialize(TW, cd);
                TW.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as no write access to the folder, is logged with the process
                // name and reported as false rather than thrown.
                ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:SerilizeCabParas---ERROR!!" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Stores the parameters in the database. It serializes them to SoftWareConfig.xml, reads
        /// that file back as raw bytes and writes them under the key "CabinetParasCfg". It returns
        /// true only when both the serialization and the database write succeed.
        /// </summary>
        private bool SaveConfigToDb(Nova.Database.ICabinetScreenAccessor DBOperation, CabinetParasData cd)
        {
            if (SerilizeCabParas(cd) == false)
            {
                return false;
            }
            // The whole file is read into one buffer sized from its length; these bytes are
            // exactly the XML that SerilizeCabParas just wrote.
            FileStream fileStream = new FileStream(Application.StartupPath + "\\SoftWareConfig.xml", FileMode.Open, FileAccess.Read);
            byte[] read = new byte[fileStream.Length];
            fileStream.Read(read, 0, read.Length);
            fileStream.Close();

            // The key "CabinetParasCfg" must match the one ReadConfigFormDB reads, or the stored
            // settings will not be found.
            Nova.Database.CabinetDBOperateResType ret = DBOperation.WriteCabinetSoftParasCfg("CabinetParasCfg", read);
            // The database result is logged whatever its value, before it is checked.
            ErrMessageWrite.OutputTraceString(string.Format("保存参数到数据库返回值为 {0}", ret.ToString()));
            if (ret != Nova.Database.CabinetDBOperateResType.Successful)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the bytes stored under "CabinetParasCfg" and turns them back into
        /// CabinetParasData. It returns false with configData left null when the database read does
        /// not report Successful.
        /// </summary>
        private bool ReadConfigFormDB(Nova.Database.ICabinetScreenAccessor DBOperation, out CabinetParasData configData)
        {
            configData = null;
            byte[] bytes;
            Nova.Database.CabinetDBOperateResType ret = DBOperation.ReadCabinetSoftParasCfg("CabinetParasCfg", out bytes);
            if (ret == Nova.Database.CabinetDBOperateResType.Successful)
            {
                MemoryStream mStream = new MemoryStream(bytes);
                XmlSerializer xs = new XmlSerializer(typeof(CabinetParasData));
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTD processing is refused and no external resolver is set, so the stored XML
                // cannot make the reader load external entities or documents.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                // There is no catch here: malformed or mismatched XML makes Deserialize throw to
                // the caller instead of returning false.
                configData = ((CabinetParasData)xs.Deserialize(XmlReader.Create(mStream, readerSettings)));
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取校正系数缓存区的最大值，最小值和均值；
        /// 注：须在弹出操作中心窗口或者处理文件夹时调用
        /// </summary>
        private void GetBrightnessDistribution()
        {
            // When called from a worker thread it re-runs itself on the UI thread and returns,
            // because everything below reads and writes controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new GetBrightnessDistributionDEL(GetBrightnessDistribution));
                return;
            }
            // Nothing is done unless exactly one database is selected; no selection or several
            // selected rows both return at once.
            if (listView_DatabaseInfo.SelectedItems != null && listView_DatabaseInfo.SelectedItems.Count != 0)
            {
                if (listView_DatabaseInfo.SelectedItems.Count != 1)
                    return;
            }
            else
            {
                return;
            }
            // Export is enabled at the start; each failure path below disables it again and clears
            // the analysis view.
            button_LumExport.Enabled = true;
            //屏体路径路径
            DBInfo info = (DBInfo)listView_DatabaseInfo.SelectedItems[0].Tag;
            string[] cabinetGroupNames = new string[1];
            string selectCabinetName = comboBox_LumCabinet.Text.Trim();
            cabinetGroupNames[0] = selectCabinetName;
            // The database file is found by the cabinet name typed or chosen in
            // comboBox_LumCabinet, trimmed of surrounding spaces.
            string dataBasePath = info.cabinetsVSPath[selectCabinetName];

            Nova.Database.ICabinetScreenAccessor DBOper = new  Nova.Database.CabinetScreenAccessor();

            string strVersion;
            long SignIndex;
            long ThreadIndex;
            Nova.Database.AccessDatabaseType databaseType;

            string pwd = "";
            // GetDBOper returns the accessor for this path and its password, which LoadDatabase
            // and GetCabinetLum then both use.
            DBOper = GetDBOper(dataBasePath,out pwd);
            DBOper.LoadDatabase(dataBasePath, pwd, out strVersion, out SignIndex, out ThreadIndex, out databaseType);


            int rowCount;  //显示屏行数
            int columnCount;
            DBOper.GetOneCabinetResolution(selectCabinetName, out rowCount, out columnCount);

            double[] arrayWLumAverage, arrayWLumMax, arrayWLumMin;
            // Column count is passed before row count here, the reverse of the order
            // GetOneCabinetResolution returned them in.
            Nova.Database.CabinetDBOperateResType ret = GetCabinetLum(DBOper, pwd, dataBasePath, selectCabinetName, columnCount, rowCount, out arrayWLumAverage, out arrayWLumMax, out arrayWLumMin);
            //ret为 校正系数数据缓冲区错误
            if (ret != Nova.Database.CabinetDBOperateResType.Successful)
            {
                ShowMessage(str_GetLumFail, str_Tips);
                uC_CabinetLumAnalysis1.ClearInfo();
                button_LumExport.Enabled = false;
                DBOper.CloseDatabase();
                return;
            }

            //实测目标亮度 [R, G, B]
            double[] arrayMeasTargetLum = new double[3];
            Nova.Database.CIE_XYZ measR, measG, measB;
            //从数据库读取屏体的校正系数，并根据校正方式配置的通道计算出屏体的实测目标亮度
            Nova.Database.CorrectModeType correctMode;
            // The measured CIE values of the three primaries are read and only their luminance is
            // kept, in R, G, B order.
            ret = DBOper.ReadCabMeasValues(comboBox_LumCabinet.Text.Trim(), out measR, out measG, out measB, out correctMode);
            if (ret != Nova.Database.CabinetDBOperateResType.Successful)
            {
                ShowMessage(str_GetLumFail, str_Tips);
                uC_CabinetLumAnalysis1.ClearInfo();
                button_LumExport.Enabled = false;
                DBOper.CloseDatabase();
                return;
            }
            arrayMeasTargetLum[0] = measR.Lum;
            arrayMeasTargetLum[1] = measG.Lum;
            arrayMeasTargetLum[2] = measB.Lum;

            //屏体校正目标亮度 [R, G, B]x
            double[] arrayAjustTargetLum = new double[3];
            Nova.Database.CIE_XYZ targetL, targetR, targetG, targetB;
            // The correction targets are read the same way; the white target and the correction
            // mode are returned but not used in the analysis.
            ret = DBOper.ReadCabTargets(comboBox_LumCabinet.Text.Trim(), out targetR, out targetG, out targetB, out targetL, out correctMode);
            if (ret != Nova.Database.CabinetDBOperateResType.Successful)
            {
                ShowMessage(str_GetLumFail, str_Tips);
                uC_CabinetLumAnalysis1.ClearInfo();
                button_LumExport.Enabled = false;
                DBOper.CloseDatabase();
                return;
            }
            arrayAjustTargetLum[0] = targetR.Lum;
            arrayAjustTargetLum[1] = targetG.Lum;
            arrayAjustTargetLum[2] = targetB.Lum;

            // The database is closed before the analysis runs, which works only on the arrays
            // already read.
            DBOper.CloseDatabase();
            uC_CabinetLumAnalysis1.LumAnalysis(
                arrayWLumAverage,
                arrayWLumMax,
                arrayWLumMin,
                arrayMeasTargetLum,
                arrayAjustTargetLum);
        }

        /// <summary>
        /// 从逐点数据中计算单色的最大亮度
        /// </summary>
        /// <param name="redLumMax"></param>
        /// <param name="greenLumMax"></param>
        /// <param name="blueLumMax"></param>
        /// <param name="dwLum"></param>
        private void GetRGBLumFormWlum(double redLumMax, double greenLumMax, double blueLumMax, out double dwLum)
        {
            // Lowers the target white luminance until none of the red, green or blue luminances
            // derived from it exceeds its given maximum, then returns the final white luminance
            // and applies the target.
            Nova.Correct.ComputeCommon.CommonMethod cm = new Nova.Correct.ComputeCommon.CommonMethod();
            double dLumR, dLumG, dLumB;

            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo target = ucAdjustmentTarget1.TargetGamutInfo;

            // The red, green and blue luminances are derived from the target primaries'
            // chromaticities and the white point's luminance and chromaticity.
            cm.RGBCxCyFromWhiteCxCy(out dLumR, target.RCx, target.RCy, out dLumG, target.GCx, target.GCy, out dLumB,
                target.BCx, target.BCy, target.WLum, target.WCx, target.WCy);

            // A maximum of 0 turns off the check for that channel; when all three are 0, as
            // JudgeTarget passes them, no lowering happens.
            if ((dLumR > redLumMax && redLumMax != 0) || ((dLumG > greenLumMax && greenLumMax != 0)) ||
                (dLumB > blueLumMax && blueLumMax != 0))
            {
                // Each pass lowers WLum by 1 and writes it back to the control before recursing,
                // so the next pass reads the lowered value; dropping from 500 to 480 takes twenty
                // nested calls.
                target.WLum = target.WLum - 1;
                ucAdjustmentTarget1.TargetGamutInfo = target;
                GetRGBLumFormWlum(redLumMax, greenLumMax, blueLumMax, out dwLum);
            }
            dwLum = target.WLum;
            setTargetValueByCorrectMode(target);
        }

        /// <summary>
        /// 判断校正目标是否可行
        /// </summary>
        /// <returns></returns>
        private bool JudgeTarget()
        {
            // The thread culture is forced to zh-CN before any target values are read or compared.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            // The target currently shown in the control is applied first, so
            // getTargetValueByCorrectMode below returns it.
            setTargetValueByCorrectMode(ucAdjustmentTarget1.TargetGamutInfo);
            //实测结果
            PointF[] measGamut = new PointF[3];
            // The measured primaries' chromaticities form the triangle of colours the panel can
            // actually reach.
            measGamut[0] = new PointF((float)measGamutInfo.RCx, (float)measGamutInfo.RCy);
            measGamut[1] = new PointF((float)measGamutInfo.GCx, (float)measGamutInfo.GCy);
            measGamut[2] = new PointF((float)measGamutInfo.BCx, (float)measGamutInfo.BCy);
            //校正目标
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo gamutValue = this.getTargetValueByCorrectMode();

            PointF pfR = new PointF(this.getTargetValueByCorrectMode().RCx, gamutValue.RCy);
            PointF pfG = new PointF(gamutValue.GCx, gamutValue.GCy);
            PointF pfB = new PointF(gamutValue.BCx, gamutValue.BCy);

            // Each target primary has to lie inside the measured triangle; a target point outside
            // it is reported as not reachable.
            bool rok = Nova.Correct.ComputeCommon.ChromaPointLocator.InTriangle(pfR, measGamut);
            bool gok = Nova.Correct.ComputeCommon.ChromaPointLocator.InTriangle(pfG, measGamut);
            bool bok = Nova.Correct.ComputeCommon.ChromaPointLocator.InTriangle(pfB, measGamut);

            if (rok == false || gok == false || bok == false)
            {
                //提示框
                if (LanType.ToLower().Contains("en") == true)
                {
                    // The tip dialog is chosen by substring matches on LanType; a language
                    // matching none of "en", "zh-cn" or "ko-kr" shows no dialog but still fails.
                    frm_CxCyTipEn tip = new frm_CxCyTipEn();
                    tip.StartPosition = FormStartPosition.CenterParent;
                    tip.ShowDialog();
                }
                if (LanType.ToLower().Contains("zh-cn") == true)
                {
                    frm_CxCyTipZh tip = new frm_CxCyTipZh();
                    tip.StartPosition = FormStartPosition.CenterParent;
                    tip.ShowDialog();
                }
                if (LanType.ToLower().Contains("ko-kr") == true)
                {
                    frm_CxCyTipkoKr tip = new frm_CxCyTipkoKr();
                    tip.StartPosition = FormStartPosition.CenterParent;
                    tip.ShowDialog();
                }

                //背景颜色变红
                if (rok == false)
                {
                    // Only the primaries that failed the triangle test get red fields, and the
                    // method returns false without running the checks below.
                    ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Red, Color.Red);
                }
                if (gok == false)
                {
                    ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Green, Color.Red);
                }
                if (bok == false)
                {
                    ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Blue, Color.Red);
                }

                return false;
            }
            else
            {
                //背景颜色变白
                ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Red, Color.White);
                // When all three pass, every field is reset to white, clearing red marks left by
                // an earlier failed check.
                ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Green, Color.White);
                ucAdjustmentTarget1.setCxCyBackColor(LEDColorType.Blue, Color.White);
            }

            // r, g and b stay 0 and are later passed as the maxima to GetRGBLumFormWlum.
            bool rIsOk = true, bIsOk = true, gIsOk = true;
            double r = 0, g = 0, b = 0;

            LEDColorType error = LEDColorType.NULL;

            // CheckTargetIsOk reports one channel through error, so at most one of the three flags
            // is cleared here; any other error value leaves all three true.
            if (CheckTarget.CheckTargetIsOk(measGamutInfo, gamutValue, ref error) == false)
            {
                switch (error)
                {
                    case LEDColorType.Blue:
                        bIsOk = false;
                        break;
                    case LEDColorType.Green:
                        gIsOk = false;
                        break;
                    case LEDColorType.Red:
                        rIsOk = false;
                        break;
                    default:
                        break;
                }
            }

            double dwLum;
            double oldWLum;

            // With colour temperature enabled, a failing channel runs GetRGBLumFormWlum, then
            // restores the original white luminance before writing the target back to the control.
            if (ucAdjustmentTarget1.IsEnableTemprature == true)
            {
                if (rIsOk == false || gIsOk == false || bIsOk == false)
                {
                    oldWLum = gamutValue.WLum;
                    GetRGBLumFormWlum(r, g, b, out dwLum);
                    gamutValue.WLum = (float)oldWLum;
                    getTargetValueByCorrectMode(gamutValue);
                    ucAdjustmentTarget1.TargetGamutInfo = gamutValue;
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
            }
            else
            {
                // Together these seven tests cover every case with at least one failing channel,
                // and each shows the same error message and returns false.
                if ((rIsOk == false) && (gIsOk == true) && (bIsOk == true))
                {
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
                if ((rIsOk == true) && (gIsOk == false) && (bIsOk == true))
                {
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
                if ((rIsOk == true) && (gIsOk == true) && (bIsOk == false))
                {
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
                if ((rIsOk == false) && (gIsOk == false) && (bIsOk == true))
                {
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
                if ((rIsOk == true) && (gIsOk == false) && (bIsOk == false))
                {
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
                if ((rIsOk == false) && (gIsOk == true) && (bIsOk == false))
                {
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
                if ((rIsOk == false) && (gIsOk == false) && (bIsOk == false))
                {
                    ShowMessage(str_TargetError, str_Tips);//校正目标错误
                    return false;
                }
            }
            // True means the target primaries lie inside the measured gamut and CheckTargetIsOk
            // accepted them.
            return true;
        }

        /// <summary>
        /// 弹出不符合命名规范的屏体名称
        /// </summary>
        /// <param name="notCabinet"></param>
        private void ShowPrompt(List<string> notCabinet)
        {

            // Re-runs on the UI thread when called from the folder-loading thread, passing the
            // same list.
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowPromptDEL(ShowPrompt), notCabinet);
                return;
            }
            // The prompt listing the names that do not fit the naming rules opens only when the
            // list is non-empty, and it blocks until closed.
            if (notCabinet.Count != 0)
            {
                frm_Prompt prompt = new frm_Prompt();
                prompt.Type = frm_Prompt.PromptType.notCabinetName;
                prompt.Lan = LanType;
                prompt.PromptInfo = notCabinet;
                prompt.IsEnglish = _isEnglish;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.ShowDialog();

            }
        }

        /// <summary>
        /// 获取文件夹下数据库信息的线程
        /// </summary>
        /// <param name="folderPath"></param>
        private void Folder(object folderPath)
        {
            // Thread body for loading a folder; folderPath arrives as object because it is started
            // through a parameterized thread start.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            string dataFolder = (string)folderPath;
            // The processing dialog opens before the scan and is closed on both the empty and the
            // loaded path.
            ShowProcessingTextDialog(str_LoadFolder, false);//加载文件夹中... 

            List<string> notCabinet = new List<string>();
            // Names that do not fit the cabinet naming rules come back through notCabinet and are
            // shown before the result is checked.
            List<DBInfo> tmpinfo = GetFolderDBInfo(dataFolder, out notCabinet);
            ShowPrompt(notCabinet);
            // A null or empty result shows a message and still sets isFolderOK, so the load is
            // marked as finished either way.
            if (tmpinfo == null || tmpinfo.Count == 0)
            {
                ShowMessage(str_NoInvalidFolder, str_Tips);//该文件夹下不存在有效工程！
                isFolderOK = true;
                CloseProcessingText();
                return;
            }
            for (int i = 0; i < tmpinfo.Count; i++)
            {
                // New entries are appended to dBInfo; entries from earlier folders are kept.
                dBInfo.Add(tmpinfo[i]);
            }
            isFolderOK = true;

            CloseProcessingText();
        }
        #endregion
        #endregion
    }
}
