/*
 * Three radio buttons choose how cabinets are corrected, and the choice is written straight into
 * CorrectCabinetMode of the first CabinetParasData in Form_Main.BindingParas. All three buttons
 * share one Click handler, which looks at which button is now checked. VisibleChanged works the
 * other way: each time the page appears, it checks the button matching the stored mode and enables
 * the multi-batch option only when IsCarryColorimeter is true. RelaodLangMsg refreshes the texts
 * from the language resource file.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control.Panel;
using Nova.Resource.Language;

using Nova.Correct.Application;

#endregion

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 箱体属性
    /// </summary>
    public class Tab_CabinetBathCorrectMode : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioButton_MultiBatchOrder;
        private System.Windows.Forms.RadioButton radioButton_SingleBatchOrder;
        private System.Windows.Forms.RadioButton radioButton_AddOrder;
        
        private Nova.Control.Panel.SeperatePanel seperatePanel_CabinetBatchSelect;


        public Tab_CabinetBathCorrectMode()
        {
            InitializeComponent();
        }

        #region 事件处理程序
        private void Tab_CabinetBathCorrectMode_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 点击处理程序
        /// <summary>
        /// The mapping is single batch to Normal, multi batch to Advanced, and additional order to
        /// Additional. The radio buttons share one container, so only one is checked when Click
        /// fires and at most one assignment takes effect.
        /// </summary>
        private void radioButton_MultiBatchOrder_Click(object sender, System.EventArgs e)
        {  
            /***********************************************************************
             * 
             * 1、不需要加码校正，同一订单批次
             * 
             *********************************************************************/
            if(this.radioButton_SingleBatchOrder.Checked)
            {    
                //设置亮色度校正模式
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode = CorrectCabinetMode.Normal;              
            }
            
            /***********************************************************************
             * 
             * 2、不需要加码校正，多订单批次
             * 
             *********************************************************************/
            if(this.radioButton_MultiBatchOrder.Checked)
            {
                //设置亮色度校正模式
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode = CorrectCabinetMode.Advanced;
            }

            
            if (this.radioButton_AddOrder.Checked)
            {
                //设置亮色度校正模式
                ((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode = CorrectCabinetMode.Additional;
            }

        }
        #endregion  

        #region 多语言处理
        /*------------------------------------------------------------------
		
		函数名	:		RelaodLangMsg
		功能描述:		更新界面文本、标题文本
		
		------------------------------------------------------------------*/
        public void RelaodLangMsg()
        {
            //更新界面文本
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this);
        }    
        #endregion           
        
        /// <summary>
        /// Re-reading the mode on every show lets changes made elsewhere to the bound parameters
        /// appear here. A mode outside the three cases leaves the current selection untouched.
        /// </summary>
        private void Tab_CabinetBathCorrectMode_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                switch (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectCabinetMode)
                {
                    case CorrectCabinetMode.Normal:
                        this.radioButton_SingleBatchOrder.Checked = true; 
                        break;
                    case CorrectCabinetMode.Advanced:
                        this.radioButton_MultiBatchOrder.Checked = true;
                        break;
                    case CorrectCabinetMode.Additional:
                        this.radioButton_AddOrder.Checked = true;                 
                        break;
                }                
                // Only the enabled state is set here. If the stored mode is Advanced but no
                // colorimeter is carried, the disabled button still shows as checked.
                this.radioButton_MultiBatchOrder.Enabled = ((CabinetParasData)Form_Main.BindingParas.List[0]).IsCarryColorimeter;
            }

        }            
           

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }        

        #region Windows Form Designer generated code

        /// <summary>
        /// Single batch starts checked, and all three buttons are wired to
        /// radioButton_MultiBatchOrder_Click, so adding another option needs both a wiring here and
        /// a branch in that handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_MultiBatchOrder = new System.Windows.Forms.RadioButton();
            this.radioButton_SingleBatchOrder = new System.Windows.Forms.RadioButton();
            this.radioButton_AddOrder = new System.Windows.Forms.RadioButton();
            this.seperatePanel_CabinetBatchSelect = new Nova.Control.Panel.SeperatePanel();
            this.SuspendLayout();
            // 
            // radioButton_MultiBatchOrder
            // 
            this.radioButton_MultiBatchOrder.Location = new System.Drawing.Point(55, 117);
            this.radioButton_MultiBatchOrder.Name = "radioButton_MultiBatchOrder";
            this.radioButton_MultiBatchOrder.Size = new System.Drawing.Size(464, 48);
            this.radioButton_MultiBatchOrder.TabIndex = 7;
            this.radioButton_MultiBatchOrder.Text = "箱体之间存在亮色度差异(例如：租赁箱体、尾货)";
            this.radioButton_MultiBatchOrder.UseVisualStyleBackColor = true;
            this.radioButton_MultiBatchOrder.Click += new System.EventHandler(this.radioButton_MultiBatchOrder_Click);
            // 
            // radioButton_SingleBatchOrder
            // 
            this.radioButton_SingleBatchOrder.Checked = true;
            this.radioButton_SingleBatchOrder.Location = new System.Drawing.Point(55, 65);
            this.radioButton_SingleBatchOrder.Name = "radioButton_SingleBatchOrder";
            this.radioButton_SingleBatchOrder.Size = new System.Drawing.Size(464, 46);
            this.radioButton_SingleBatchOrder.TabIndex = 6;
            this.radioButton_SingleBatchOrder.TabStop = true;
            this.radioButton_SingleBatchOrder.Text = "同一订单箱体";
            this.radioButton_SingleBatchOrder.UseVisualStyleBackColor = true;
            this.radioButton_SingleBatchOrder.Click += new System.EventHandler(this.radioButton_MultiBatchOrder_Click);
            // 
            // radioButton_AddOrder
            // 
            this.radioButton_AddOrder.Location = new System.Drawing.Point(55, 171);
            this.radioButton_AddOrder.Name = "radioButton_AddOrder";
            this.radioButton_AddOrder.Size = new System.Drawing.Size(464, 58);
            this.radioButton_AddOrder.TabIndex = 5;
            this.radioButton_AddOrder.Text = "增补单(不同时间出货的箱体，需要混拼)";
            this.radioButton_AddOrder.UseVisualStyleBackColor = true;
            this.radioButton_AddOrder.Click += new System.EventHandler(this.radioButton_MultiBatchOrder_Click);
            // 
            // seperatePanel_CabinetBatchSelect
            // 
            this.seperatePanel_CabinetBatchSelect.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Center;
            this.seperatePanel_CabinetBatchSelect.GradualStartColor = System.Drawing.Color.RoyalBlue;
            this.seperatePanel_CabinetBatchSelect.GradualStopColor = System.Drawing.Color.White;
            this.seperatePanel_CabinetBatchSelect.Location = new System.Drawing.Point(39, 28);
            this.seperatePanel_CabinetBatchSelect.Name = "seperatePanel_CabinetBatchSelect";
            this.seperatePanel_CabinetBatchSelect.SeperateLineHeight = 2;
            this.seperatePanel_CabinetBatchSelect.Size = new System.Drawing.Size(524, 19);
            this.seperatePanel_CabinetBatchSelect.TabIndex = 209;
            this.seperatePanel_CabinetBatchSelect.Text = "待校正箱体属于";
            // 
            // Tab_CabinetBathCorrectMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.seperatePanel_CabinetBatchSelect);
            this.Controls.Add(this.radioButton_MultiBatchOrder);
            this.Controls.Add(this.radioButton_SingleBatchOrder);
            this.Controls.Add(this.radioButton_AddOrder);
            this.Name = "Tab_CabinetBathCorrectMode";
            this.Size = new System.Drawing.Size(588, 514);
            this.Load += new System.EventHandler(this.Tab_CabinetBathCorrectMode_Load);
            this.VisibleChanged += new System.EventHandler(this.Tab_CabinetBathCorrectMode_VisibleChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
