/*
 * Lets an operator bring a corrected LED zone closer to its red, green and blue targets. The
 * luminance and chromaticity of each primary, measured or typed, become a 3x3 difference matrix.
 * Every pixel's 3x3 coefficient block is multiplied by that matrix, and the result is uploaded to
 * the zone through the LCT interface. The clear-difference button starts ComputeUpload on a worker
 * thread, which runs ComputeCoef, multiplies the new matrix onto those in _list, applies
 * UseDifferenceCoef to a copy of the cabinet coefficients, uploads them with UploadCoef and can
 * then re-measure each colour. Worker and UI threads meet through two ManualResetEvents, released
 * by the LCT upload-result event and by the colorimeter data event, and through helpers that
 * marshal dialogs onto the UI thread. The finish button later runs Save (flash, then database,
 * then the flattened matrix in the bound CabinetParasData), and that nine-element array is read
 * back whenever the control becomes visible.
 */
using MatrixEx;
using Nova.Control;
using Nova.Control.Correct;
using Nova.Correct;
using Nova.Correct.Base;
using Nova.Correct.CS150ColorimeterManage;
using Nova.Correct.Log;
using Nova.Correct.CorrectProcess;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// The owner must set CurrentCabinetCoef, which also fixes the zone size used later, and
    /// IsHasCorrect before the clear-difference button does any work. The button refuses while
    /// IsHasCorrect is false, and ComputeUpload refuses while the coefficients are null.
    /// </summary>
    public class Tab_ClearDifference : UserControl
    {
        /// <summary>
        /// Gate for the clear-difference button; while it is false, a click only shows a message
        /// asking for a cabinet to be corrected first.
        /// </summary>
        private bool _isHasCorrect;
        /// <summary>
        /// Base per-pixel coefficients, nine ushort values per pixel in row-major pixel order.
        /// ComputeUpload always starts from a copy of this array, so repeated runs apply the
        /// accumulated matrix to the same base values rather than to an earlier result.
        /// </summary>
        private ushort[] _currentCabinetCoef;
        /// <summary>
        /// Written only through CabinetName and stored alongside the coefficients in
        /// SaveToDataBase.
        /// </summary>
        private string _cabinetName;

        /// <summary>
        /// Product of every matrix in _list, taken in list order; SaveClearCoef flattens it into
        /// the bound parameters.
        /// </summary>
        private Matrix _resultDifferenceMatrix;
        /// <summary>
        /// Optional text table keyed by the lowercase name of a string field; wherever the code
        /// consults it, a matching entry replaces the default message text before that text is
        /// shown.
        /// </summary>
        private Hashtable _infoTable;
        private string str_TitleInfo = "提示";
        private string str_CalculatingMeasuringTime = "正在估算测量时间...";
        private string str_PleaseSetCabCoeSize = "请返回“箱体控制”页面设置校正箱体尺寸！";
        private string str_MeasureOverTime = "色度计测量超时，请检查色度计是否处于联机状态，若否，则返回色度计界面进行重新连接。";
        /// <summary>
        /// The {0} slot receives the English colour name from CheckColorLum.
        /// </summary>
        private string str_TargetValueErr = "校正目标值设置不合理，不合理颜色为：{0},请修改! \r\n修改地址：参数设置>校正目标";
        /// <summary>
        /// Count of one-second ticks since TimeOutStart; both TimeOutStart and TimeOutStop reset it
        /// to 0.
        /// </summary>
        private int _timeOut;
        /// <summary>
        /// Tick limit for one measurement. Because the check is _timeOut &gt; 10, the timeout
        /// message appears on the eleventh tick, about 11 s after TimeOutStart with the 1000 ms
        /// interval set in Load.
        /// </summary>
        private int _measureTimeOut = 10;
        /// <summary>
        /// A System.Timers timer raises Elapsed on a thread-pool thread, which is why
        /// _timerOut_Elapsed re-invokes itself on the UI thread before touching the counter or any
        /// dialog.
        /// </summary>
        private Timer _timerOut = new Timer();
        /// <summary>
        /// Busy flag for a colorimeter reading started on the synchronous path; while true,
        /// MeasValue and grid clicks refuse to start another reading. TimeOutStop and both data
        /// handlers clear it.
        /// </summary>
        private bool _bLightGunMeasing;
        /// <summary>
        /// Difference matrices whose product is the current result. Each show clears it and seeds
        /// it with the matrix saved in the parameters, each successful ComputeCoef appends one, and
        /// a failed upload removes the one just appended.
        /// </summary>
        private List<Matrix> _list = new List<Matrix>();
        private MatrixOperation _operate = new MatrixOperation();
        /// <summary>
        /// Colour whose grid row receives the next measured values in AddMeasDataToDatagridView.
        /// </summary>
        private LEDColorType _curLedColor;
        /// <summary>
        /// Zone size captured when CurrentCabinetCoef is assigned; UseDifferenceCoef requires the
        /// coefficient array length to equal _pixelCols * _pixelRows * 9.
        /// </summary>
        private int _pixelCols;
        private int _pixelRows;
        /// <summary>
        /// Released by LightgunManager_ReciveMeasDataFromMannualEvent; ComputeUpload resets it
        /// before each colour and then waits up to 10 s for it.
        /// </summary>
        private ManualResetEvent _manualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Released by the LCT upload-result event; UploadCoef resets it just before writing and
        /// waits up to 120 s.
        /// </summary>
        private ManualResetEvent _manualResetCoefEvent = new ManualResetEvent(false);
        /// <summary>
        /// Coefficients from the last upload that succeeded. The finish button refuses to save
        /// while it is null, and Save writes these values to the database.
        /// </summary>
        private ushort[] _resultCoef;
        /// <summary>
        /// A Thread object can be started only once, so SaveCoef and ComputeAndUploadStart create a
        /// new one for each run.
        /// </summary>
        private Thread _saveThread;
        private Thread _computeAndUploadThread;
        /// <summary>
        /// Single progress dialog shared by every path; it is created, replaced, closed and
        /// disposed on the UI thread through the marshalling helpers further down.
        /// </summary>
        private Form_Processing _frmProcessing;

        private string _strCorrectFirstCabinet = "请先完成一个箱体的校正";

        /// <summary>
        /// Labels for grid rows 0 to 3. The row order red, green, blue, white is what the
        /// measurement, parsing and validation code index by.
        /// </summary>
        private string _strRed = "红";
        private string _strGreen = "绿";
        private string _strBlue = "蓝";
        private string _strWhite = "白";
        private string _strMes = "测量";
        private string _strCorrectedMesFail = "校正之后实测值输入有误，请检查输入！";
        private string _strComputingDifference = "正在计算系数差量...";
        private string _strFirstClearDifference = "请先进行消除差异";
        private string _strSavingFlash = "正在保存校正系数到接收卡...";
        private string _strFirstCorrect = "请先校正箱体！";
        private string _strHandlingDifference = "正在处理系数差异量...";
        private string _strHandleFail = "处理差异系数时发生错误";
        private string _strUploadingCoef = "正在上传校正系数...";
        private string _strMesing = "正在测量显示屏亮色度值...";
        private string str_LctNoConn = "LCT没有连接！";
        private string _strSavingDBFail = "保存校正系数到数据库失败";
        private string _strSavingDB = "正在保存校正系数到数据库...";
        private string _strGetOrgValueFail = "获取原始值异常";
        private string str_MeasingTime = "正在测量，请稍侯...\r\n预计测量时间: ";

        private IContainer components;
        private CheckBox checkBox_UseAllCabinet;
        private Nova.NVControl.CrystalButton crystalButton_Ok;
        private CheckBox checkBox_ClearAutoMeas;
        private Nova.NVControl.CrystalButton crystalButton_ClearDifference;
        private GroupBox groupBox2;
        private DataGridView dataGridView_chroma;
        private GroupBox groupBox_SoftTargetValue;
        private Label label_TargetWhiteCy;
        private Label label_TargetWhiteCx;
        private Label labellabel_ViewTargetWhite;
        private Label label_TargetWhiteLum;
        private Label label_TargetGreenCy;
        private Label label_TargetBlueCy;
        private Label label_TargetRedCy;
        private Label label_ViewTargetRed;
        private Label label_TargetGreenCx;
        private Label label_ViewTargetLum;
        private Label label_TargetBlueCx;
        private Label label30;
        private Label label_TargetRedCx;
        private Label label29;
        private Label label_TargetGreenLum;
        private Label label_ViewTargetBlue;
        private Label label_TargetBlueLum;
        private Label label_ViewTargetGreen;
        private Label label_TargetRedLum;
        private DataGridViewButtonColumn Column_Color;
        private DataGridViewButtonColumn Column_Meas;
        private DataGridViewTextBoxColumn Column_Lum;
        private DataGridViewTextBoxColumn Column_Cx;
        private DataGridViewTextBoxColumn Column_Cy;
        private GroupBox groupBox_ClearBig;
        private Nova.NVControl.CrystalButton childButton_HighSetting;

        public Tab_ClearDifference()
        {
            InitializeComponent();
        }

        public bool IsHasCorrect
        {
            get { return _isHasCorrect; }
            set { _isHasCorrect = value; }
        }

        public ushort[] CurrentCabinetCoef
        {
            get { return _currentCabinetCoef; }
            set
            {
                _currentCabinetCoef = value;
                // These captured sizes feed only UseDifferenceCoef's length check. The LCT calls
                // read Form_Main.CurrentZone directly at call time, so after a zone change the
                // coefficients should be assigned again to keep both in step.
                _pixelCols = Form_Main.CurrentZone.PixelColCount;
                _pixelRows = Form_Main.CurrentZone.PixelRowCount;
            }
        }

        public string CabinetName
        {
            set { _cabinetName = value; }
        }

        /// <summary>
        /// Exposes the same field that ComputeUpload assigns; a value set from outside is what
        /// SaveClearCoef stores next.
        /// </summary>
        public Matrix ResultDifferenceMatrix
        {
            get { return _resultDifferenceMatrix; }
            set { _resultDifferenceMatrix = value; }
        }

        /// <summary>
        /// The checkbox behind this property is hidden in the layout, but its state is still
        /// restored from and written to the bound parameters.
        /// </summary>
        public bool IsUseDifferenceCoef
        {
            get { return checkBox_UseAllCabinet.Checked; }
            set { checkBox_UseAllCabinet.Checked = value; }
        }

        /// <summary>
        /// Runs on every show and hide. Showing reloads the saved difference matrix, reattaches the
        /// device event handlers and refreshes the target labels; hiding detaches those handlers so
        /// device events stop reaching this control while it is not on screen.
        /// </summary>
        private void Tab_ClearDifference_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // After clearing, the list holds at most the saved matrix, so matrices computed
                // before the last hide survive only through the product SaveClearCoef stored.
                _list.Clear();

                Matrix resultDifferenceMatrix = null;
                // All settings here come from the first entry of the bound parameter list, cast to
                // CabinetParasData.
                var item = ((CabinetParasData)Form_Main.BindingParas.List[0]).ResultDifferenceMatrix;
                if (item != null)
                {
                    // The saved array is row-major: element r * 3 + c is cell [r, c], the same
                    // layout SaveClearCoef writes.
                    resultDifferenceMatrix = new Matrix(3, 3);
                    resultDifferenceMatrix[0, 0] = item[0];
                    resultDifferenceMatrix[0, 1] = item[1];
                    resultDifferenceMatrix[0, 2] = item[2];
                    resultDifferenceMatrix[1, 0] = item[3];
                    resultDifferenceMatrix[1, 1] = item[4];
                    resultDifferenceMatrix[1, 2] = item[5];
                    resultDifferenceMatrix[2, 0] = item[6];
                    resultDifferenceMatrix[2, 1] = item[7];
                    resultDifferenceMatrix[2, 2] = item[8];

                    _list.Add(resultDifferenceMatrix);
                }

                dataGridView_chroma.Columns["Column_Meas"].Visible = false;
                checkBox_ClearAutoMeas.Enabled = false;
                if (Form_Main.LightgunManager != null)
                {
                    // Removing before adding keeps exactly one subscription per handler however
                    // often the control is shown; removing a handler that is not attached has no
                    // effect.
                    Form_Main.LightgunManager.PreMeasCompletedToManualEvent -= new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent);
                    Form_Main.LightgunManager.ReciveMeasDataFromMannualEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent);

                    Form_Main.LightgunManager.PreMeasCompletedToManualEvent += new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent);
                    Form_Main.LightgunManager.ReciveMeasDataFromMannualEvent += new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent);
                    Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);
                    Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent += new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);

                    // The measure column and the auto-measure option follow the colorimeter's
                    // connection state at the moment of showing, and stay off when no colorimeter
                    // manager exists.
                    dataGridView_chroma.Columns["Column_Meas"].Visible = Form_Main.LightgunManager.IsLightGunConnected;
                    checkBox_ClearAutoMeas.Checked = Form_Main.LightgunManager.IsLightGunConnected;
                    checkBox_ClearAutoMeas.Enabled = Form_Main.LightgunManager.IsLightGunConnected;
                }

                if (Form_Main.LCTCorrection != null)
                {
                    Form_Main.LCTCorrection.LCTUploadCoefficientsResult += new LCT3Lib.UpLoadCoefficientsEventHandler(LCTCorrection_LCTUploadCoefficientsResult);
                    Form_Main.LCTCorrection.DisconnectedLCT += new EventHandler(LCTCorrection_DisconnectedLCT);
                }

                checkBox_UseAllCabinet.Checked = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsUseDifferenceCoef;
                SerializableDictionary<LEDColorType, MonoChroma> ledCIEAim = ((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim;
                // Without targets the labels keep whatever text they already had, which on first
                // show is the layout's placeholder.
                if (ledCIEAim == null)
                {
                    return;
                }

                // Luminance is shown with two decimals and chromaticity with four.
                label_TargetRedLum.Text = ledCIEAim[LEDColorType.Red].LedLum.ToString("0.00");
                label_TargetRedCx.Text = ledCIEAim[LEDColorType.Red].LedCx.ToString("0.0000");
                label_TargetRedCy.Text = ledCIEAim[LEDColorType.Red].LedCy.ToString("0.0000");

                label_TargetGreenLum.Text = ledCIEAim[LEDColorType.Green].LedLum.ToString("0.00");
                label_TargetGreenCx.Text = ledCIEAim[LEDColorType.Green].LedCx.ToString("0.0000");
                label_TargetGreenCy.Text = ledCIEAim[LEDColorType.Green].LedCy.ToString("0.0000");

                label_TargetBlueLum.Text = ledCIEAim[LEDColorType.Blue].LedLum.ToString("0.00");
                label_TargetBlueCx.Text = ledCIEAim[LEDColorType.Blue].LedCx.ToString("0.0000");
                label_TargetBlueCy.Text = ledCIEAim[LEDColorType.Blue].LedCy.ToString("0.0000");

                // Only the white target is optional; the three primaries are read without a key
                // check, so the dictionary must contain them.
                if (ledCIEAim.ContainsKey(LEDColorType.White))
                {
                    label_TargetWhiteLum.Text = ledCIEAim[LEDColorType.White].LedLum.ToString("0.00");
                    label_TargetWhiteCx.Text = ledCIEAim[LEDColorType.White].LedCx.ToString("0.0000");
                    label_TargetWhiteCy.Text = ledCIEAim[LEDColorType.White].LedCy.ToString("0.0000");
                }
            }
            else
            {
                if (Form_Main.LightgunManager != null)
                {
                    Form_Main.LightgunManager.PreMeasCompletedToManualEvent -= new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent);
                    Form_Main.LightgunManager.ReciveMeasDataFromMannualEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent);
                    Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);
                }

                if (Form_Main.LCTCorrection != null)
                {
                    Form_Main.LCTCorrection.LCTUploadCoefficientsResult -= new LCT3Lib.UpLoadCoefficientsEventHandler(LCTCorrection_LCTUploadCoefficientsResult);
                    Form_Main.LCTCorrection.DisconnectedLCT -= new EventHandler(LCTCorrection_DisconnectedLCT);
                }
            }
        }

        /// <summary>
        /// Closing the progress dialog is this control's only reaction to a lost LCT connection.
        /// </summary>
        private void LCTCorrection_DisconnectedLCT(object sender, EventArgs e)
        {
            CloseProcessingText();
        }

        /// <summary>
        /// Any upload result releases UploadCoef's wait; the outcome carried in e is not inspected.
        /// </summary>
        private void LCTCorrection_LCTUploadCoefficientsResult(object sender, LCT3Lib.UpLoadCoefficientEventArgs e)
        {
            _manualResetCoefEvent.Set();
        }

        /// <summary>
        /// Reports success or failure to the PLC only while it is connected; otherwise the call
        /// does nothing.
        /// </summary>
        private void ClearDiffrenceSendCmdToPLC(bool flag)
        {
            if (Form_Main.AutoDevice_PLC.IsConnection)
            {
                if (flag)
                {
                    Form_Main.AutoDevice_PLC.SendCmd(Nova.Correct.AutoEquipmentMoudle.CmdResult.ResultSuccess); //成功发送
                }
                else
                {
                    Form_Main.AutoDevice_PLC.SendCmd(Nova.Correct.AutoEquipmentMoudle.CmdResult.ResultFail); //失败发送
                }
            }
        }

        /// <summary>
        /// Adds four rows in red, green, blue, white order. CellContentClick casts a row index
        /// straight to LEDColorType and adds one for the LCT colour code, so this order must stay
        /// aligned with that enum.
        /// </summary>
        private void Tab_ClearDifference_Load(object sender, EventArgs e)
        {
            dataGridView_chroma.Rows.Add(4);
            dataGridView_chroma.Rows[0].Cells["Column_Color"].Value = _strRed;
            dataGridView_chroma.Rows[1].Cells["Column_Color"].Value = _strGreen;
            dataGridView_chroma.Rows[2].Cells["Column_Color"].Value = _strBlue;
            dataGridView_chroma.Rows[3].Cells["Column_Color"].Value = _strWhite;
            dataGridView_chroma.Rows[0].Cells["Column_Meas"].Value = _strMes;
            dataGridView_chroma.Rows[1].Cells["Column_Meas"].Value = _strMes;
            dataGridView_chroma.Rows[2].Cells["Column_Meas"].Value = _strMes;
            dataGridView_chroma.Rows[3].Cells["Column_Meas"].Value = _strMes;

            // Wiring the handler in Load attaches the timeout handler once per load rather than on
            // every show.
            _timerOut.Elapsed += new System.Timers.ElapsedEventHandler(_timerOut_Elapsed);
            _timerOut.Interval = 1000; //1s
        }

        /// <summary>
        /// Handler of the clear-difference button. The grid values are parsed here only to reject
        /// bad input early; ComputeCoef parses them again on the worker thread.
        /// </summary>
        private void crystalButton_ReSetTarget_Click(object sender, EventArgs e)
        {
            if (!_isHasCorrect)
            {
                string s = _strCorrectFirstCabinet;
                if ((_infoTable != null) && (_infoTable.Contains("_strCorrectFirstCabinet".ToLower())))
                {
                    s = (string)_infoTable["_strCorrectFirstCabinet".ToLower()];
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, s);
                return;
            }

            CIEValue ciePreRed;
            CIEValue ciePreGreen;
            CIEValue ciePreBlue;
            if (!GetCorrectedValue(out ciePreRed, out ciePreGreen, out ciePreBlue))
            {
                ShowMessage(_strCorrectedMesFail);
                return;
            }

            // The worker starts before the dialog is shown, and any RefreshProcessText call made
            // before the dialog is visible is dropped.
            ComputeAndUploadStart();
            ShowProcessingTextDialog(_strComputingDifference, false);
        }

        /// <summary>
        /// Handler of the finish button; saving needs the coefficients produced by a successful
        /// upload.
        /// </summary>
        private void crystalButton_Ok_Click(object sender, EventArgs e)
        {
            if (_resultCoef == null)
            {
                ShowMessage(_strFirstClearDifference);
                return;
            }

            SaveCoef();
            ShowProcessingTextDialog(_strSavingFlash, false);
        }

        /// <summary>
        /// Builds a triangle from the red, green and blue target chromaticities and requires each
        /// measured primary's (x, y) point to lie inside it. The first point outside stops the
        /// check with a message naming that colour.
        /// </summary>
        private bool CheckColorLum(CIEValue cieRed, CIEValue cieGreen, CIEValue cieBlue)
        {
            PointF[] vertices = new PointF[3];
            vertices[0] = new PointF((float)((CabinetParasData)(Form_Main.BindingParas[0])).LedCIEAim[LEDColorType.Red].LedCx, (float)((CabinetParasData)(Form_Main.BindingParas[0])).LedCIEAim[LEDColorType.Red].LedCy);
            vertices[1] = new PointF((float)((CabinetParasData)(Form_Main.BindingParas[0])).LedCIEAim[LEDColorType.Green].LedCx, (float)((CabinetParasData)(Form_Main.BindingParas[0])).LedCIEAim[LEDColorType.Green].LedCy);
            vertices[2] = new PointF((float)((CabinetParasData)(Form_Main.BindingParas[0])).LedCIEAim[LEDColorType.Blue].LedCx, (float)((CabinetParasData)(Form_Main.BindingParas[0])).LedCIEAim[LEDColorType.Blue].LedCy);
            if (!ChromaPointLocator.InTriangle(new PointF((float)cieRed.x, (float)cieRed.y), vertices))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, string.Format(str_TargetValueErr, "red"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }

            if (!ChromaPointLocator.InTriangle(new PointF((float)cieGreen.x, (float)cieGreen.y), vertices))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, string.Format(str_TargetValueErr, "green"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }

            if (!ChromaPointLocator.InTriangle(new PointF((float)cieBlue.x, (float)cieBlue.y), vertices))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, string.Format(str_TargetValueErr, "blue"), str_TitleInfo, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Worker-thread body of the clear-difference action, and every exit closes the progress
        /// dialog. If ComputeCoef fails, no matrix is added and control goes straight to storing
        /// whatever _resultDifferenceMatrix already holds.
        /// </summary>
        private void ComputeUpload()
        {
            if (_currentCabinetCoef == null)
            {
                ShowMessage(_strFirstCorrect);
                CloseProcessingText();
                return;
            }

            Matrix resultDifferenceMatrix;
            if (ComputeCoef(out resultDifferenceMatrix))
            {
                _list.Add(resultDifferenceMatrix);
                // Matrices are multiplied left to right in list order. With a saved S followed by
                // new D1 and D2 the result is (S * D1) * D2; with a single entry the result is
                // that entry.
                if (_list.Count >= 2)
                {
                    _resultDifferenceMatrix = _operate.Multiply(_list[0], _list[1]);
                    for (int i = 2; i < _list.Count; i++)
                    {
                        _resultDifferenceMatrix = _operate.Multiply(_resultDifferenceMatrix, _list[i]);
                    }
                }
                else
                {
                    _resultDifferenceMatrix = _list[0];
                }

                RefreshProcessText(_strHandlingDifference);
                // Working on a copy keeps _currentCabinetCoef as the unmodified base for later
                // runs.
                ushort[] temp = new ushort[_currentCabinetCoef.Length];
                _currentCabinetCoef.CopyTo(temp, 0);

                if (!UseDifferenceCoef(_resultDifferenceMatrix, _pixelCols, _pixelRows, ref temp))
                {
                    ShowMessage(_strHandleFail);
                    CloseProcessingText();
                    return;
                }

                RefreshProcessText(_strUploadingCoef);
                if (!UploadCoef(temp, _pixelCols, _pixelRows))
                {
                    // Removing the appended matrix keeps _list equal to the matrices behind the
                    // last accepted upload. Returning here also skips SaveClearCoef, so the stored
                    // parameters keep their previous matrix.
                    _list.RemoveAt(_list.Count - 1);
                    CloseProcessingText();
                    return;
                }

                // Assigned only after the LCT confirmed the upload, so the finish button saves
                // only coefficients that reached the zone.
                _resultCoef = temp;
                // Auto-measure needs the option ticked and the measure column visible, and the
                // column is visible only when the colorimeter was connected at the time the
                // control was shown.
                if (checkBox_ClearAutoMeas.Checked && (dataGridView_chroma.Columns["Column_Meas"].Visible))
                {
                    RefreshProcessText(_strMesing);
                    Thread.Sleep(500);
                    // Resetting before each colour stops a signal left over from an earlier
                    // reading from satisfying the next wait.
                    _manualResetEvent.Reset();
                    if (!MeasValue(LEDColorType.Red))
                    {
                        CloseProcessingText();
                        return;
                    }

                    // The event is released even when the colorimeter reports an error, so a
                    // failed reading still lets the next colour proceed. Only 10 s without any
                    // reply ends the run with the timeout message.
                    if (!_manualResetEvent.WaitOne(10 * 1000))
                    {
                        ShowMessage(str_MeasureOverTime);
                        CloseProcessingText();
                        return;
                    }

                    _manualResetEvent.Reset();
                    if (!MeasValue(LEDColorType.Green))
                    {
                        CloseProcessingText();
                        return;
                    }
                    if (!_manualResetEvent.WaitOne(10 * 1000))
                    {
                        ShowMessage(str_MeasureOverTime);
                        CloseProcessingText();
                        return;
                    }

                    _manualResetEvent.Reset();
                    if (!MeasValue(LEDColorType.Blue))
                    {
                        CloseProcessingText();
                        return;
                    }

                    if (!_manualResetEvent.WaitOne(10 * 1000))
                    {
                        ShowMessage(str_MeasureOverTime);
                        CloseProcessingText();
                        return;
                    }

                    _manualResetEvent.Reset();
                    if (!MeasValue(LEDColorType.White))
                    {
                        CloseProcessingText();
                        return;
                    }

                    if (!_manualResetEvent.WaitOne(10 * 1000))
                    {
                        ShowMessage(str_MeasureOverTime);
                        CloseProcessingText();
                        return;
                    }
                }
            }

            // Reached after a full run and also when ComputeCoef failed; in both cases the current
            // product, if any, is written to the bound parameters.
            if (_resultDifferenceMatrix != null)
            {
                SaveClearCoef();
            }
            CloseProcessingText();
        }

        /// <summary>
        /// Shows one colour on the zone and asks the colorimeter for a reading. True only means the
        /// command was issued; the values arrive later through the data event that ComputeUpload
        /// waits for. Because ComputeUpload calls this on its worker thread, the UI is reached only
        /// through the marshalling helpers.
        /// </summary>
        private bool MeasValue(LEDColorType color)
        {
            // The grey level configured for red is used for every colour.
            int gray = ((CabinetParasData)(Form_Main.BindingParas[0])).LedMeasLum[LEDColorType.Red];
            if (!Form_Main.IsCabSizeSetted)
            {
                if ((_infoTable != null) && (_infoTable.Contains("str_PleaseSetCabCoeSize".ToLower())))
                {
                    str_PleaseSetCabCoeSize = (string)(_infoTable["str_PleaseSetCabCoeSize".ToLower()]);
                }
                ShowMessage(str_PleaseSetCabCoeSize);
                return false;
            }

            // A reading already in progress makes this return false without a message, and
            // ComputeUpload then ends the run.
            if (_bLightGunMeasing)
            {
                return false;
            }

            long resLCT3 = 0;
            // The section spans the whole zone with inclusive end coordinates, so a zone starting
            // at column 0 with 128 columns ends at column 127. The colour code is the enum value
            // plus one, the same code the grid sends for that row.
            resLCT3 = Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.CurrentZone.PixelBegCol,
                                                                           Form_Main.CurrentZone.PixelBegRow,
                                                                           Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                                                                           Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                                                                           gray, (int)color + 1, 0);
            if (resLCT3 != 0)
            {
                Form_Main.ErrLCTManager(resLCT3, this);
                return false;
            }

            // Correction is switched on so the displayed pattern uses the uploaded coefficients.
            resLCT3 = Form_Main.LCTCorrection.LCT3_EnableCorrection(true);
            if (resLCT3 != 0)
            {
                Form_Main.ErrLCTManager(resLCT3, this);
                return false;
            }

            if (!Form_Main.LightgunManager.IsLightGunConnected)
            {
                return false;
            }

            _curLedColor = color;

            Form_Main.LightgunManager.MeasType = Nova.Correct.ColorimeterManage.LightGunMeasType.Cs2000Level;
            // Handlers are reattached, removing before adding, so exactly one of each is
            // subscribed when the reading comes back.
            Form_Main.LightgunManager.PreMeasCompletedToManualEvent -= new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent);
            Form_Main.LightgunManager.ReciveMeasDataFromMannualEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent);
            Form_Main.LightgunManager.PreMeasCompletedToManualEvent += new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent);
            Form_Main.LightgunManager.ReciveMeasDataFromMannualEvent += new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent);
            Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);
            Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent += new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);

            // For these two colorimeter types the command goes out on a background thread and the
            // dialog offers cancel. This path starts no timeout counter and does not set
            // _bLightGunMeasing.
            if ((Form_Main.LightgunManager is CS150) || (Form_Main.LightgunManager is Nova.Correct.ColorimeterManage.Cs200))
            {
                Thread th = new Thread(() => Form_Main.LightgunManager.SendCmdToCS2000(Nova.Correct.ColorimeterManage.CS2000cmd.SendMeasureCmd));
                th.IsBackground = true;
                th.Start();
                ShowProcessingTextDialog(str_CalculatingMeasuringTime, true);
            }
            else
            {
                // Other colorimeters are commanded synchronously, and only after a successful send
                // are the one-second timeout counter and the busy flag started.
                Nova.Correct.ColorimeterManage.LightGunErrType resLightGun = Form_Main.LightgunManager.SendCmdToCS2000(Nova.Correct.ColorimeterManage.CS2000cmd.SendMeasureCmd);
                if (resLightGun != Nova.Correct.ColorimeterManage.LightGunErrType.ErrSuccess)
                {
                    Form_Main.ErrLightGunManager(resLightGun, this.ParentForm);
                    return false;
                }
                TimeOutStart();
                _bLightGunMeasing = true;

                if ((_infoTable != null) && (_infoTable.Contains("str_CalculatingMeasuringTime".ToLower())))
                {
                    str_CalculatingMeasuringTime = (string)(_infoTable["str_CalculatingMeasuringTime".ToLower()]);
                }
                ShowProcessingTextDialog(str_CalculatingMeasuringTime, false);
            }

            return true;
        }

        /// <summary>
        /// Shows a test pattern on the zone, enables correction, writes coef for the whole zone and
        /// then waits for the LCT's upload-result event. The zone rectangle is read from
        /// Form_Main.CurrentZone at call time. A failed step, a timeout or an exception makes it
        /// return false.
        /// </summary>
        private bool UploadCoef(ushort[] coef, int cols, int rows)
        {
            try
            {
                // The connection and cabinet-size checks come before any LCT call, and each shows
                // its own message.
                if (!Form_Main.IsLCTConnected)
                {
                    if ((_infoTable != null) && (_infoTable.Contains("str_LctNoConn".ToLower())))
                    {
                        str_LctNoConn = (string)(_infoTable["str_LctNoConn".ToLower()]);
                    }
                    ShowMessage(str_LctNoConn);
                    return false;
                }

                if (!Form_Main.IsCabSizeSetted)
                {
                    if ((_infoTable != null) && (_infoTable.Contains("str_PleaseSetCabCoeSize".ToLower())))
                    {
                        str_PleaseSetCabCoeSize = (string)(_infoTable["str_PleaseSetCabCoeSize".ToLower()]);
                    }
                    ShowMessage(str_PleaseSetCabCoeSize);
                    return false;
                }

                long resLCT3 = 0;
                // Grey level 30 with colour code 4, the code the grid's white row sends through
                // RowIndex + 1.
                resLCT3 = Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.CurrentZone.PixelBegCol,
                                                                           Form_Main.CurrentZone.PixelBegRow,
                                                                           Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                                                                           Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                                                                           30, 4, 0);
                if (resLCT3 != 0)
                {
                    Form_Main.ErrLCTManager(resLCT3, this);
                    return false;
                }

                resLCT3 = Form_Main.LCTCorrection.LCT3_EnableCorrection(true);
                if (resLCT3 != 0)
                {
                    Form_Main.ErrLCTManager(resLCT3, this);
                    return false;
                }

                // Other LCT versions receive coef unchanged.
                if (Form_Main.LCTVer == LCTVerType.Nepture)
                {
                    ushort[] scaled = new ushort[coef.Length];
                    for (int i = 0; i < coef.Length; i++)
                    {
                        // This scales a copy, so the caller's array, and therefore _resultCoef,
                        // keeps the unscaled values. A product fits in a ushort only for values
                        // below 2048, since 2047 * 32 = 65504; larger products are held at the limit.
                        scaled[i] = (ushort)Math.Min(coef[i] * 32, ushort.MaxValue);
                    }
                    coef = scaled;
                }

                // Reset just before writing so that only a result raised by this write can release
                // the wait below.
                _manualResetCoefEvent.Reset();
                resLCT3 = Form_Main.LCTCorrection.LCT3_WriteCoefficients(Form_Main.CurrentZone.PixelBegCol,
                                                                           Form_Main.CurrentZone.PixelBegRow,
                                                                           Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                                                                           Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                                                                           coef);

                if (resLCT3 != 0)
                {
                    Form_Main.ErrLCTManager(resLCT3, this);
                    return false;
                }

                // A wait of 120 s with no result returns false without a message, and
                // ComputeUpload then drops the new matrix.
                if (_manualResetCoefEvent.WaitOne(120 * 1000))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged here, and the method then returns false.
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_recordManage--recordUpLoadCoefs_Click--error!!!" + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Writes the zone's current coefficients to flash through the LCT. A nonzero result
        /// returns false with no message; success blocks the calling save thread for 15 s before it
        /// reports true.
        /// </summary>
        private bool SavetoFlash()
        {
            long resLCT3 = 0;
            resLCT3 = Form_Main.LCTCorrection.LCT3_WriteFlash(Form_Main.CurrentZone.PixelBegCol,
                                                                       Form_Main.CurrentZone.PixelBegRow,
                                                                       Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                                                                       Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1);
            if (resLCT3 != 0)
            {
                return false;
            }
            Thread.Sleep(15000);
            return true;
        }

        /// <summary>
        /// Stores coef with the cabinet name and the zone's inclusive pixel rectangle. Without a
        /// database object or an open connection it returns false silently; only a failed write
        /// shows a message.
        /// </summary>
        private bool SaveToDataBase(ushort[] coef)
        {
            if ((Form_Main.DBOperation != null) && (Form_Main.DBOperation.DBConnectionState == ConnectionState.Open))
            {
                Nova.Database.CabinetScreenAccessor.CabinetCoefsInfo info = new Nova.Database.CabinetScreenAccessor.CabinetCoefsInfo();
                info.BegPixCol = Form_Main.CurrentZone.PixelBegCol;
                info.BegPixRow = Form_Main.CurrentZone.PixelBegRow;
                info.CabinetName = _cabinetName;
                info.EndPixCol = Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1;
                info.EndPixRow = Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1;
                info.Coefficients = coef;

                Nova.Database.CabinetDBOperateResType resOperateDB = Form_Main.DBOperation.WriteCoficientEx(info);
                if (resOperateDB != Nova.Database.CabinetDBOperateResType.ResSuccess)
                {
                    ShowMessage(_strSavingDBFail);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save-thread body, in the fixed order flash, database, parameters; the first failure
        /// closes the dialog and skips the remaining steps. ComputeUpload has already stored the
        /// matrix in the parameters, so a failure here does not undo that.
        /// </summary>
        private void Save()
        {

            if (!SavetoFlash())
            {
                CloseProcessingText();
                return;
            }

            // The dialog is visible at this point, so ShowProcessingTextDialog closes it and opens
            // a new one with this text.
            ShowProcessingTextDialog(_strSavingDB, false);
            if (!SaveToDataBase(_resultCoef))
            {
                CloseProcessingText();
                return;
            }

            SaveClearCoef();
            CloseProcessingText();
        }

        /// <summary>
        /// Flattens the 3x3 result row-major into a new nine-element array on the bound parameters,
        /// the layout that VisibleChanged and crystalButton_Setting_Click read back. ComputeUpload
        /// checks the matrix for null first, and the finish button gets here only once _resultCoef
        /// is set, which happens after the matrix is assigned.
        /// </summary>
        private void SaveClearCoef()
        {
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix = new double[9];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[0] = _resultDifferenceMatrix[0, 0];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[1] = _resultDifferenceMatrix[0, 1];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[2] = _resultDifferenceMatrix[0, 2];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[3] = _resultDifferenceMatrix[1, 0];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[4] = _resultDifferenceMatrix[1, 1];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[5] = _resultDifferenceMatrix[1, 2];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[6] = _resultDifferenceMatrix[2, 0];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[7] = _resultDifferenceMatrix[2, 1];
            ((CabinetParasData)(Form_Main.BindingParas[0])).ResultDifferenceMatrix[8] = _resultDifferenceMatrix[2, 2];
        }

        /// <summary>
        /// Runs Save on a background thread, which does not keep the process alive. A fresh Thread
        /// is created whenever none exists or the previous one is no longer running.
        /// </summary>
        private void SaveCoef()
        {
            if ((_saveThread == null) || (_saveThread.ThreadState != System.Threading.ThreadState.Running))
            {
                _saveThread = null;
                _saveThread = new Thread(new ThreadStart(Save));
                _saveThread.IsBackground = true;
            }
            _saveThread.Start();
        }

        /// <summary>
        /// Starts ComputeUpload in the same way as SaveCoef, but leaves it as a foreground thread.
        /// </summary>
        private void ComputeAndUploadStart()
        {
            if ((_computeAndUploadThread == null) || (_computeAndUploadThread.ThreadState != System.Threading.ThreadState.Running))
            {
                _computeAndUploadThread = null;
                _computeAndUploadThread = new Thread(new ThreadStart(ComputeUpload));
            }
            _computeAndUploadThread.Start();
        }

        /// <summary>
        /// Reads only the red, green and blue rows, so white is ignored: Cx goes to x, Cy to y and
        /// luminance to z. An empty cell (null Value) or text that double.Parse rejects under the
        /// current culture raises an exception, which is caught and gives false. The outputs are
        /// created first, so they are assigned even then.
        /// </summary>
        private bool GetCorrectedValue(out CIEValue cieRed, out CIEValue cieGreen, out CIEValue cieBlue)
        {
            cieRed = new CIEValue();
            cieGreen = new CIEValue();
            cieBlue = new CIEValue();

            try
            {
                cieRed.x = double.Parse(dataGridView_chroma.Rows[0].Cells["Column_Cx"].Value.ToString());
                cieRed.y = double.Parse(dataGridView_chroma.Rows[0].Cells["Column_Cy"].Value.ToString());
                cieRed.z = double.Parse(dataGridView_chroma.Rows[0].Cells["Column_Lum"].Value.ToString());

                cieGreen.x = double.Parse(dataGridView_chroma.Rows[1].Cells["Column_Cx"].Value.ToString());
                cieGreen.y = double.Parse(dataGridView_chroma.Rows[1].Cells["Column_Cy"].Value.ToString());
                cieGreen.z = double.Parse(dataGridView_chroma.Rows[1].Cells["Column_Lum"].Value.ToString());

                cieBlue.x = double.Parse(dataGridView_chroma.Rows[2].Cells["Column_Cx"].Value.ToString());
                cieBlue.y = double.Parse(dataGridView_chroma.Rows[2].Cells["Column_Cy"].Value.ToString());
                cieBlue.z = double.Parse(dataGridView_chroma.Rows[2].Cells["Column_Lum"].Value.ToString());
            }
            catch (Exception ex)
            {
                Debug.WriteLine(_strGetOrgValueFail + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds two matrices whose rows are the XYZ tristimulus values of red, green and blue:
        /// XYZAimW from the targets and XYZW from the grid. When XYZW is invertible, differenceCtrl
        /// = XYZAimW * inverse(XYZW), so differenceCtrl * XYZW reproduces the targets;
        /// GetTransportMartrix of it is returned. Missing targets or unparsable grid values return
        /// false.
        /// </summary>
        private bool ComputeCoef(out Matrix differenceCoef)
        {
            differenceCoef = new Matrix(3, 3);
            MatrixOperation matOpr = new MatrixOperation();

            double tempY;
            SerializableDictionary<LEDColorType, MonoChroma> ledCIEAim = ((CabinetParasData)(Form_Main.BindingParas[0])).LedCIEAim;
            if (ledCIEAim == null)
            {
                return false;
            }

            CIEValue redCorrect;
            CIEValue greenCorrect;
            CIEValue blueCorrect;
            if (!GetCorrectedValue(out redCorrect, out greenCorrect, out blueCorrect))
            {
                return false;
            }

            Matrix XYZAimW = new Matrix(3, 3);
            // Conversion from xyY: X = Y / y * x, the luminance is Y, and Z = Y / y * (1 - x - y).
            // For a red target with luminance 100, x 0.64 and y 0.33: Y / y ≈ 303.03, X ≈ 193.94,
            // Z ≈ 9.09.
            tempY = (double)ledCIEAim[LEDColorType.Red].LedLum / ledCIEAim[LEDColorType.Red].LedCy;
            XYZAimW[0, 0] = tempY * ledCIEAim[LEDColorType.Red].LedCx;
            XYZAimW[0, 1] = ledCIEAim[LEDColorType.Red].LedLum;
            XYZAimW[0, 2] = tempY * (1 - ledCIEAim[LEDColorType.Red].LedCx - ledCIEAim[LEDColorType.Red].LedCy);

            tempY = (double)ledCIEAim[LEDColorType.Green].LedLum / ledCIEAim[LEDColorType.Green].LedCy;
            XYZAimW[1, 0] = tempY * ledCIEAim[LEDColorType.Green].LedCx;
            XYZAimW[1, 1] = ledCIEAim[LEDColorType.Green].LedLum;
            XYZAimW[1, 2] = tempY * (1 - ledCIEAim[LEDColorType.Green].LedCx - ledCIEAim[LEDColorType.Green].LedCy);

            tempY = (double)ledCIEAim[LEDColorType.Blue].LedLum / ledCIEAim[LEDColorType.Blue].LedCy;
            XYZAimW[2, 0] = tempY * ledCIEAim[LEDColorType.Blue].LedCx;
            XYZAimW[2, 1] = ledCIEAim[LEDColorType.Blue].LedLum;
            XYZAimW[2, 2] = tempY * (1 - ledCIEAim[LEDColorType.Blue].LedCx - ledCIEAim[LEDColorType.Blue].LedCy);

            Matrix differenceCtrl = new Matrix(3, 3);
            Matrix XYZW = new Matrix(3, 3);
            // The measured rows use the same conversion, with the luminance carried in z.
            tempY = redCorrect.z / redCorrect.y;
            XYZW[0, 0] = tempY * redCorrect.x;
            XYZW[0, 1] = redCorrect.z;
            XYZW[0, 2] = tempY * (1 - redCorrect.x - redCorrect.y);

            tempY = greenCorrect.z / greenCorrect.y;
            XYZW[1, 0] = tempY * greenCorrect.x;
            XYZW[1, 1] = greenCorrect.z;
            XYZW[1, 2] = tempY * (1 - greenCorrect.x - greenCorrect.y);

            tempY = blueCorrect.z / blueCorrect.y;
            XYZW[2, 0] = tempY * blueCorrect.x;
            XYZW[2, 1] = blueCorrect.z;
            XYZW[2, 2] = tempY * (1 - blueCorrect.x - blueCorrect.y);

            Matrix XYZWInverse = new Matrix(3, 3);
            XYZWInverse = matOpr.GetInverseMartrix(XYZW);
            differenceCtrl = matOpr.Multiply(XYZAimW, XYZWInverse);

            differenceCoef = matOpr.GetTransportMartrix(differenceCtrl);
            return true;
        }

        /// <summary>
        /// A click on a row's colour cell lights that colour on the zone. A click on its measure
        /// cell, while that column is shown, also lights it and asks the colorimeter for a reading.
        /// Header clicks (row index -1) do nothing.
        /// </summary>
        private void dataGridView_chroma_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Form_Main.LightgunManager != null)
            {
                Form_Main.LightgunManager.PreMeasCompletedToManualEvent -= new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent);
                Form_Main.LightgunManager.ReciveMeasDataFromMannualEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent);
                Form_Main.LightgunManager.PreMeasCompletedToManualEvent += new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent);
                Form_Main.LightgunManager.ReciveMeasDataFromMannualEvent += new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent);
                Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent -= new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);
                Form_Main.LightgunManager.ReciveMeasDataFromAutoEvent += new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent);
            }

            // The grey level configured for red is used for every row.
            int gray = ((CabinetParasData)(Form_Main.BindingParas[0])).LedMeasLum[LEDColorType.Red];
            if ((e.ColumnIndex == dataGridView_chroma.Columns["Column_Color"].Index) && (e.RowIndex != -1))
            {
                if (!Form_Main.IsCabSizeSetted)
                {
                    if ((_infoTable != null) && (_infoTable.Contains("str_PleaseSetCabCoeSize".ToLower())))
                    {
                        str_PleaseSetCabCoeSize = (string)(_infoTable["str_PleaseSetCabCoeSize".ToLower()]);
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str_PleaseSetCabCoeSize, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.InfoIcon);
                    return;
                }

                if (_bLightGunMeasing)
                {
                    return;
                }

                long resLCT3 = 0;
                // The colour code is the row index plus one, from 1 for red to 4 for white.
                resLCT3 = Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.CurrentZone.PixelBegCol,
                                                                               Form_Main.CurrentZone.PixelBegRow,
                                                                               Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                                                                               Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                                                                               gray, e.RowIndex + 1, 0);
                if (resLCT3 != 0)
                {
                    Form_Main.ErrLCTManager(resLCT3, this);
                    return;
                }

                resLCT3 = Form_Main.LCTCorrection.LCT3_EnableCorrection(true);
                if (resLCT3 != 0)
                {
                    Form_Main.ErrLCTManager(resLCT3, this);
                    return;
                }
            }

            if (dataGridView_chroma.Columns["Column_Meas"].Visible)
            {
                if ((e.ColumnIndex == dataGridView_chroma.Columns["Column_Meas"].Index) && (e.RowIndex != -1))
                {
                    if (!Form_Main.IsCabSizeSetted)
                    {
                        if ((_infoTable != null) && (_infoTable.Contains("str_PleaseSetCabCoeSize".ToLower())))
                        {
                            str_PleaseSetCabCoeSize = (string)(_infoTable["str_PleaseSetCabCoeSize".ToLower()]);
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str_PleaseSetCabCoeSize, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.InfoIcon);
                        return;
                    }

                    if (_bLightGunMeasing)
                    {
                        return;
                    }

                    long resLCT3 = 0;
                    resLCT3 = Form_Main.LCTCorrection.LCT3_SetDisplaySection(Form_Main.CurrentZone.PixelBegCol,
                                                                               Form_Main.CurrentZone.PixelBegRow,
                                                                               Form_Main.CurrentZone.PixelBegCol + Form_Main.CurrentZone.PixelColCount - 1,
                                                                               Form_Main.CurrentZone.PixelBegRow + Form_Main.CurrentZone.PixelRowCount - 1,
                                                                               gray, e.RowIndex + 1, 0);
                    if (resLCT3 != 0)
                    {
                        Form_Main.ErrLCTManager(resLCT3, this);
                        return;
                    }

                    resLCT3 = Form_Main.LCTCorrection.LCT3_EnableCorrection(true);
                    if (resLCT3 != 0)
                    {
                        Form_Main.ErrLCTManager(resLCT3, this);
                        return;
                    }

                    if (!Form_Main.LightgunManager.IsLightGunConnected)
                    {
                        return;
                    }

                    // The row index is cast directly to LEDColorType, so grid rows must follow the
                    // enum's order.
                    _curLedColor = (LEDColorType)e.RowIndex;
                    Form_Main.LightgunManager.MeasType = Nova.Correct.ColorimeterManage.LightGunMeasType.Cs2000Level;
                    if ((Form_Main.LightgunManager is CS150) || (Form_Main.LightgunManager is Nova.Correct.ColorimeterManage.Cs200))
                    {
                        //应该在子线程里面发送，否则因为怕发送测量指令太快，会等待1.7s，阻塞主线程，比如执行代码过快，那么就会导致LCT为执行完就被关断发送了
                        Thread th = new Thread(() => Form_Main.LightgunManager.SendCmdToCS2000(Nova.Correct.ColorimeterManage.CS2000cmd.SendMeasureCmd));
                        th.IsBackground = true;
                        th.Start();
                        ShowProcessingTextDialog(str_CalculatingMeasuringTime, true);
                    }
                    else
                    {
                        Nova.Correct.ColorimeterManage.LightGunErrType resLightGun = Form_Main.LightgunManager.SendCmdToCS2000(Nova.Correct.ColorimeterManage.CS2000cmd.SendMeasureCmd);
                        if (resLightGun != Nova.Correct.ColorimeterManage.LightGunErrType.ErrSuccess)
                        {
                            Form_Main.ErrLightGunManager(resLightGun, this.ParentForm);
                            return;
                        }
                        TimeOutStart();
                        _bLightGunMeasing = true;

                        if ((_infoTable != null) && (_infoTable.Contains("str_CalculatingMeasuringTime".ToLower())))
                        {
                            str_CalculatingMeasuringTime = (string)(_infoTable["str_CalculatingMeasuringTime".ToLower()]);
                        }
                        ShowProcessingTextDialog(str_CalculatingMeasuringTime, false);
                    }

                }
            }
        }

        /// <summary>
        /// Fires once per second while enabled and marshals itself to the UI thread. After more
        /// than _measureTimeOut ticks it stops the timer, which also clears the busy flag, and
        /// reports the timeout.
        /// </summary>
        private void _timerOut_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Timers.ElapsedEventHandler(_timerOut_Elapsed), new object[] { sender, e });
                return;
            }

            _timeOut++;
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName + "-----超时计时中:" + _timeOut);
            if (_timeOut > _measureTimeOut)
            {
                TimeOutStop();
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str_MeasureOverTime, str_TitleInfo,
                                                      MessageBoxButtons.OK);
                CloseProcessingText();
            }
        }

        /// <summary>
        /// Starts counting from zero; it does not set _bLightGunMeasing, which callers set
        /// themselves.
        /// </summary>
        private void TimeOutStart()
        {
            _timeOut = 0;
            _timerOut.Enabled = true;
        }

        /// <summary>
        /// Stopping also clears the busy flag, so every path that stops the timeout allows a new
        /// reading.
        /// </summary>
        private void TimeOutStop()
        {
            _timeOut = 0;
            _bLightGunMeasing = false;
            _timerOut.Enabled = false;
        }

        /// <summary>
        /// 向DataGridView中添加测量数据
        /// </summary>
        /// <param name="measData"></param>
        public void AddMeasDataToDatagridView(Nova.Correct.ColorimeterManage.MeasureDataInfo measData)
        {
            // An unlisted colour leaves i at 0, so its values land in the red row.
            int i = 0;
            switch (_curLedColor)
            {
                case LEDColorType.Red:
                    i = 0;
                    break;
                case LEDColorType.Green:
                    i = 1;
                    break;
                case LEDColorType.Blue:
                    i = 2;
                    break;
                case LEDColorType.White:
                    i = 3;
                    break;
                default:
                    break;
            }
            // Values are written as received, without the rounding and range limits that
            // CellValidating applies to typed input.
            dataGridView_chroma.Rows[i].Cells["Column_Cx"].Value = measData.Cx;
            dataGridView_chroma.Rows[i].Cells["Column_Cy"].Value = measData.Cy;
            dataGridView_chroma.Rows[i].Cells["Column_Lum"].Value = measData.Lv;
        }

        /// <summary>
        /// 接收从自动测量界面发来的的数据结果(通常用于自动调节出来的、与工单中的进度不同时)
        /// </summary>
        /// <param name="Args">测量数据</param>
        private void LightgunManager_ReciveMeasDataFromAutoEvent(object sender, Nova.Correct.ColorimeterManage.ReciveMeasureDataEventArgs Args)
        {
            // This handler only ends the busy state and closes the dialog; it neither fills the
            // grid nor releases ComputeUpload's wait.
            if (this.InvokeRequired)
            {
                this.Invoke(new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromAutoEvent), new object[] { sender, Args });
                return;
            }
            _bLightGunMeasing = false;
            CloseProcessingText();
        }

        /// <summary>
        /// 预测量完成事件(并做出相应动作)
        /// </summary>
        private void LightgunManager_PreMeasCompletedToManualEvent(object sender, Nova.Correct.ColorimeterManage.PreMeasureEventArgs Args)
        {
            // Stopping and then restarting the counter gives the reading a fresh timeout window
            // once the device reports how long it will take. Because TimeOutStop clears
            // _bLightGunMeasing and TimeOutStart does not set it, the busy flag is already false
            // after a successful pre-measurement.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Nova.Correct.ColorimeterManage.PreMeasureEventHandler(LightgunManager_PreMeasCompletedToManualEvent), new object[] { sender, Args });
                    return;
                }

                TimeOutStop();
                if (Args.Res == Nova.Correct.ColorimeterManage.LightGunErrType.ErrSuccess)
                {
                    TimeOutStart();
                    // Only a visible dialog receives the time text; otherwise the counter restarts
                    // without any visible change.
                    if ((_frmProcessing != null) && (_frmProcessing.Visible))
                    {
                        if ((_infoTable != null) && (_infoTable.Contains("str_MeasingTime".ToLower())))
                        {
                            str_MeasingTime = (string)(_infoTable["str_MeasingTime".ToLower()]);
                        }
                        // A reported MeasureTime of 5, for example, shows the measuring text
                        // followed by "5s".
                        _frmProcessing.ProcessText = str_MeasingTime + Args.MeasureTime + "s";
                        _frmProcessing.Refresh();
                    }
                }
                else
                {
                    // On an error the timer is already stopped above, so this closes the dialog,
                    // clears the busy flag and reports the device error.
                    CloseProcessingText();
                    _bLightGunMeasing = false;
                    Form_Main.ErrLightGunManager(Args.Res, this.ParentForm);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_LightGun--_lightgunManager_PreMeasCompletedToManualEvent--ERROR!" + ex.ToString());
            }
        }

        /// <summary>
        /// 接收从手动测量界面发来的数据结果
        /// </summary>
        /// <param name="Args">测量数据</param>
        private void LightgunManager_ReciveMeasDataFromMannualEvent(object sender, Nova.Correct.ColorimeterManage.ReciveMeasureDataEventArgs Args)
        {
            // Ends a reading by clearing the busy state, the timer and the dialog, then puts
            // successful values into the row of _curLedColor or reports the device error.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Nova.Correct.ColorimeterManage.ReciveMeasureDataEventHandler(LightgunManager_ReciveMeasDataFromMannualEvent), new object[] { sender, Args });
                    return;
                }

                _bLightGunMeasing = false;
                TimeOutStop();
                CloseProcessingText();
                if (Args.Res == Nova.Correct.ColorimeterManage.LightGunErrType.ErrSuccess)
                {
                    AddMeasDataToDatagridView(Args.MeasData);
                    Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_LightGun--_lightgunManager_ReciveMeasDataFromMannualEvent---收到数据！值：" + Args.MeasData.Lv + "," + Args.MeasData.Cx + "," + Args.MeasData.Cy);
                }
                else
                {
                    Form_Main.ErrLightGunManager(Args.Res, this.ParentForm);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:Tab_LightGun--_lightgunManager_ReciveMeasDataFromMannualEvent--ERROR!" + ex.ToString());
            }

            // Placed outside the try so ComputeUpload is released even after an error or
            // exception. The early return after Invoke skips this line, so only the UI-thread call
            // sets the event, once per reading.
            _manualResetEvent.Set();
        }

        private delegate void ShowMessageHandler(string message);

        /// <summary>
        /// Uses Invoke, which waits, so a worker thread calling this stays blocked until the
        /// message box is dismissed.
        /// </summary>
        private void ShowMessage(string message)
        {
            if (this.ParentForm.InvokeRequired)
            {
                ShowMessageHandler showMessageHandler = new ShowMessageHandler(ShowMessage);
                this.ParentForm.Invoke(showMessageHandler, new object[] { message });
                return;
            }

            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, str_TitleInfo, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.InfoIcon);
        }

        /// <summary>
        /// Reuses the existing dialog unless none exists or it was disposed; a newly created one
        /// has no cancel button.
        /// </summary>
        private void ShowProcessingForm(Form parentFrom, string processText, Point locationOff)
        {
            if ((_frmProcessing == null) || (_frmProcessing.IsDisposed))
            {
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.IsShowCancelButton = false;
            }

            _frmProcessing.LocationOff = locationOff;
            _frmProcessing.ShowProcessText(parentFrom, processText);
            _frmProcessing.Refresh();
        }

        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);
        /// <summary>
        /// BeginInvoke does not wait, so a worker thread carries on while the dialog appears. A
        /// visible dialog is closed and replaced, keeping a single dialog on screen; the downward
        /// shift by one dialog height applies only to a dialog created when none was usable.
        /// </summary>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
                return;
            }

            if ((_frmProcessing == null) || (_frmProcessing.IsDisposed))
            {
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.Location = new Point(_frmProcessing.Location.X, _frmProcessing.Location.Y + _frmProcessing.Height);
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }

            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing(50);
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }

            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.ShowProcessTextDialog(this.ParentForm, processText);
        }

        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {

        }

        private delegate void RefreshProcessTextDelegate(string processText);
        /// <summary>
        /// Queued to the UI thread without waiting; if no dialog is visible when it runs, the text
        /// is dropped.
        /// </summary>
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), new object[] { processText });
                return;
            }

            if ((_frmProcessing == null) || (_frmProcessing.IsDisposed) || (!_frmProcessing.Visible))
            {
                return;
            }
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);
            _frmProcessing.RefreshText(this.ParentForm, processText);
        }

        private delegate void NoParasDelegate();
        /// <summary>
        /// Waits for the UI thread to close and dispose the dialog. The disposed instance stays in
        /// _frmProcessing, which is why the show and refresh paths check IsDisposed.
        /// </summary>
        private void CloseProcessingText()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
                return;
            }

            if (_frmProcessing != null)
            {
                _frmProcessing.Close();
                _frmProcessing.Dispose();
            }
        }


        /// <summary>
        /// 将差异用于校正系数
        /// </summary>
        /// <param name="differenceCoef">差异系数</param>
        /// <param name="cols">模组列数</param>
        /// <param name="rows">模组行数</param>
        /// <param name="coef">校正系数</param>
        /// <returns>处理结果</returns>
        public static bool UseDifferenceCoef(Matrix differenceCoef, int cols, int rows, ref ushort[] coef)
        {
            // Each pixel needs nine values, so 4 columns by 2 rows require exactly 72; any other
            // length returns false and leaves coef untouched.
            if (coef.Length != cols * rows * 9)
            {
                return false;
            }

            int index = 0;

            MatrixOperation matOpr = new MatrixOperation();
            Matrix coefMatrix = new Matrix(3, 3);
            Matrix coefMatrixAfter = new Matrix(3, 3);
            // Looping over rows then columns matches the row-major index formula below.
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    // With 4 columns, the block for pixel row 1, column 2 starts at (1 * 4 + 2) *
                    // 9 = 54.
                    index = (i * cols + j) * 9;

                    // Stored values are fixed-point, with CoefficientCreator.One standing for 1.0;
                    // dividing turns them into plain factors.
                    coefMatrix[0, 0] = ((double)coef[index]) / CoefficientCreator.One;
                    coefMatrix[0, 1] = ((double)coef[index + 1]) / CoefficientCreator.One;
                    coefMatrix[0, 2] = ((double)coef[index + 2]) / CoefficientCreator.One;
                    coefMatrix[1, 0] = ((double)coef[index + 3]) / CoefficientCreator.One;
                    coefMatrix[1, 1] = ((double)coef[index + 4]) / CoefficientCreator.One;
                    coefMatrix[1, 2] = ((double)coef[index + 5]) / CoefficientCreator.One;
                    coefMatrix[2, 0] = ((double)coef[index + 6]) / CoefficientCreator.One;
                    coefMatrix[2, 1] = ((double)coef[index + 7]) / CoefficientCreator.One;
                    coefMatrix[2, 2] = ((double)coef[index + 8]) / CoefficientCreator.One;

                    // The pixel's own matrix is on the left, so the new block is C * D for pixel
                    // matrix C and difference matrix D.
                    coefMatrixAfter = matOpr.Multiply(coefMatrix, differenceCoef);
                    string temp = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\r\n", coefMatrixAfter[0, 0], coefMatrixAfter[0, 1], coefMatrixAfter[0, 2], coefMatrixAfter[1, 0], coefMatrixAfter[1, 1], coefMatrixAfter[1, 2], coefMatrixAfter[2, 0], coefMatrixAfter[2, 1], coefMatrixAfter[2, 2]);
                    // Negative entries are raised to 0, since a ushort cannot hold them.
                    if (coefMatrixAfter[0, 0] < 0)
                    {
                        coefMatrixAfter[0, 0] = 0;
                    }
                    if (coefMatrixAfter[0, 1] < 0)
                    {
                        coefMatrixAfter[0, 1] = 0;
                    }
                    if (coefMatrixAfter[0, 2] < 0)
                    {
                        coefMatrixAfter[0, 2] = 0;
                    }

                    if (coefMatrixAfter[1, 0] < 0)
                    {
                        coefMatrixAfter[1, 0] = 0;
                    }
                    if (coefMatrixAfter[1, 1] < 0)
                    {
                        coefMatrixAfter[1, 1] = 0;
                    }
                    if (coefMatrixAfter[1, 2] < 0)
                    {
                        coefMatrixAfter[1, 2] = 0;
                    }

                    if (coefMatrixAfter[2, 0] < 0)
                    {
                        coefMatrixAfter[2, 0] = 0;
                    }
                    if (coefMatrixAfter[2, 1] < 0)
                    {
                        coefMatrixAfter[2, 1] = 0;
                    }
                    if (coefMatrixAfter[2, 2] < 0)
                    {
                        coefMatrixAfter[2, 2] = 0;
                    }

                    // Converting back multiplies by One and drops the fraction, writing into the
                    // caller's array in place.
                    coef[index] = (ushort)(coefMatrixAfter[0, 0] * CoefficientCreator.One);
                    coef[index + 1] = (ushort)(coefMatrixAfter[0, 1] * CoefficientCreator.One);
                    coef[index + 2] = (ushort)(coefMatrixAfter[0, 2] * CoefficientCreator.One);
                    coef[index + 3] = (ushort)(coefMatrixAfter[1, 0] * CoefficientCreator.One);
                    coef[index + 4] = (ushort)(coefMatrixAfter[1, 1] * CoefficientCreator.One);
                    coef[index + 5] = (ushort)(coefMatrixAfter[1, 2] * CoefficientCreator.One);
                    coef[index + 6] = (ushort)(coefMatrixAfter[2, 0] * CoefficientCreator.One);
                    coef[index + 7] = (ushort)(coefMatrixAfter[2, 1] * CoefficientCreator.One);
                    coef[index + 8] = (ushort)(coefMatrixAfter[2, 2] * CoefficientCreator.One);
                }
            }
            return true;
        }

        #region TextBox输入处理

        /// <summary>
        /// The choice is written to the bound parameters immediately, not only when saving.
        /// </summary>
        private void checkBox_UseAllCabinet_Click(object sender, EventArgs e)
        {
            ((CabinetParasData)(Form_Main.BindingParas[0])).IsUseDifferenceCoef = checkBox_UseAllCabinet.Checked;
        }

        /// <summary>
        /// Lets through digits, a single decimal point and backspace (char 8); every other key,
        /// including a minus sign, is swallowed.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
                return;
            }

            if (textBox.Text.Contains(".") && (e.KeyChar == '.'))
            {
                e.Handled = true;
                return;
            }

            if ((e.KeyChar != (char)8) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every text edit in the grid goes through TextBox_KeyPress.
        /// </summary>
        private void dataGridView_chroma_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
        }

        /// <summary>
        /// Column indices follow the layout order, with 2 for luminance, 3 for Cx and 4 for Cy.
        /// Chromaticity in the red, green and blue rows is held to a fixed range per colour, with
        /// empty or unparsable text becoming the lower bound, and their luminance is defaulted,
        /// rounded and capped. The white row is left alone.
        /// </summary>
        private void dataGridView_chroma_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Red limits are Cx 0.38 to 0.74 and Cy 0.12 to 0.51, so a typed 0.80 becomes 0.74 and
            // a blank becomes 0.38.
            if (e.RowIndex == 0)
            {
                if (e.ColumnIndex == 3)
                {
                    double x;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        x = 0.38;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out x))
                    {
                        x = 0.38;
                    }

                    if (x < 0.38)
                    {
                        x = 0.38;
                    }
                    else if (x > 0.74)
                    {
                        x = 0.74;
                    }

                    if ((x < 0.38) || (x > 0.74))
                    {
                        e.Cancel = true;
                    }

                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = x;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
                else if (e.ColumnIndex == 4)
                {
                    double y;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        y = 0.12;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out y))
                    {
                        y = 0.12;
                    }

                    if (y < 0.12)
                    {
                        y = 0.12;
                    }
                    else if (y > 0.51)
                    {
                        y = 0.51;
                    }

                    if ((y < 0.12) || (y > 0.51))
                    {
                        e.Cancel = true;
                    }

                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = y;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
            }
            else if (e.RowIndex == 1)
            {
                // Green limits are Cx 0 to 0.48 and Cy 0.33 to 1.
                if (e.ColumnIndex == 3)
                {
                    double x;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        x = 0;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out x))
                    {
                        x = 0;
                    }

                    if (x < 0)
                    {
                        x = 0;
                    }
                    else if (x > 0.48)
                    {
                        x = 0.48;
                    }

                    if ((x < 0) || (x > 0.48))
                    {
                        e.Cancel = true;
                    }

                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = x;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
                else if (e.ColumnIndex == 4)
                {
                    double y;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        y = 0.33;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out y))
                    {
                        y = 0.33;
                    }

                    if (y < 0.33)
                    {
                        y = 0.33;
                    }
                    else if (y > 1)
                    {
                        y = 1;
                    }

                    if ((y < 0.33) || (y > 1))
                    {
                        e.Cancel = true;
                    }

                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = y;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
            }
            else if (e.RowIndex == 2)
            {
                // Blue limits are Cx 0.03 to 0.42 and Cy 0 to 0.33.
                if (e.ColumnIndex == 3)
                {
                    double x;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        x = 0.03;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out x))
                    {
                        x = 0.03;
                    }

                    if (x < 0.03)
                    {
                        x = 0.03;
                    }
                    else if (x > 0.42)
                    {
                        x = 0.42;
                    }

                    if ((x < 0.03) || (x > 0.42))
                    {
                        e.Cancel = true;
                    }

                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = x;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
                else if (e.ColumnIndex == 4)
                {
                    double y;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        y = 0;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out y))
                    {
                        y = 0;
                    }

                    if (y < 0)
                    {
                        y = 0;
                    }
                    else if (y > 0.33)
                    {
                        y = 0.33;
                    }

                    if ((y < 0) || (y > 0.33))
                    {
                        e.Cancel = true;
                    }

                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = y;
                    dgv.Rows[e.RowIndex].Cells[2].Style = dgv.DefaultCellStyle;
                    dgv.Rows[e.RowIndex].Cells[3].Style = dgv.DefaultCellStyle;
                }
            }

            // Luminance that is empty or unparsable becomes 1 and is then rounded to two decimals
            // and capped at 20000, so 123.456 becomes 123.46 and 25000 becomes 20000.
            if (e.RowIndex != 3)
            {
                if (e.ColumnIndex == 2)
                {
                    double temp = 1;
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        temp = 1;
                    }
                    else if (!double.TryParse(e.FormattedValue.ToString(), out temp))
                    {
                        temp = 1;
                    }

                    temp = Convert.ToDouble(temp.ToString("0.00"));
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = temp;
                    if (temp > 20000)
                    {
                        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 20000;
                    }
                }
                else if ((e.ColumnIndex == 3) || (e.ColumnIndex == 4))
                {
                    // The cast works because the range code above has just stored a double in this
                    // cell. Rounding to four decimals then turns 0.64128 into 0.6413.
                    double temp = (double)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    temp = Convert.ToDouble(temp.ToString("0.0000"));
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = temp;
                }
            }
        }

        #endregion TextBox输入处理

        /// <summary>
        /// Opens the advanced settings dialog modally with the saved matrix rebuilt row-major, or
        /// with null when the parameters hold none.
        /// </summary>
        private void crystalButton_Setting_Click(object sender, EventArgs e)
        {
            frm_ClearDifferenceConfig differenceConfig = new frm_ClearDifferenceConfig();

            Matrix resultDifferenceMatrix = null;
            var item = ((CabinetParasData)Form_Main.BindingParas.List[0]).ResultDifferenceMatrix;
            if (item != null)
            {
                resultDifferenceMatrix = new Matrix(3, 3);
                resultDifferenceMatrix[0, 0] = item[0];
                resultDifferenceMatrix[0, 1] = item[1];
                resultDifferenceMatrix[0, 2] = item[2];
                resultDifferenceMatrix[1, 0] = item[3];
                resultDifferenceMatrix[1, 1] = item[4];
                resultDifferenceMatrix[1, 2] = item[5];
                resultDifferenceMatrix[2, 0] = item[6];
                resultDifferenceMatrix[2, 1] = item[7];
                resultDifferenceMatrix[2, 2] = item[8];
            }

            differenceConfig.ResultDifferenceMatrix = resultDifferenceMatrix;
            differenceConfig.ShowDialog(this);
        }

        #region IDisposable 支持

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout setup. Besides sizes and text, it fixes the grid column order that CellValidating
        /// relies on by index and hides the apply-to-later-cabinets checkbox. It also wires the
        /// clear-difference button to crystalButton_ReSetTarget_Click, the finish button to
        /// crystalButton_Ok_Click and the advanced-settings button to crystalButton_Setting_Click.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            this.checkBox_UseAllCabinet = new System.Windows.Forms.CheckBox();
            this.crystalButton_Ok = new Nova.NVControl.CrystalButton();
            this.checkBox_ClearAutoMeas = new System.Windows.Forms.CheckBox();
            this.crystalButton_ClearDifference = new Nova.NVControl.CrystalButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridView_chroma = new System.Windows.Forms.DataGridView();
            this.Column_Color = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_Meas = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column_Lum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Cy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_SoftTargetValue = new System.Windows.Forms.GroupBox();
            this.label_TargetWhiteCy = new System.Windows.Forms.Label();
            this.label_TargetWhiteCx = new System.Windows.Forms.Label();
            this.labellabel_ViewTargetWhite = new System.Windows.Forms.Label();
            this.label_TargetWhiteLum = new System.Windows.Forms.Label();
            this.label_TargetGreenCy = new System.Windows.Forms.Label();
            this.label_TargetBlueCy = new System.Windows.Forms.Label();
            this.label_TargetRedCy = new System.Windows.Forms.Label();
            this.label_ViewTargetRed = new System.Windows.Forms.Label();
            this.label_TargetGreenCx = new System.Windows.Forms.Label();
            this.label_ViewTargetLum = new System.Windows.Forms.Label();
            this.label_TargetBlueCx = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label_TargetRedCx = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_TargetGreenLum = new System.Windows.Forms.Label();
            this.label_ViewTargetBlue = new System.Windows.Forms.Label();
            this.label_TargetBlueLum = new System.Windows.Forms.Label();
            this.label_ViewTargetGreen = new System.Windows.Forms.Label();
            this.label_TargetRedLum = new System.Windows.Forms.Label();
            this.groupBox_ClearBig = new System.Windows.Forms.GroupBox();
            this.childButton_HighSetting = new Nova.NVControl.CrystalButton();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chroma)).BeginInit();
            this.groupBox_SoftTargetValue.SuspendLayout();
            this.groupBox_ClearBig.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_UseAllCabinet
            // 
            this.checkBox_UseAllCabinet.Location = new System.Drawing.Point(382, 354);
            this.checkBox_UseAllCabinet.Name = "checkBox_UseAllCabinet";
            this.checkBox_UseAllCabinet.Size = new System.Drawing.Size(137, 32);
            this.checkBox_UseAllCabinet.TabIndex = 132;
            this.checkBox_UseAllCabinet.Text = "应用到后续箱体";
            this.checkBox_UseAllCabinet.UseVisualStyleBackColor = true;
            this.checkBox_UseAllCabinet.Visible = false;
            this.checkBox_UseAllCabinet.Click += new System.EventHandler(this.checkBox_UseAllCabinet_Click);
            // 
            // crystalButton_Ok
            // 
            this.crystalButton_Ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Ok.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Ok.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_Ok.ButtonCornorRadius = 3;
            this.crystalButton_Ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Ok.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Ok.IsButtonFoucs = false;
            this.crystalButton_Ok.Location = new System.Drawing.Point(440, 394);
            this.crystalButton_Ok.Name = "crystalButton_Ok";
            this.crystalButton_Ok.Size = new System.Drawing.Size(79, 32);
            this.crystalButton_Ok.TabIndex = 131;
            this.crystalButton_Ok.Text = "完成";
            this.crystalButton_Ok.UseVisualStyleBackColor = false;
            this.crystalButton_Ok.Click += new System.EventHandler(this.crystalButton_Ok_Click);
            // 
            // checkBox_ClearAutoMeas
            // 
            this.checkBox_ClearAutoMeas.Checked = true;
            this.checkBox_ClearAutoMeas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ClearAutoMeas.Location = new System.Drawing.Point(44, 356);
            this.checkBox_ClearAutoMeas.Name = "checkBox_ClearAutoMeas";
            this.checkBox_ClearAutoMeas.Size = new System.Drawing.Size(170, 32);
            this.checkBox_ClearAutoMeas.TabIndex = 130;
            this.checkBox_ClearAutoMeas.Text = "自动测量消除差异后亮色度";
            this.checkBox_ClearAutoMeas.UseVisualStyleBackColor = true;
            // 
            // crystalButton_ClearDifference
            // 
            this.crystalButton_ClearDifference.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ClearDifference.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ClearDifference.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ClearDifference.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.crystalButton_ClearDifference.ButtonCornorRadius = 3;
            this.crystalButton_ClearDifference.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ClearDifference.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ClearDifference.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ClearDifference.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ClearDifference.IsButtonFoucs = false;
            this.crystalButton_ClearDifference.Location = new System.Drawing.Point(220, 356);
            this.crystalButton_ClearDifference.Name = "crystalButton_ClearDifference";
            this.crystalButton_ClearDifference.Size = new System.Drawing.Size(133, 32);
            this.crystalButton_ClearDifference.TabIndex = 129;
            this.crystalButton_ClearDifference.Text = "消除差异";
            this.crystalButton_ClearDifference.UseVisualStyleBackColor = false;
            this.crystalButton_ClearDifference.Click += new System.EventHandler(this.crystalButton_ReSetTarget_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView_chroma);
            this.groupBox2.Location = new System.Drawing.Point(38, 179);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(481, 169);
            this.groupBox2.TabIndex = 128;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "校正后实测值";
            // 
            // dataGridView_chroma
            // 
            this.dataGridView_chroma.AllowUserToAddRows = false;
            this.dataGridView_chroma.AllowUserToResizeColumns = false;
            this.dataGridView_chroma.AllowUserToResizeRows = false;
            this.dataGridView_chroma.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_chroma.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridView_chroma.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_chroma.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Color,
            this.Column_Meas,
            this.Column_Lum,
            this.Column_Cx,
            this.Column_Cy});
            this.dataGridView_chroma.Location = new System.Drawing.Point(20, 30);
            this.dataGridView_chroma.MultiSelect = false;
            this.dataGridView_chroma.Name = "dataGridView_chroma";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_chroma.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridView_chroma.RowHeadersVisible = false;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_chroma.RowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridView_chroma.RowTemplate.Height = 23;
            this.dataGridView_chroma.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_chroma.Size = new System.Drawing.Size(444, 126);
            this.dataGridView_chroma.TabIndex = 126;
            this.dataGridView_chroma.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_chroma_CellValidating);
            this.dataGridView_chroma.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_chroma_EditingControlShowing);
            this.dataGridView_chroma.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_chroma_CellContentClick);
            // 
            // Column_Color
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.LightSkyBlue;
            this.Column_Color.DefaultCellStyle = dataGridViewCellStyle21;
            this.Column_Color.HeaderText = "颜色";
            this.Column_Color.Name = "Column_Color";
            this.Column_Color.ReadOnly = true;
            this.Column_Color.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Color.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_Color.Text = "R";
            // 
            // Column_Meas
            // 
            this.Column_Meas.HeaderText = "测量";
            this.Column_Meas.Name = "Column_Meas";
            this.Column_Meas.ReadOnly = true;
            // 
            // Column_Lum
            // 
            this.Column_Lum.HeaderText = "亮度";
            this.Column_Lum.Name = "Column_Lum";
            this.Column_Lum.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Lum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Cx
            // 
            this.Column_Cx.HeaderText = "Cx";
            this.Column_Cx.Name = "Column_Cx";
            this.Column_Cx.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Cx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Cy
            // 
            this.Column_Cy.HeaderText = "Cy";
            this.Column_Cy.Name = "Column_Cy";
            this.Column_Cy.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Cy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox_SoftTargetValue
            // 
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetWhiteCy);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetWhiteCx);
            this.groupBox_SoftTargetValue.Controls.Add(this.labellabel_ViewTargetWhite);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetWhiteLum);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetGreenCy);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetBlueCy);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetRedCy);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_ViewTargetRed);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetGreenCx);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_ViewTargetLum);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetBlueCx);
            this.groupBox_SoftTargetValue.Controls.Add(this.label30);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetRedCx);
            this.groupBox_SoftTargetValue.Controls.Add(this.label29);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetGreenLum);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_ViewTargetBlue);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetBlueLum);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_ViewTargetGreen);
            this.groupBox_SoftTargetValue.Controls.Add(this.label_TargetRedLum);
            this.groupBox_SoftTargetValue.Location = new System.Drawing.Point(38, 25);
            this.groupBox_SoftTargetValue.Name = "groupBox_SoftTargetValue";
            this.groupBox_SoftTargetValue.Size = new System.Drawing.Size(481, 148);
            this.groupBox_SoftTargetValue.TabIndex = 127;
            this.groupBox_SoftTargetValue.TabStop = false;
            this.groupBox_SoftTargetValue.Text = "软件设置目标值";
            // 
            // label_TargetWhiteCy
            // 
            this.label_TargetWhiteCy.AutoSize = true;
            this.label_TargetWhiteCy.Location = new System.Drawing.Point(345, 128);
            this.label_TargetWhiteCy.Name = "label_TargetWhiteCy";
            this.label_TargetWhiteCy.Size = new System.Drawing.Size(23, 12);
            this.label_TargetWhiteCy.TabIndex = 54;
            this.label_TargetWhiteCy.Text = "900";
            // 
            // label_TargetWhiteCx
            // 
            this.label_TargetWhiteCx.AutoSize = true;
            this.label_TargetWhiteCx.Location = new System.Drawing.Point(242, 128);
            this.label_TargetWhiteCx.Name = "label_TargetWhiteCx";
            this.label_TargetWhiteCx.Size = new System.Drawing.Size(23, 12);
            this.label_TargetWhiteCx.TabIndex = 53;
            this.label_TargetWhiteCx.Text = "900";
            // 
            // labellabel_ViewTargetWhite
            // 
            this.labellabel_ViewTargetWhite.AutoSize = true;
            this.labellabel_ViewTargetWhite.Location = new System.Drawing.Point(48, 127);
            this.labellabel_ViewTargetWhite.Name = "labellabel_ViewTargetWhite";
            this.labellabel_ViewTargetWhite.Size = new System.Drawing.Size(29, 12);
            this.labellabel_ViewTargetWhite.TabIndex = 51;
            this.labellabel_ViewTargetWhite.Text = "白：";
            // 
            // label_TargetWhiteLum
            // 
            this.label_TargetWhiteLum.AutoSize = true;
            this.label_TargetWhiteLum.Location = new System.Drawing.Point(144, 128);
            this.label_TargetWhiteLum.Name = "label_TargetWhiteLum";
            this.label_TargetWhiteLum.Size = new System.Drawing.Size(23, 12);
            this.label_TargetWhiteLum.TabIndex = 52;
            this.label_TargetWhiteLum.Text = "900";
            // 
            // label_TargetGreenCy
            // 
            this.label_TargetGreenCy.AutoSize = true;
            this.label_TargetGreenCy.Location = new System.Drawing.Point(345, 75);
            this.label_TargetGreenCy.Name = "label_TargetGreenCy";
            this.label_TargetGreenCy.Size = new System.Drawing.Size(23, 12);
            this.label_TargetGreenCy.TabIndex = 50;
            this.label_TargetGreenCy.Text = "900";
            // 
            // label_TargetBlueCy
            // 
            this.label_TargetBlueCy.AutoSize = true;
            this.label_TargetBlueCy.Location = new System.Drawing.Point(345, 101);
            this.label_TargetBlueCy.Name = "label_TargetBlueCy";
            this.label_TargetBlueCy.Size = new System.Drawing.Size(23, 12);
            this.label_TargetBlueCy.TabIndex = 49;
            this.label_TargetBlueCy.Text = "900";
            // 
            // label_TargetRedCy
            // 
            this.label_TargetRedCy.AutoSize = true;
            this.label_TargetRedCy.Location = new System.Drawing.Point(345, 49);
            this.label_TargetRedCy.Name = "label_TargetRedCy";
            this.label_TargetRedCy.Size = new System.Drawing.Size(23, 12);
            this.label_TargetRedCy.TabIndex = 48;
            this.label_TargetRedCy.Text = "900";
            // 
            // label_ViewTargetRed
            // 
            this.label_ViewTargetRed.AutoSize = true;
            this.label_ViewTargetRed.Location = new System.Drawing.Point(48, 48);
            this.label_ViewTargetRed.Name = "label_ViewTargetRed";
            this.label_ViewTargetRed.Size = new System.Drawing.Size(29, 12);
            this.label_ViewTargetRed.TabIndex = 36;
            this.label_ViewTargetRed.Text = "红：";
            // 
            // label_TargetGreenCx
            // 
            this.label_TargetGreenCx.AutoSize = true;
            this.label_TargetGreenCx.Location = new System.Drawing.Point(242, 75);
            this.label_TargetGreenCx.Name = "label_TargetGreenCx";
            this.label_TargetGreenCx.Size = new System.Drawing.Size(23, 12);
            this.label_TargetGreenCx.TabIndex = 47;
            this.label_TargetGreenCx.Text = "900";
            // 
            // label_ViewTargetLum
            // 
            this.label_ViewTargetLum.AutoSize = true;
            this.label_ViewTargetLum.Location = new System.Drawing.Point(143, 26);
            this.label_ViewTargetLum.Name = "label_ViewTargetLum";
            this.label_ViewTargetLum.Size = new System.Drawing.Size(29, 12);
            this.label_ViewTargetLum.TabIndex = 37;
            this.label_ViewTargetLum.Text = "亮度";
            // 
            // label_TargetBlueCx
            // 
            this.label_TargetBlueCx.AutoSize = true;
            this.label_TargetBlueCx.Location = new System.Drawing.Point(242, 101);
            this.label_TargetBlueCx.Name = "label_TargetBlueCx";
            this.label_TargetBlueCx.Size = new System.Drawing.Size(23, 12);
            this.label_TargetBlueCx.TabIndex = 46;
            this.label_TargetBlueCx.Text = "900";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(244, 26);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 38;
            this.label30.Text = "Cx";
            // 
            // label_TargetRedCx
            // 
            this.label_TargetRedCx.AutoSize = true;
            this.label_TargetRedCx.Location = new System.Drawing.Point(242, 49);
            this.label_TargetRedCx.Name = "label_TargetRedCx";
            this.label_TargetRedCx.Size = new System.Drawing.Size(23, 12);
            this.label_TargetRedCx.TabIndex = 45;
            this.label_TargetRedCx.Text = "900";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(347, 26);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 39;
            this.label29.Text = "Cy";
            // 
            // label_TargetGreenLum
            // 
            this.label_TargetGreenLum.AutoSize = true;
            this.label_TargetGreenLum.Location = new System.Drawing.Point(144, 75);
            this.label_TargetGreenLum.Name = "label_TargetGreenLum";
            this.label_TargetGreenLum.Size = new System.Drawing.Size(23, 12);
            this.label_TargetGreenLum.TabIndex = 44;
            this.label_TargetGreenLum.Text = "900";
            // 
            // label_ViewTargetBlue
            // 
            this.label_ViewTargetBlue.AutoSize = true;
            this.label_ViewTargetBlue.Location = new System.Drawing.Point(48, 100);
            this.label_ViewTargetBlue.Name = "label_ViewTargetBlue";
            this.label_ViewTargetBlue.Size = new System.Drawing.Size(29, 12);
            this.label_ViewTargetBlue.TabIndex = 40;
            this.label_ViewTargetBlue.Text = "蓝：";
            // 
            // label_TargetBlueLum
            // 
            this.label_TargetBlueLum.AutoSize = true;
            this.label_TargetBlueLum.Location = new System.Drawing.Point(144, 101);
            this.label_TargetBlueLum.Name = "label_TargetBlueLum";
            this.label_TargetBlueLum.Size = new System.Drawing.Size(23, 12);
            this.label_TargetBlueLum.TabIndex = 43;
            this.label_TargetBlueLum.Text = "900";
            // 
            // label_ViewTargetGreen
            // 
            this.label_ViewTargetGreen.AutoSize = true;
            this.label_ViewTargetGreen.Location = new System.Drawing.Point(48, 74);
            this.label_ViewTargetGreen.Name = "label_ViewTargetGreen";
            this.label_ViewTargetGreen.Size = new System.Drawing.Size(29, 12);
            this.label_ViewTargetGreen.TabIndex = 41;
            this.label_ViewTargetGreen.Text = "绿：";
            // 
            // label_TargetRedLum
            // 
            this.label_TargetRedLum.AutoSize = true;
            this.label_TargetRedLum.Location = new System.Drawing.Point(144, 49);
            this.label_TargetRedLum.Name = "label_TargetRedLum";
            this.label_TargetRedLum.Size = new System.Drawing.Size(23, 12);
            this.label_TargetRedLum.TabIndex = 42;
            this.label_TargetRedLum.Text = "900";
            // 
            // groupBox_ClearBig
            // 
            this.groupBox_ClearBig.Controls.Add(this.childButton_HighSetting);
            this.groupBox_ClearBig.Controls.Add(this.groupBox_SoftTargetValue);
            this.groupBox_ClearBig.Controls.Add(this.checkBox_UseAllCabinet);
            this.groupBox_ClearBig.Controls.Add(this.groupBox2);
            this.groupBox_ClearBig.Controls.Add(this.crystalButton_Ok);
            this.groupBox_ClearBig.Controls.Add(this.checkBox_ClearAutoMeas);
            this.groupBox_ClearBig.Controls.Add(this.crystalButton_ClearDifference);
            this.groupBox_ClearBig.Location = new System.Drawing.Point(17, 4);
            this.groupBox_ClearBig.Name = "groupBox_ClearBig";
            this.groupBox_ClearBig.Size = new System.Drawing.Size(556, 462);
            this.groupBox_ClearBig.TabIndex = 133;
            this.groupBox_ClearBig.TabStop = false;
            // 
            // childButton_HighSetting
            // 
            this.childButton_HighSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.childButton_HighSetting.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.childButton_HighSetting.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.childButton_HighSetting.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.childButton_HighSetting.ButtonCornorRadius = 3;
            this.childButton_HighSetting.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.childButton_HighSetting.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.childButton_HighSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.childButton_HighSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.childButton_HighSetting.IsButtonFoucs = false;
            this.childButton_HighSetting.Location = new System.Drawing.Point(44, 394);
            this.childButton_HighSetting.Name = "childButton_HighSetting";
            this.childButton_HighSetting.Size = new System.Drawing.Size(105, 32);
            this.childButton_HighSetting.TabIndex = 133;
            this.childButton_HighSetting.Text = "高级设置";
            this.childButton_HighSetting.UseVisualStyleBackColor = false;
            this.childButton_HighSetting.Click += new System.EventHandler(this.crystalButton_Setting_Click);
            // 
            // Tab_ClearDifference
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_ClearBig);
            this.Name = "Tab_ClearDifference";
            this.Size = new System.Drawing.Size(588, 559);
            this.Load += new System.EventHandler(this.Tab_ClearDifference_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_ClearDifference_VisibleChanged);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_chroma)).EndInit();
            this.groupBox_SoftTargetValue.ResumeLayout(false);
            this.groupBox_SoftTargetValue.PerformLayout();
            this.groupBox_ClearBig.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
