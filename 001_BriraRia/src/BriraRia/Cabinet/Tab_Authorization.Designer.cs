using Nova.Resource.Language;
namespace BriraRia.Cabinet
{
    partial class Tab_Authorization
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_AuthorManage = new Nova.Correct.AuthorManage.UC_AuthorManage();
            this.SuspendLayout();
            // 
            // uC_AuthorManage
            // 
            this.uC_AuthorManage.AuthorType1 = Nova.Correct.AuthorManage.UC_AuthorManage.AuthorType.Module;
            this.uC_AuthorManage.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_AuthorManage.DataFilePath = "";
            this.uC_AuthorManage.LanguageResFile = null;
            this.uC_AuthorManage.Location = new System.Drawing.Point(75, 46);
            this.uC_AuthorManage.Name = "uC_AuthorManage";
            this.uC_AuthorManage.SetupPathAuthorDogInfos = "";
            this.uC_AuthorManage.Size = new System.Drawing.Size(433, 327);
            this.uC_AuthorManage.TabIndex = 0;
            // 
            // Tab_Authorization
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.uC_AuthorManage);
            this.Name = "Tab_Authorization";
            this.Size = new System.Drawing.Size(588, 594);
            this.Load += new System.EventHandler(this.Tab_Authorization_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Correct.AuthorManage.UC_AuthorManage uC_AuthorManage;
    }
}
