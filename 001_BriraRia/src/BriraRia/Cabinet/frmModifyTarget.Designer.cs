namespace BriraRia.Cabinet
{
    #region 命名空间引用
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Nova.Control.Correct.AdjustmentTarget;
    using Nova.Correct.Base;
    #endregion
	/// <summary>
	/// 修改矫正目标窗口
	/// </summary>
	public class frmModifyTarget : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private UCAdjustmentTargetAndMode ucAdjustmentTargetAndMode;
        private Nova.NVControl.CrystalButton btn_cancel;
        private Nova.NVControl.CrystalButton btn_OK;

		#region 构造函数
		public frmModifyTarget()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		#endregion
		#region 窗口加载
		private void frmModifyTarget_Load(object sender, System.EventArgs e)
		{
			this.ucAdjustmentTargetAndMode.CorrectModeChangeEvent+= new UCAdjustmentTargetAndMode.CorrectModeChangeEventHandle(ucAdjustmentTargetAndMode_CorrectModeChangeEvent);
			SetTargetInfo(false);
		}

		private void SetTargetInfo(bool isLum)
		{
			TargetGamutInfo measureGamutInfo = new TargetGamutInfo();

			measureGamutInfo.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Red].LedLum;
			measureGamutInfo.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Red].LedCx;
			measureGamutInfo.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Red].LedCy;
			measureGamutInfo.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Green].LedLum;
			measureGamutInfo.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Green].LedCx;
			measureGamutInfo.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Green].LedCy;
			measureGamutInfo.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Blue].LedLum;
			measureGamutInfo.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Blue].LedCx;
			measureGamutInfo.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Blue].LedCy;

			TargetGamutInfo targetGamutInfo = new TargetGamutInfo();
			if (isLum)
			{
				targetGamutInfo.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Red].LedLum;
				targetGamutInfo.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Red].LedCx;
				targetGamutInfo.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Red].LedCy;
				targetGamutInfo.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Green].LedLum;
				targetGamutInfo.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Green].LedCx;
				targetGamutInfo.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Green].LedCy;
				targetGamutInfo.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Blue].LedLum;
				targetGamutInfo.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Blue].LedCx;
				targetGamutInfo.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIE[LEDColorType.LEDColor_Blue].LedCy;
			}
			else
			{
				targetGamutInfo.RLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Red].LedLum;
				targetGamutInfo.RCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Red].LedCx;
				targetGamutInfo.RCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Red].LedCy;
				targetGamutInfo.GLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Green].LedLum;
				targetGamutInfo.GCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Green].LedCx;
				targetGamutInfo.GCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Green].LedCy;
				targetGamutInfo.BLum = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Blue].LedLum;
				targetGamutInfo.BCx = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Blue].LedCx;
				targetGamutInfo.BCy = (float)((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Blue].LedCy;
			}

			this.ucAdjustmentTargetAndMode.MeasureGamutInfo = measureGamutInfo;
			this.ucAdjustmentTargetAndMode.TargetGamutInfo = targetGamutInfo;

			switch (((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode)
			{
				case CorrectTargetMode.Lum:
					this.ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.Lum;
					break;
				case CorrectTargetMode.NormalChroma:
					this.ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.NormalColor;
					break;
				case CorrectTargetMode.BinChroma:
					this.ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = AdjustmentTargetAndModeCorrectMode.BinColor;
					break;
			}
		}

		private void ucAdjustmentTargetAndMode_CorrectModeChangeEvent(object sender, CorrectModeChangeEventArgs args)
		{
			switch (args.AdjustmentTargetAndModeCorrectMode)
			{
				case AdjustmentTargetAndModeCorrectMode.BinColor:
					((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.BinChroma;
					SetTargetInfo(false);
					break;
				case AdjustmentTargetAndModeCorrectMode.Lum:
					((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.Lum;
					SetTargetInfo(true);
					break;
				case AdjustmentTargetAndModeCorrectMode.NormalColor:
					((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.NormalChroma;
					SetTargetInfo(false);
					break;
				default:
					break;
			}
		}
		#endregion

		#region 确定按钮点击
		private void btn_OK_Click(object sender, System.EventArgs e)
		{

			//重新设置目标值
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Red].LedLum = ucAdjustmentTargetAndMode.TargetGamutInfo.RLum;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Red].LedCx = ucAdjustmentTargetAndMode.TargetGamutInfo.RCx;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Red].LedCy = ucAdjustmentTargetAndMode.TargetGamutInfo.RCy;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Green].LedLum = ucAdjustmentTargetAndMode.TargetGamutInfo.GLum;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Green].LedCx = ucAdjustmentTargetAndMode.TargetGamutInfo.GCx;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Green].LedCy = ucAdjustmentTargetAndMode.TargetGamutInfo.GCy;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Blue].LedLum = ucAdjustmentTargetAndMode.TargetGamutInfo.BLum;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Blue].LedCx = ucAdjustmentTargetAndMode.TargetGamutInfo.BCx;
			((CabinetParasData)Form_Main.BindingParas.List[0]).LedCIEAim[LEDColorType.LEDColor_Blue].LedCy = ucAdjustmentTargetAndMode.TargetGamutInfo.BCy;
			((CabinetParasData)Form_Main.BindingParas.List[0]).IsRelativeChroma = ucAdjustmentTargetAndMode.IsRelativeChroma;
            ((CabinetParasData)Form_Main.BindingParas.List[0]).ColorTemperature.ColorTemperatureValue = ucAdjustmentTargetAndMode.TemperatureValue;

			switch (ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode)
			{
				case AdjustmentTargetAndModeCorrectMode.BinColor:
					((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.BinChroma;
					break;
				case AdjustmentTargetAndModeCorrectMode.Lum:
					((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.Lum;
					break;
				case AdjustmentTargetAndModeCorrectMode.NormalColor:
					((CabinetParasData)Form_Main.BindingParas.List[0]).CorrectTargetMode = CorrectTargetMode.NormalChroma;
					break;
				default:
					break;
			}
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region 取消按钮点击
		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region 窗口组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo targetGamutInfo1 = new Nova.Control.Correct.AdjustmentTarget.TargetGamutInfo();
            this.ucAdjustmentTargetAndMode = new BriraRia.Cabinet.UCAdjustmentTargetAndMode();
            this.btn_cancel = new Nova.NVControl.CrystalButton();
            this.btn_OK = new Nova.NVControl.CrystalButton();
            this.SuspendLayout();
            // 
            // ucAdjustmentTargetAndMode
            // 
            this.ucAdjustmentTargetAndMode.AdjustmentTargetAndModeCorrectMode = BriraRia.Cabinet.AdjustmentTargetAndModeCorrectMode.NormalColor;
            this.ucAdjustmentTargetAndMode.BackColor = System.Drawing.Color.AliceBlue;
            this.ucAdjustmentTargetAndMode.IsRelativeChroma = false;
            this.ucAdjustmentTargetAndMode.Location = new System.Drawing.Point(3, 3);
            targetGamutInfo1.BCx = 0F;
            targetGamutInfo1.BCy = 0F;
            targetGamutInfo1.BLum = 0F;
            targetGamutInfo1.GCx = 0F;
            targetGamutInfo1.GCy = 0F;
            targetGamutInfo1.GLum = 0F;
            targetGamutInfo1.RCx = 0F;
            targetGamutInfo1.RCy = 0F;
            targetGamutInfo1.RLum = 0F;
            targetGamutInfo1.WCx = float.NaN;
            targetGamutInfo1.WCy = float.NaN;
            targetGamutInfo1.WLum = 0F;
            this.ucAdjustmentTargetAndMode.MeasureGamutInfo = targetGamutInfo1;
            this.ucAdjustmentTargetAndMode.Name = "ucAdjustmentTargetAndMode";
            this.ucAdjustmentTargetAndMode.Size = new System.Drawing.Size(543, 383);
            this.ucAdjustmentTargetAndMode.TabIndex = 0;
            this.ucAdjustmentTargetAndMode.TargetGamutInfo = null;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_cancel.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_cancel.ButtonCornorRadius = 3;
            this.btn_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_cancel.IsButtonFoucs = false;
            this.btn_cancel.Location = new System.Drawing.Point(487, 404);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(66, 25);
            this.btn_cancel.TabIndex = 205;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_OK.BottonActivatedColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_OK.ButtonBusyBorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_OK.ButtonClickColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_OK.ButtonCornorRadius = 3;
            this.btn_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.btn_OK.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.btn_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.IsButtonFoucs = false;
            this.btn_OK.Location = new System.Drawing.Point(404, 404);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(66, 25);
            this.btn_OK.TabIndex = 204;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // frmModifyTarget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(572, 441);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.ucAdjustmentTargetAndMode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModifyTarget";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改目标值";
            this.Load += new System.EventHandler(this.frmModifyTarget_Load);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
