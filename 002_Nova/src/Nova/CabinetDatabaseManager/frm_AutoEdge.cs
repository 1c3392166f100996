/*
 * Lets the user pick cabinets and colours, computes one shared set of top, bottom, left and right
 * edge correction factors from their stored coefficients, previews the effect, and hands the
 * factors back through AutoEdgeInfo. The Generate button starts ComputePublicEdge on a worker
 * thread. That method loads each selected cabinet's database, stored edge factors and coefficients
 * into three collections, averages them per colour in GetEdgeByColor, and fills the edge grid
 * through UpdateEdge. The grid then acts as the working copy: Simulate and OK both read it back
 * with GetPublicEdge, so user edits there become the result. Calls from the worker to the UI go
 * through Invoke or BeginInvoke wrappers, and a processing dialog shows progress and sets the exit
 * flag that the worker polls.
 */
namespace Nova.CabinetDatabaseManager
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Nova.Resource.Language;
    using Nova.Windows.Forms;
    using Nova.Control;
    using Nova.Diagnostics;
    using Nova.Database;
    using Nova.Correct.Base;
    using Nova.Correct.Log;
    using static Nova.CabinetDatabaseManager.Common;
    using System.Collections;
    using Form_Processing = BriraRia.Cabinet.Form_Processing;

    public partial class frm_AutoEdge : Form
    {
        #region "提示字符串"

        /// <summary>
        /// These labels are static, so every instance shares them and a language update changes
        /// them for all. UpdateEdge writes them into the colour column and GetPublicEdge matches
        /// against them, so both calls must see the same text.
        /// </summary>
        private static string str_AutoRed = "红色";
        private static string str_AutoGreen = "绿色";
        private static string str_AutoBlue = "蓝色";

        #endregion

        #region "委托"
        /// <summary>
        /// Delegates that let the methods of the same name re-enter themselves on the UI thread
        /// when a call arrives from the worker thread.
        /// </summary>
        private delegate void RefreshProcessTextDelegate(string processText);
        private delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);
        private delegate void GetPublicEdgeDel();
        private delegate void NoParasDelegate();
        private delegate void ShowMessageDELE(string message, string messageType);
        private delegate void UpdateEdgeDel();
        #endregion

        #region "属性"
        /// <summary>
        /// Within this class, this flag and Lan are only forwarded to the processing dialog each
        /// time ShowProcessingTextDialog shows it. They are not applied to this form's own
        /// controls.
        /// </summary>
        private bool _isEnglish;
        public bool IsEnglish
        {
            get
            {
                return _isEnglish;
            }
            set
            {
                _isEnglish = value;
            }
        }

        /// <summary>
        /// Culture name forwarded to the processing dialog. It starts as the Chinese default until
        /// a caller sets it.
        /// </summary>
        private string _lan = "zh-CN";
        public string Lan
        {
            get
            {
                return _lan;
            }
            set
            {
                _lan = value;
            }
        }

        /// <summary>
        /// Maps the cabinet ID shown in the list to the value handed to FormMain.StaticGetDBOper
        /// and LoadDatabase. It must be set before the form loads, because the load handler
        /// enumerates it. ComputePublicEdge also looks up every selected ID here.
        /// </summary>
        private Dictionary<string, string> cabinetNames;
        /// <summary>
        /// 箱体名称键值列表
        /// </summary>
        public Dictionary<string, string> CabinetNames
        {
            get { return cabinetNames; }
            set { cabinetNames = value; }
        }

        /// <summary>
        /// Result object that the caller reads after OK. ComputePublicEdge replaces it with a new
        /// instance on every run, so a reference taken before a Generate run does not see later
        /// results. GetPublicEdge then overwrites the per-colour values in place from the grid.
        /// </summary>
        private AUTOEdgeCoeValueRGBInfo autoEdgeInfo = new AUTOEdgeCoeValueRGBInfo();

        /// <summary>
        /// 边缘修正因子信息
        /// </summary>
        public AUTOEdgeCoeValueRGBInfo AutoEdgeInfo
        {
            get { return autoEdgeInfo; }
            set { autoEdgeInfo = value; }
        }

        /// <summary>
        /// 边缘修正因子信息
        /// </summary>
        public class AUTOEdgeCoeValueRGBInfo
        {
            /// <summary>
            /// Holds one edge factor set per colour. ComputePublicEdge and GetPublicEdge assign the
            /// Red, Green and Blue members one at a time.
            /// </summary>
            private CoefBaseDealer.EdgeCoeValueRGB egdeCoefRGB = new CoefBaseDealer.EdgeCoeValueRGB();
            /// <summary>
            /// RGB
            /// </summary>
            public CoefBaseDealer.EdgeCoeValueRGB EgdeCoefRGB
            {
                get { return egdeCoefRGB; }
                set { egdeCoefRGB = value; }
            }

            /// <summary>
            /// Set to true only by ComputePublicEdge, for each colour checked at generation time.
            /// The simulation uses these flags, not the grid rows, to decide which colours to
            /// re-apply.
            /// </summary>
            private bool isRed;
            /// <summary>
            /// 是否需要R
            /// </summary>
            public bool IsRed
            {
                get { return isRed; }
                set { isRed = value; }
            }

            private bool isGreen;
            /// <summary>
            /// 是否需要G
            /// </summary>
            public bool IsGreen
            {
                get { return isGreen; }
                set { isGreen = value; }
            }

            private bool isBlue;
            /// <summary>
            /// 是否需要B
            /// </summary>
            public bool IsBlue
            {
                get { return isBlue; }
                set { isBlue = value; }
            }
        }
        #endregion

        #region "成员变量"
        /// <summary>
        /// One simulation entry per successfully read cabinet, holding its name, row and column
        /// counts and a coefficient copy. Each Generate run rebuilds the list, and each simulation
        /// overwrites the coefficient arrays.
        /// </summary>
        private List<Common.SimulateCabinet> cabinetsList = new List<Common.SimulateCabinet>();
        /// <summary>
        /// Coefficients exactly as read from each cabinet's database, keyed by cabinet ID.
        /// ComputePublicEdge adds to this and the next dictionary in the same loop step as
        /// cabinetsList, so all three hold the same cabinets.
        /// </summary>
        private Dictionary<string, CabinetScreenAccessor.CabinetCoefsInfo> ReadZoneInfoList = new Dictionary<string, CabinetScreenAccessor.CabinetCoefsInfo>();
        /// <summary>
        /// Edge factors already stored for each cabinet, or all ones where reading them failed.
        /// They are passed with the coefficients to CreatCoefChangeEdge both when averaging and
        /// when simulating.
        /// </summary>
        private Dictionary<string, CoefBaseDealer.EdgeCoeValueRGB> EdgeCoeValueRGBLsit = new Dictionary<string, CoefBaseDealer.EdgeCoeValueRGB>();
        /// <summary>
        /// 是否是有效数据
        /// </summary>
        private bool _isValid;
        /// <summary>
        /// 处理信息线程
        /// </summary>
        private Thread othread;

        /// <summary>
        /// 处理窗口
        /// </summary>
        private Form_Processing _frmProcessing;

        /// <summary>
        /// 是否退出
        /// </summary>
        private bool _isExit;

        /// <summary>
        /// Default Chinese texts. UpdateLanguage replaces any text whose lower-cased field name
        /// appears in the form's language table.
        /// </summary>
        string str_NoCabSelect = "当前没有选中箱体！";
        string str_AutoEdgeTip = "提示信息";
        string str_AutoReadDataing = "正在读取数据...";
        string str_AutoInvalidEdge = "没有有效的边缘修正因子信息！";
        string str_AutoCheckEdge = "请检查输入的是否全是数字！";
        string str_AutoReadCabName = "正在读取箱体：";
        string str_AutoNoCabSucced = "该数据库中没有校正成功的箱体！";
        string str_CabName = "箱体：";
        string str_AutoReadError = "读取数据失败！";
        string str_AutoPublicEdge = "正在计算公共边缘修正因子，请稍候...";
        string str_IsCancel = "正在取消...";
        string str_DataFormError = "数据格式错误!";
        string str_InputRange = "建议输入范围：0.95~1.05！";
        #endregion

        #region "构造"
        public frm_AutoEdge()
        {
            InitializeComponent();
            // Any close that does not run to the end of the OK handler leaves this Cancel as the
            // reported result.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region "窗体事件"
        #region "窗体加载 frm_AutoEdge_Load(object sender, EventArgs e)"
        private void frm_AutoEdge_Load(object sender, EventArgs e)
        {
            // Resets the font on the form and its direct child controls only. Controls nested
            // deeper, such as the simulation control inside the group box, are not reached by this
            // loop.
            Font = new Font("宋体", 9.0F);
            foreach (System.Windows.Forms.Control c in Controls)
            {
                c.Font = new Font("宋体", 9.0F);
            }
            // The loop above replaced the designer's underlined font on the tip label, so the
            // underline is restored here.
            label_Autopublictip.Font = new Font("宋体", 9.0F, FontStyle.Underline);

            dataGridView_CabinetList.Rows.Clear();
            // Adds one row per cabinet, then fills in the IDs in the dictionary's enumeration
            // order. A null CabinetNames throws at this point.
            dataGridView_CabinetList.Rows.Add(cabinetNames.Count);
            int i = 0;
            foreach (string key in cabinetNames.Keys)
            {
                dataGridView_CabinetList.Rows[i].Cells["ID"].Value = key;
                i++;
            }
            // All three colours start selected, so the first Generate run computes red, green and
            // blue.
            checkBox_Red.Checked = true;
            checkBox_Green.Checked = true;
            checkBox_Blue.Checked = true;

            // Control texts are translated first. Then this form's own string table is read and
            // applied to the message strings and column headers.
            string lanFileName = FormMain.LanFileName;
            MultiLanguageUtils.UpdateLanguage(lanFileName, this);

            //读取本窗体的字符串资源
            Hashtable tableStr;
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "frm_AutoEdge_String", out tableStr);

            UpdateLanguage(tableStr);   //更新调用语言
        }
        #endregion
        #region "生成按钮 button_ComputeEdge_Click(object sender, EventArgs e)"
        private void button_ComputeEdge_Click(object sender, EventArgs e)
        {
            // Earlier results and the preview are cleared before any check, so even a click that
            // is then rejected empties them.
            dataGridView_Edge.Rows.Clear();
            uC_Simulate1.Clear();
            // With no colour checked the handler returns without a message.
            if (checkBox_Red.Checked == false && checkBox_Green.Checked == false && checkBox_Blue.Checked == false)
            {
                return;
            }
            if (dataGridView_CabinetList.SelectedRows.Count == 0)
            {
                //当前没有选中箱体
                ShowMessage(str_NoCabSelect, str_AutoEdgeTip);
                return;
            }
            // The flag must be reset before the new worker starts; otherwise a cancel from an
            // earlier run would stop this run at its first check.
            _isExit = false;
            // The worker is started first and the processing dialog is shown after it. From then
            // on, everything the worker does to the UI goes through the marshalling wrappers.
            othread = new Thread(ComputePublicEdge);
            othread.Start();
            ShowProcessingTextDialog(str_AutoReadDataing, true);
        }
        #endregion
        #region "仿真按钮 button_Simulate_Click(object sender, EventArgs e)"

        private void button_Simulate_Click(object sender, EventArgs e)
        {
            // There is nothing to simulate until a Generate run has filled the grid.
            if (dataGridView_Edge.Rows.Count == 0)
            {
                return;
            }
            try
            {
                // Reads the grid, including any user edits, into autoEdgeInfo. Text that cannot be
                // converted, such as N/A, leaves _isValid false and stops the simulation with a
                // message.
                GetPublicEdge();
                if (!_isValid)
                {
                    ShowMessage(str_AutoInvalidEdge, str_AutoEdgeTip);
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(str_AutoInvalidEdge, str_AutoEdgeTip);
                return;
            }
            // Rebuilds each cabinet's simulated coefficients from the stored ones and the grid's
            // shared factors.
            int temp = cabinetsList.Count;
            for (int i = 0; i < temp; i++)
            {
                // Start each simulation from the coefficients as read, so factors are applied once.
                CabinetScreenAccessor.CabinetCoefsInfo readInfo = ReadZoneInfoList[cabinetsList[i].CabinetName];
                double[] readCoefs = new double[readInfo.Coefficients.Length];
                for (int j = 0; j < readCoefs.Length; j++)
                {
                    readCoefs[j] = readInfo.Coefficients[j];
                }
                cabinetsList[i].Coef = readCoefs;
                // Receives the final coefficients. Colours are applied in red, green, blue order,
                // each call taking the previous call's output, and only for the colours flagged in
                // autoEdgeInfo.
                double[] tempCoefs1 = new double[cabinetsList[i].Coef.Length];
                if (autoEdgeInfo.IsRed == true)
                {
                    double[] maxCabinetCoef;
                    // Each call receives the colour, the current coefficients, the cabinet's row
                    // and column counts, that cabinet's stored factors for the colour, and the
                    // shared factors from the grid for the same colour.
                    CoefBaseDealer.CreatCoefChangeEdge(LedColorType.LedRed, cabinetsList[i].Coef, cabinetsList[i].Row, cabinetsList[i].Col, EdgeCoeValueRGBLsit[cabinetsList[i].CabinetName].Red, autoEdgeInfo.EgdeCoefRGB.Red, out maxCabinetCoef);
                    if (autoEdgeInfo.IsGreen == true)
                    {
                        double[] maxCabinetCoef1;
                        CoefBaseDealer.CreatCoefChangeEdge(LedColorType.LedGreen, maxCabinetCoef, cabinetsList[i].Row, cabinetsList[i].Col, EdgeCoeValueRGBLsit[cabinetsList[i].CabinetName].Green, autoEdgeInfo.EgdeCoefRGB.Green, out maxCabinetCoef1);
                        if (autoEdgeInfo.IsBlue == true)
                        {
                            double[] maxCabinetCoef2;
                            CoefBaseDealer.CreatCoefChangeEdge(LedColorType.LedBlue, maxCabinetCoef1, cabinetsList[i].Row, cabinetsList[i].Col, EdgeCoeValueRGBLsit[cabinetsList[i].CabinetName].Blue, autoEdgeInfo.EgdeCoefRGB.Blue, out maxCabinetCoef2);
                            for (int j = 0; j < tempCoefs1.Length; j++)
                            {
                                tempCoefs1[j] = maxCabinetCoef2[j];
                            }
                        }
                        else
                        {
                            for (int j = 0; j < tempCoefs1.Length; j++)
                            {
                                tempCoefs1[j] = maxCabinetCoef1[j];
                            }
                        }
                    }
                    else
                    {
                        if (autoEdgeInfo.IsBlue == true)
                        {
                            double[] maxCabinetCoef2;
                            CoefBaseDealer.CreatCoefChangeEdge(LedColorType.LedBlue, maxCabinetCoef, cabinetsList[i].Row, cabinetsList[i].Col, EdgeCoeValueRGBLsit[cabinetsList[i].CabinetName].Blue, autoEdgeInfo.EgdeCoefRGB.Blue, out maxCabinetCoef2);
                            for (int j = 0; j < tempCoefs1.Length; j++)
                            {
                                tempCoefs1[j] = maxCabinetCoef2[j];
                            }
                        }
                        else
                        {
                            for (int j = 0; j < tempCoefs1.Length; j++)
                            {
                                tempCoefs1[j] = maxCabinetCoef[j];
                            }
                        }
                    }
                }
                else
                {
                    if (autoEdgeInfo.IsGreen == true)
                    {
                        double[] maxCabinetCoef;
                        CoefBaseDealer.CreatCoefChangeEdge(LedColorType.LedGreen, cabinetsList[i].Coef, cabinetsList[i].Row, cabinetsList[i].Col, EdgeCoeValueRGBLsit[cabinetsList[i].CabinetName].Green, autoEdgeInfo.EgdeCoefRGB.Green, out maxCabinetCoef);
                        if (autoEdgeInfo.IsBlue == true)
                        {
                            double[] maxCabinetCoef1;
                            CoefBaseDealer.CreatCoefChangeEdge(LedColorType.LedBlue, maxCabinetCoef, cabinetsList[i].Row, cabinetsList[i].Col, EdgeCoeValueRGBLsit[cabinetsList[i].CabinetName].Blue, autoEdgeInfo.EgdeCoefRGB.Blue, out maxCabinetCoef1);
                            for (int j = 0; j < tempCoefs1.Length; j++)
                            {
                                tempCoefs1[j] = maxCabinetCoef1[j];
                            }
                        }
                        else
                        {
                            for (int j = 0; j < tempCoefs1.Length; j++)
                            {
                                tempCoefs1[j] = maxCabinetCoef[j];
                            }
                        }
                    }
                    else
                    {
                        // This branch is reached when neither red nor green is flagged.
                        // ComputePublicEdge only runs with at least one box checked, so blue is
                        // the colour left.
                        double[] maxCabinetCoef;
                        CoefBaseDealer.CreatCoefChangeEdge(LedColorType.LedBlue, cabinetsList[i].Coef, cabinetsList[i].Row, cabinetsList[i].Col, EdgeCoeValueRGBLsit[cabinetsList[i].CabinetName].Blue, autoEdgeInfo.EgdeCoefRGB.Blue, out maxCabinetCoef);
                        for (int j = 0; j < tempCoefs1.Length; j++)
                        {
                            tempCoefs1[j] = maxCabinetCoef[j];
                        }
                    }
                }
                // The simulated coefficients replace the entry's copy, while ReadZoneInfoList
                // keeps the originals for the next run.
                cabinetsList[i].Coef = tempCoefs1;
            }
            // The control is cleared, given the updated cabinets, painted and displayed. RightHand
            // is set to false only after that.
            uC_Simulate1.Clear();
            uC_Simulate1.CopyCabinets(cabinetsList);
            uC_Simulate1.PaintSimulation(cabinetsList);
            uC_Simulate1.DisplaySimulate();
            uC_Simulate1.RightHand = false;
        }
        #endregion
        #region "确定按钮事件 button_OK_Click(object sender, EventArgs e)"

        private void button_OK_Click(object sender, EventArgs e)
        {

            // With no generated rows, the form shows a message and closes, and DialogResult stays
            // Cancel.
            if (dataGridView_Edge.Rows.Count == 0)
            {
                ShowMessage(str_AutoInvalidEdge, str_AutoEdgeTip);
                Close();
                return;
            }
            try
            {
                // Applies the same validation as Simulate. Any conversion failure closes the form
                // as Cancel.
                GetPublicEdge();
                if (!_isValid)
                {
                    ShowMessage(str_AutoInvalidEdge, str_AutoEdgeTip);
                    Close();
                    return;
                }

            }
            catch (Exception ex)
            {
                ShowMessage(str_AutoInvalidEdge, str_AutoEdgeTip);
                Close();
                return;
            }
            // This is the only path that sets OK. By this point GetPublicEdge has stored the grid
            // values in AutoEdgeInfo for the caller.
            Close();
            DialogResult = DialogResult.OK;
        }
        #endregion
        #region "取消按钮事件 button_Cancel_Click(object sender, EventArgs e)"

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region "dataGridView数据有效验证事件 dataGridView_Edge_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)"

        /// <summary>
        /// Checks an edited edge cell before the grid accepts the new value.
        /// </summary>
        private void dataGridView_Edge_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string tipInfo = "";
            // Header cells and column 0, the read-only colour column, are not checked.
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || e.ColumnIndex == 0)
            {
                return;
            }
            string tempValue = e.FormattedValue.ToString().Trim();
            // N/A is the placeholder that UpdateEdge writes for a value that could not be
            // computed, so it passes unchanged here. GetPublicEdge later fails to convert it.
            if (tempValue.Equals("N/A"))
            {
                return;
            }
            double tempcboValue1 = 0;
            // Setting Cancel rejects the edit and keeps focus in the cell until the text parses as
            // a number or is N/A.
            if (!double.TryParse(tempValue, out tempcboValue1))
            {
                tipInfo = str_DataFormError;
                ShowMessage(tipInfo, str_AutoEdgeTip);
                e.Cancel = true;
                return;
            }
            // Out-of-range values only produce a warning and are kept. For example, 1.08 shows the
            // range hint and stays in the cell.
            if (tempcboValue1 > 1.05 || tempcboValue1 < 0.95)
            {
                tipInfo = str_InputRange;
                ShowMessage(tipInfo, str_AutoEdgeTip);
                return;
            }
        }
        #endregion
        #endregion

        #region "方法"
        #region "获取公共边缘修正因子 GetPublicEdge()"
        private void GetPublicEdge()
        {
            // Both callers are click handlers on the UI thread, but the check lets the method
            // marshal itself if it is called from elsewhere.
            if (this.InvokeRequired)
            {
                this.Invoke(new GetPublicEdgeDel(GetPublicEdge));
                return;
            }
            for (int i = 0; i < dataGridView_Edge.Rows.Count; i++)
            {
                EdgeCoeValue tempvalue = new EdgeCoeValue();
                try
                {
                    tempvalue.CoeTop1 = Convert.ToDouble(dataGridView_Edge.Rows[i].Cells["Top1"].Value);
                    tempvalue.CoeBottom1 = Convert.ToDouble(dataGridView_Edge.Rows[i].Cells["Bottom1"].Value);
                    tempvalue.CoeLeft1 = Convert.ToDouble(dataGridView_Edge.Rows[i].Cells["Left1"].Value);
                    tempvalue.CoeRight1 = Convert.ToDouble(dataGridView_Edge.Rows[i].Cells["Right1"].Value);
                    // _isValid reflects the last row processed. With zero rows it keeps its
                    // previous value, which is why both callers check the row count before
                    // calling.
                    _isValid = true;
                }
                catch (Exception ex)
                {
                    _isValid = false;
                    break;
                }
                // The colour is matched by its localized label. Any label other than the red and
                // green texts is stored as blue.
                string colorName = dataGridView_Edge.Rows[i].Cells["Color1"].Value.ToString().Trim();
                if (colorName == str_AutoRed)
                {
                    autoEdgeInfo.EgdeCoefRGB.Red = tempvalue;
                }
                else if (colorName == str_AutoGreen)
                {
                    autoEdgeInfo.EgdeCoefRGB.Green = tempvalue;
                }
                else
                {
                    autoEdgeInfo.EgdeCoefRGB.Blue = tempvalue;
                }
            }
        }
        #endregion
        #region "更新界面边缘修正因子信息 UpdateEdge()"

        private void UpdateEdge()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateEdgeDel(UpdateEdge));
                return;
            }
            // Rebuilds the grid from autoEdgeInfo, adding one row per colour checked at the time
            // this runs, in red, green, blue order. Row positions therefore shift when a colour is
            // unchecked.
            dataGridView_Edge.Rows.Clear();
            if (checkBox_Red.Checked == true)
            {
                dataGridView_Edge.Rows.Add(1);
                int subTemp = dataGridView_Edge.Rows.Count;
                dataGridView_Edge.Rows[subTemp - 1].Cells["Color1"].Value = str_AutoRed;
                // A zero factor is shown as N/A. GetEdgeByColor stores an infinite or NaN ratio as
                // 0, so N/A marks values it could not compute. Other values use six decimals; for
                // example, 0.9876543 is shown as 0.987654.
                if (autoEdgeInfo.EgdeCoefRGB.Red.CoeTop1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Top1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Top1"].Value = autoEdgeInfo.EgdeCoefRGB.Red.CoeTop1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Red.CoeBottom1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Bottom1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Bottom1"].Value = autoEdgeInfo.EgdeCoefRGB.Red.CoeBottom1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Red.CoeLeft1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Left1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Left1"].Value = autoEdgeInfo.EgdeCoefRGB.Red.CoeLeft1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Red.CoeRight1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Right1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Right1"].Value = autoEdgeInfo.EgdeCoefRGB.Red.CoeRight1.ToString("f6");
                }
            }
            if (checkBox_Green.Checked == true)
            {
                dataGridView_Edge.Rows.Add(1);
                int subTemp = dataGridView_Edge.Rows.Count;
                dataGridView_Edge.Rows[subTemp - 1].Cells["Color1"].Value = str_AutoGreen;
                if (autoEdgeInfo.EgdeCoefRGB.Green.CoeTop1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Top1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Top1"].Value = autoEdgeInfo.EgdeCoefRGB.Green.CoeTop1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Green.CoeBottom1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Bottom1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Bottom1"].Value = autoEdgeInfo.EgdeCoefRGB.Green.CoeBottom1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Green.CoeLeft1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Left1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Left1"].Value = autoEdgeInfo.EgdeCoefRGB.Green.CoeLeft1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Green.CoeRight1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Right1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Right1"].Value = autoEdgeInfo.EgdeCoefRGB.Green.CoeRight1.ToString("f6");
                }
            }
            if (checkBox_Blue.Checked == true)
            {
                dataGridView_Edge.Rows.Add(1);
                int subTemp = dataGridView_Edge.Rows.Count;
                dataGridView_Edge.Rows[subTemp - 1].Cells["Color1"].Value = str_AutoBlue;
                if (autoEdgeInfo.EgdeCoefRGB.Blue.CoeTop1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Top1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Top1"].Value = autoEdgeInfo.EgdeCoefRGB.Blue.CoeTop1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Blue.CoeBottom1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Bottom1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Bottom1"].Value = autoEdgeInfo.EgdeCoefRGB.Blue.CoeBottom1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Blue.CoeLeft1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Left1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Left1"].Value = autoEdgeInfo.EgdeCoefRGB.Blue.CoeLeft1.ToString("f6");
                }
                if (autoEdgeInfo.EgdeCoefRGB.Blue.CoeRight1 == 0)
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Right1"].Value = "N/A";
                }
                else
                {
                    dataGridView_Edge.Rows[subTemp - 1].Cells["Right1"].Value = autoEdgeInfo.EgdeCoefRGB.Blue.CoeRight1.ToString("f6");
                }
            }
        }
        #endregion
        #region "计算公共边缘修正因子 ComputePublicEdge()"

        private void ComputePublicEdge()
        {
            // Runs on othread, started by the Generate button. It reads cabinet data, averages it
            // per colour and publishes the result to the grid.
            string fileName;
            long xsizes, ysizes;
            AccessDatabaseType databaseType;
            ICabinetScreenAccessor DBOper = new CabinetScreenAccessor();
            List<string> _tempSelectedList = new List<string>();
            // Collects the IDs of the selected list rows first, and this list drives the loop
            // below.
            for (int i = 0; i < dataGridView_CabinetList.SelectedRows.Count; i++)
            {
                string cmbDBShowText = dataGridView_CabinetList.SelectedRows[i].Cells["ID"].Value.ToString().Trim();
                _tempSelectedList.Add(cmbDBShowText);
            }
            List<string> _tempList = new List<string>();
            // The three collections are replaced rather than cleared, so a previous run's data is
            // gone even if this run is cancelled.
            EdgeCoeValueRGBLsit = new Dictionary<string, CoefBaseDealer.EdgeCoeValueRGB>();
            ReadZoneInfoList = new Dictionary<string, CabinetScreenAccessor.CabinetCoefsInfo>();
            cabinetsList = new List<Common.SimulateCabinet>();
            for (int i = 0; i < _tempSelectedList.Count; i++)
            {
                // Cancellation is checked before each cabinet and again after its data is stored.
                // On cancel, the worker closes the current accessor and the processing dialog and
                // returns without filling the grid.
                if (_isExit)
                {
                    DBOper.CloseDatabase();
                    CloseProcessingText();
                    return;
                }
                //正在读取箱体
                RefreshProcessText(str_AutoReadCabName + _tempSelectedList[i] + "...");
                string oDBAccessibility = null;
                // Each cabinet gets its accessor from FormMain using the CabinetNames value for
                // its ID. DBOper is left holding the last accessor obtained.
                DBOper = FormMain.StaticGetDBOper(cabinetNames[_tempSelectedList[i]], out oDBAccessibility);
                CabinetDBOperateResType result = DBOper.LoadDatabase(cabinetNames[_tempSelectedList[i]], oDBAccessibility, out fileName, out xsizes, out ysizes, out databaseType);
                // A failure here, in the resolution read or in the coefficient read records the ID
                // in _tempList and skips that cabinet.
                if (result != CabinetDBOperateResType.Success)
                {
                    _tempList.Add(_tempSelectedList[i]);
                    continue;
                }
                int subColSize, subRowSize;
                result = DBOper.GetOneCabinetResolution(_tempSelectedList[i], out subRowSize, out subColSize);
                if (result != CabinetDBOperateResType.Success)
                {
                    _tempList.Add(_tempSelectedList[i]);
                    continue;
                }
                //获取显示屏校正边缘修正因子
                EdgeCoeValue tempEdgeValueRed;
                EdgeCoeValue tempEdgeValueGreen;
                EdgeCoeValue tempEdgeValueBlue;
                // If the stored edge factors cannot be read, the cabinet is kept with every factor
                // of every colour set to 1 instead of being skipped.
                result = DBOper.GetCabinetCorrectEdge(_tempSelectedList[i], false, out tempEdgeValueRed, out tempEdgeValueGreen, out tempEdgeValueBlue);
                if (result != CabinetDBOperateResType.Success)
                {
                    tempEdgeValueRed.CoeTop1 = 1;
                    tempEdgeValueRed.CoeRight1 = 1;
                    tempEdgeValueRed.CoeLeft1 = 1;
                    tempEdgeValueRed.CoeBottom1 = 1;

                    tempEdgeValueGreen.CoeTop1 = 1;
                    tempEdgeValueGreen.CoeRight1 = 1;
                    tempEdgeValueGreen.CoeLeft1 = 1;
                    tempEdgeValueGreen.CoeBottom1 = 1;

                    tempEdgeValueBlue.CoeTop1 = 1;
                    tempEdgeValueBlue.CoeRight1 = 1;
                    tempEdgeValueBlue.CoeLeft1 = 1;
                    tempEdgeValueBlue.CoeBottom1 = 1;
                }
                CoefBaseDealer.EdgeCoeValueRGB tempEdgeValueRGB = new CoefBaseDealer.EdgeCoeValueRGB();
                tempEdgeValueRGB.Red = tempEdgeValueRed;
                tempEdgeValueRGB.Green = tempEdgeValueGreen;
                tempEdgeValueRGB.Blue = tempEdgeValueBlue;
                //获取箱体系数
                CabinetScreenAccessor.CabinetCoefsInfo tempReadZoneInfo = null;
                List<Point> usedSysList;

                // Reads the whole cabinet, from column 0 to subColSize-1 and from row 0 to
                // subRowSize-1.
                result = DBOper.ReadCoefficients(_tempSelectedList[i], 0, 0, subColSize - 1, subRowSize - 1, out tempReadZoneInfo, out usedSysList);
                if (result != CabinetDBOperateResType.Success)
                {
                    _tempList.Add(_tempSelectedList[i]);
                    continue;
                }
                // Both dictionaries are filled before cabinetsList gets the same cabinet. A cancel
                // between the two returns before GetEdgeByColor runs, so GetEdgeByColor always
                // sees matching collections.
                ReadZoneInfoList.Add(_tempSelectedList[i], tempReadZoneInfo);
                EdgeCoeValueRGBLsit.Add(_tempSelectedList[i], tempEdgeValueRGB);
                if (_isExit)
                {
                    DBOper.CloseDatabase();
                    CloseProcessingText();
                    return;
                }
                Common.SimulateCabinet tempSimulateCabinet = new Common.SimulateCabinet();
                tempSimulateCabinet.CabinetName = _tempSelectedList[i];
                tempSimulateCabinet.Col = subColSize;
                tempSimulateCabinet.Row = subRowSize;
                // The coefficients are copied so that later simulation changes leave
                // ReadZoneInfoList untouched.
                double[] tempCoefs = new double[tempReadZoneInfo.Coefficients.Length];
                for (int j = 0; j < tempReadZoneInfo.Coefficients.Length; j++)
                {
                    tempCoefs[j] = tempReadZoneInfo.Coefficients[j];
                }
                tempSimulateCabinet.Coef = tempCoefs;
                cabinetsList.Add(tempSimulateCabinet);
            }
            DBOper.CloseDatabase();
            // If every selected cabinet failed, the worker shows a message and stops. Partial
            // failures are listed and the run continues with the rest; for example, failed IDs A
            // and B give the cabinet prefix, then A,B, then the read-error text.
            if (_tempList.Count != 0)
            {
                if (_tempList.Count == _tempSelectedList.Count)
                {
                    //读取异常，所有该数据库中没有校正成功的箱体
                    ShowMessage(str_AutoNoCabSucced, str_AutoEdgeTip);
                    CloseProcessingText();
                    return;
                }
                else
                {
                    if (_tempList.Count == 1)
                    {
                        ShowMessage(str_CabName + _tempList[0] + str_AutoReadError, str_AutoEdgeTip);
                    }
                    else
                    {
                        string tempvalue = _tempList[0];
                        for (int i = 1; i < _tempList.Count; i++)
                        {
                            tempvalue = tempvalue + "," + _tempList[i];
                        }
                        //读取箱体数据失败
                        ShowMessage(str_CabName + tempvalue + str_AutoReadError, str_AutoEdgeTip);
                    }
                }
            }
            RefreshProcessText(str_AutoPublicEdge);
            // A fresh result object leaves unchecked colours at their defaults with their flags
            // false.
            autoEdgeInfo = new AUTOEdgeCoeValueRGBInfo();
            if (checkBox_Red.Checked == true)
            {
                autoEdgeInfo.IsRed = true;
                EdgeCoeValue maxTopRed = GetEdgeByColor(LedColorType.LedRed, ReadZoneInfoList, EdgeCoeValueRGBLsit);
                autoEdgeInfo.EgdeCoefRGB.Red = maxTopRed;
            }
            if (checkBox_Green.Checked == true)
            {
                autoEdgeInfo.IsGreen = true;
                EdgeCoeValue maxTopGreen = GetEdgeByColor(LedColorType.LedGreen, ReadZoneInfoList, EdgeCoeValueRGBLsit);
                autoEdgeInfo.EgdeCoefRGB.Green = maxTopGreen;
            }
            if (checkBox_Blue.Checked == true)
            {
                autoEdgeInfo.IsBlue = true;
                EdgeCoeValue maxTopBlue = GetEdgeByColor(LedColorType.LedBlue, ReadZoneInfoList, EdgeCoeValueRGBLsit);
                autoEdgeInfo.EgdeCoefRGB.Blue = maxTopBlue;
            }
            // The last accessor is closed again before the grid is filled and the dialog is
            // closed.
            DBOper.CloseDatabase();
            UpdateEdge();
            // CloseProcessingText also calls Abort on othread, which is the thread running this
            // method, so this is the final step.
            CloseProcessingText();
        }
        #endregion

        private EdgeCoeValue GetEdgeByColor(LedColorType type, Dictionary<string, CabinetScreenAccessor.CabinetCoefsInfo> ReadZoneInfoList, Dictionary<string, CoefBaseDealer.EdgeCoeValueRGB> EdgeCoeValueRGBLsit)
        {
            // Offset of the chosen colour within each pixel's nine coefficients: 0 for red, 4 for
            // green, 8 for blue.
            int _tempindex = 0;
            switch (type)
            {
                case LedColorType.LedRed:
                    _tempindex = 0;
                    break;
                case LedColorType.LedGreen:
                    _tempindex = 4;
                    break;
                case LedColorType.LedBlue:
                    _tempindex = 8;
                    break;
            }
            // Per-cabinet averages are sized by cabinetsList.Count but filled while iterating
            // ReadZoneInfoList, which relies on the two holding the same cabinets.
            double[] maxTop = new double[cabinetsList.Count];
            double[] maxBottom = new double[cabinetsList.Count];
            double[] maxLeft = new double[cabinetsList.Count];
            double[] minRight = new double[cabinetsList.Count];
            double[] minAVG = new double[cabinetsList.Count];
            int j = 0;
            int count = cabinetsList.Count;
            foreach (string item in ReadZoneInfoList.Keys)
            {
                // Dimensions come from the bounds of the read region; for example, BegPixCol 0 and
                // EndPixCol 63 give 64 columns.
                int colsize = (int)(ReadZoneInfoList[item].EndPixCol - ReadZoneInfoList[item].BegPixCol + 1);
                int rowsize = (int)(ReadZoneInfoList[item].EndPixRow - ReadZoneInfoList[item].BegPixRow + 1);
                // yuanEdge sets every factor of every colour to 1. The coefficients are passed
                // through CreatCoefChangeEdge with the cabinet's stored factors and this set, and
                // the averages below use that output, not the raw coefficients.
                CoefBaseDealer.EdgeCoeValueRGB yuanEdge = new CoefBaseDealer.EdgeCoeValueRGB();
                EdgeCoeValue red = new EdgeCoeValue();
                EdgeCoeValue green = new EdgeCoeValue();
                EdgeCoeValue blue = new EdgeCoeValue();
                red.CoeTop1 = 1;
                red.CoeBottom1 = 1;
                red.CoeLeft1 = 1;
                red.CoeRight1 = 1;
                green.CoeTop1 = 1;
                green.CoeBottom1 = 1;
                green.CoeLeft1 = 1;
                green.CoeRight1 = 1;
                blue.CoeTop1 = 1;
                blue.CoeBottom1 = 1;
                blue.CoeLeft1 = 1;
                blue.CoeRight1 = 1;
                yuanEdge.Red = red;
                yuanEdge.Green = green;
                yuanEdge.Blue = blue;
                double[] yuanCoef = new double[ReadZoneInfoList[item].Coefficients.Length];
                for (int i = 0; i < yuanCoef.Length; i++)
                {
                    yuanCoef[i] = ReadZoneInfoList[item].Coefficients[i];
                }
                double[] CabinetCoef;
                CoefBaseDealer.CreatCoefChangeEdge(yuanCoef, rowsize, colsize, EdgeCoeValueRGBLsit[item], yuanEdge, out CabinetCoef);
                double minTopValue = 0, minBottomValue = 0, minLeftValue = 0, minRightValue = 0, minAVGValue = 0;
                // Averages the colour's entry over every pixel; pixel p's entry sits at p*9 plus
                // the offset.
                for (int i = 0; i < rowsize * colsize; i++)
                {
                    minAVGValue += CabinetCoef[i * 9 + _tempindex];
                }
                minAVGValue = minAVGValue / (rowsize * colsize);
                // Top and bottom average the first and last pixel rows; left and right average the
                // first and last pixel columns. With 2 rows and 3 columns, bottom uses pixels 3, 4
                // and 5, and right uses pixels 2 and 5.
                for (int i = 0; i < colsize; i++)
                {
                    minTopValue += CabinetCoef[i * 9 + _tempindex];
                    minBottomValue += CabinetCoef[((rowsize - 1) * colsize + i) * 9 + _tempindex];
                }
                minTopValue = minTopValue / colsize;
                minBottomValue = minBottomValue / colsize;
                for (int i = 0; i < rowsize; i++)
                {
                    minLeftValue += CabinetCoef[i * colsize * 9 + _tempindex];
                    minRightValue += CabinetCoef[(i * colsize + colsize - 1) * 9 + _tempindex];
                }
                minLeftValue = minLeftValue / rowsize;
                minRightValue = minRightValue / rowsize;
                // A cabinet whose overall average is infinite or NaN contributes zeros and is
                // removed from the divisor, so it does not pull the shared averages down.
                if (double.IsInfinity(minAVGValue) || double.IsNaN(minAVGValue))
                {
                    minAVGValue = 0;
                    minTopValue = 0;
                    minBottomValue = 0;
                    minLeftValue = 0;
                    minRightValue = 0;
                    count -= 1;
                }
                minAVG[j] = minAVGValue;
                maxTop[j] = minTopValue;
                maxBottom[j] = minBottomValue;
                maxLeft[j] = minLeftValue;
                minRight[j] = minRightValue;
                j++;
            }
            double maxTopValue = 0;
            double maxBottomValue = 0;
            double maxLeftValue = 0;
            double maxRightValue = 0;
            double minAVGValues = 0;
            // Sums each per-cabinet average across all cabinets, including the zeroed ones.
            for (int i = 0; i < maxTop.Length; i++)
            {
                maxTopValue += maxTop[i];
                maxBottomValue += maxBottom[i];
                maxLeftValue += maxLeft[i];
                maxRightValue += minRight[i];
                minAVGValues += minAVG[i];
            }
            // Divides by the number of usable cabinets. If none is left, 0/0 gives NaN and the
            // checks below return a new EdgeCoeValue.
            maxTopValue = maxTopValue / count;
            maxBottomValue = maxBottomValue / count;
            maxLeftValue = maxLeftValue / count;
            maxRightValue = maxRightValue / count;
            minAVGValues = minAVGValues / count;
            EdgeCoeValue EdgeCoeValue = new EdgeCoeValue();
            if (double.IsInfinity(maxTopValue) || double.IsNaN(maxTopValue))
            {
                return new EdgeCoeValue();
            }
            if (double.IsInfinity(maxBottomValue) || double.IsNaN(maxBottomValue))
            {
                return new EdgeCoeValue();
            }
            if (double.IsInfinity(maxRightValue) || double.IsNaN(maxRightValue))
            {
                return new EdgeCoeValue();
            }
            if (double.IsInfinity(minAVGValues) || double.IsNaN(minAVGValues))
            {
                return new EdgeCoeValue();
            }
            if (double.IsInfinity(maxLeftValue) || double.IsNaN(maxLeftValue))
            {
                return new EdgeCoeValue();
            }
            // Each factor is the overall average divided by that edge's average; for example, 0.99
            // / 0.90 gives 1.1. An infinite or NaN ratio, such as from a zero edge average, is
            // stored as 0, which UpdateEdge shows as N/A.
            EdgeCoeValue.CoeTop1 = minAVGValues / maxTopValue;
            if (double.IsInfinity(EdgeCoeValue.CoeTop1) || double.IsNaN(EdgeCoeValue.CoeTop1))
            {
                EdgeCoeValue.CoeTop1 = 0;
            }
            EdgeCoeValue.CoeBottom1 = minAVGValues / maxBottomValue;
            if (double.IsInfinity(EdgeCoeValue.CoeBottom1) || double.IsNaN(EdgeCoeValue.CoeBottom1))
            {
                EdgeCoeValue.CoeBottom1 = 0;
            }
            EdgeCoeValue.CoeLeft1 = minAVGValues / maxLeftValue;
            if (double.IsInfinity(EdgeCoeValue.CoeLeft1) || double.IsNaN(EdgeCoeValue.CoeLeft1))
            {
                EdgeCoeValue.CoeLeft1 = 0;
            }
            EdgeCoeValue.CoeRight1 = minAVGValues / maxRightValue;
            if (double.IsInfinity(EdgeCoeValue.CoeRight1) || double.IsNaN(EdgeCoeValue.CoeRight1))
            {
                EdgeCoeValue.CoeRight1 = 0;
            }
            return EdgeCoeValue;
        }
        #region "对话框方法"

        #region "ShowProcessingTextDialog(string processText, bool isShowCancelBtn)"
        /// <summary>
        /// 调用等待窗体方法
        /// </summary>
        /// <param name="processText">初始文本</param>
        /// <param name="isShowCancelBtn">是否显示取消按钮</param>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            // Normally called on the UI thread right after the worker starts. From another thread
            // the call is queued with BeginInvoke and returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowProcessTextDelegate(ShowProcessingTextDialog), new object[] { processText, isShowCancelBtn });
                return;
            }
            // Creates the dialog if it was never made or has been disposed. A dialog still visible
            // from an earlier run is closed and replaced. Each new instance gets the exit handler
            // attached.
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            if (_frmProcessing.Visible == true)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing();
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }
            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.IsEnglish = _isEnglish;
            _frmProcessing.Lan = _lan;
            _frmProcessing.Font = new System.Drawing.Font("宋体", 9.0F);
            _frmProcessing.ShowProcessTextDialog(this, processText);
            // Lets pending window messages run before the click handler returns.
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion

        #region "consolescan的退出按钮事件_frmProcessing_ExitEvent(object sender, EventArgs e)"

        void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            // Handles the processing dialog's ExitEvent. The worker only reads this flag between
            // cabinets, so a cancel takes effect at the next check. Results already on screen are
            // cleared at once.
            _isExit = true;
            dataGridView_Edge.Rows.Clear();
            uC_Simulate1.Clear();
            RefreshProcessText(str_IsCancel);
        }
        #endregion

        #region "刷新等待窗体显示的文字 RefreshProcessText(string processText)"
        /// <summary>
        /// 刷新等待窗体显示的文字
        /// </summary>
        /// <param name="processText">显示文字</param>
        private void RefreshProcessText(string processText)
        {
            if (this.InvokeRequired)
            {
                // Posted asynchronously, so the worker does not wait for the text to be drawn.
                this.BeginInvoke(new RefreshProcessTextDelegate(RefreshProcessText), new object[] { processText });
                return;
            }
            // Text is ignored while the dialog is missing, disposed or hidden.
            if (_frmProcessing == null || _frmProcessing.IsDisposed || _frmProcessing.Visible == false)
            {
                return;
            }
            ErrMessageWrite.OutputTraceString(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>RefreshProcessText>>>>" + processText);

            _frmProcessing.RefreshText(this, processText);
        }
        #endregion

        #region "关闭等待窗体 CloseProcessingText()"
        /// <summary>
        /// 关闭等待窗体
        /// </summary>
        private void CloseProcessingText()
        {

            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so a calling worker waits here until the dialog has been
                // closed.
                this.Invoke(new NoParasDelegate(CloseProcessingText), null);
                return;
            }
            if (_frmProcessing != null)
            {
                _frmProcessing.Hide();
                _frmProcessing.Close();
            }
            // Calls Abort on the worker thread whether the close request came from the worker
            // itself or from the UI.
            if (othread != null)
                othread.Abort();
        }
        #endregion

        #endregion
        /// <summary>
        /// 显示提示信息
        /// </summary>
        private void ShowMessage(string message, string messageType)
        {
            if (this.InvokeRequired)
            {
                // Uses synchronous Invoke, so the worker blocks until the user dismisses the box.
                // Every message uses the error icon and a single OK button.
                this.Invoke(new ShowMessageDELE(ShowMessage), message, messageType);
                return;
            }
            CustomMessageBox.ShowCustomMessageBox(this, message, messageType, MessageBoxButtons.OK, MessageBoxIconType.AlertError);
        }
        #region "更新语言文字信息方法 UpdateLanguage(Hashtable tempTable)"

        private void UpdateLanguage(Hashtable tempTable)
        {

            // Each string is looked up by its field name in lower case. A missing key leaves the
            // current text unchanged.
            if (tempTable.ContainsKey("str_NoCabSelect".ToLower()))
            {
                str_NoCabSelect = tempTable["str_NoCabSelect".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoEdgeTip".ToLower()))
            {
                str_AutoEdgeTip = tempTable["str_AutoEdgeTip".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoReadDataing".ToLower()))
            {
                str_AutoReadDataing = tempTable["str_AutoReadDataing".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoInvalidEdge".ToLower()))
            {
                str_AutoInvalidEdge = tempTable["str_AutoInvalidEdge".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoCheckEdge".ToLower()))
            {
                str_AutoCheckEdge = tempTable["str_AutoCheckEdge".ToLower()].ToString();
            }
            // The colour labels are static, so translating them here changes the labels for every
            // instance of this form.
            if (tempTable.ContainsKey("str_AutoRed".ToLower()))
            {
                str_AutoRed = tempTable["str_AutoRed".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoGreen".ToLower()))
            {
                str_AutoGreen = tempTable["str_AutoGreen".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoBlue".ToLower()))
            {
                str_AutoBlue = tempTable["str_AutoBlue".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoReadCabName".ToLower()))
            {
                str_AutoReadCabName = tempTable["str_AutoReadCabName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoNoCabSucced".ToLower()))
            {
                str_AutoNoCabSucced = tempTable["str_AutoNoCabSucced".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_CabName".ToLower()))
            {
                str_CabName = tempTable["str_CabName".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoReadError".ToLower()))
            {
                str_AutoReadError = tempTable["str_AutoReadError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_AutoPublicEdge".ToLower()))
            {
                str_AutoPublicEdge = tempTable["str_AutoPublicEdge".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_IsCancel".ToLower()))
            {
                str_IsCancel = tempTable["str_IsCancel".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_DataFormError".ToLower()))
            {
                str_DataFormError = tempTable["str_DataFormError".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_InputRange".ToLower()))
            {
                str_InputRange = tempTable["str_InputRange".ToLower()].ToString();
            }
            // Column headers in both grids are localized by column name, using the same lower-case
            // key rule.
            if (tempTable.ContainsKey("Color1".ToLower()))
            {
                dataGridView_Edge.Columns["Color1"].HeaderText = tempTable["Color1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Top1".ToLower()))
            {
                dataGridView_Edge.Columns["Top1"].HeaderText = tempTable["Top1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Bottom1".ToLower()))
            {
                dataGridView_Edge.Columns["Bottom1"].HeaderText = tempTable["Bottom1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Left1".ToLower()))
            {
                dataGridView_Edge.Columns["Left1"].HeaderText = tempTable["Left1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("Right1".ToLower()))
            {
                dataGridView_Edge.Columns["Right1"].HeaderText = tempTable["Right1".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("ID".ToLower()))
            {
                dataGridView_CabinetList.Columns["ID"].HeaderText = tempTable["ID".ToLower()].ToString();
            }
        }
        #endregion
        #endregion
    }
}
