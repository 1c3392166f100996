namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// The tip that frm_CxCyTipkoKr gives, in Chinese: a target primary lies outside the measured
    /// gamut.
    /// </summary>
    public class frm_CxCyTipZh : frm_CxCyTipkoKr
    {
        public frm_CxCyTipZh()
        {
            Name = "frm_CxCyTipZh";
            Text = "提示信息";
            Controls["label_CxCy"].Text = "红色框内的目标坐标不在测量色域内，请调整后重试。";
            Controls["label_Scan"].Text = "查看！";
        }
    }
}
