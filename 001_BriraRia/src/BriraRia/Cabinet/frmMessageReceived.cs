/*
 * Provides a hidden form that turns a custom window message into a .NET event. Its client size is
 * zero, it is fully transparent and it stays out of the taskbar. WndProc hands every message to
 * the base class, which sends the ones it does not handle on to DefWndProc. There the delete
 * message (USER + 101) raises DeleteCabinetEvent.
 */
namespace BriraRia.Cabinet
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// 按键消息拦截窗口
	/// </summary>
	public class frmMessageReceived : System.Windows.Forms.Form
	{
		#region 窗口消息定义

		/// <summary>
		/// 用户自定义消息
		/// </summary>
		public const int USER = 0x400;

		/// <summary>
		/// 删除柜体
		/// </summary>
		public const int WM_DELETECABINET = USER + 101;
		#endregion

		private System.ComponentModel.IContainer components;

		#region 删除柜体事件
		public event System.EventHandler DeleteCabinetEvent = null;
		private void OnDeleteCabinetEvent()
		{
			if (DeleteCabinetEvent != null)
			{
				// Handlers receive this form as sender and null instead of an EventArgs instance.
				DeleteCabinetEvent(this, null);
			}
		}
		#endregion
		#region 构造函数
		public frmMessageReceived()
		{
			InitializeComponent();
		}
		#endregion

		#region 消息处理
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
		}
		protected override void DefWndProc(ref Message m)
		{

			if (m.Msg == WM_DELETECABINET)
			{
				OnDeleteCabinetEvent();
				// Returning here keeps the matched message out of base default processing; every
				// other message still reaches it.
				return;
			}
			base.DefWndProc(ref m);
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

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(0, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(-10, 0);
            this.Name = "frmMessageReceived";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.Text = "frmMessageReceived";
            ResumeLayout(false);
		}
		#endregion
	}
}
