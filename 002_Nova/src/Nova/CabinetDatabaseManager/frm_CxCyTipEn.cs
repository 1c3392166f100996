namespace Nova.CabinetDatabaseManager
{
    /// <summary>
    /// The tip that frm_CxCyTipkoKr gives, in English: a target primary lies outside the measured
    /// gamut.
    /// </summary>
    public class frm_CxCyTipEn : frm_CxCyTipkoKr
    {
        public frm_CxCyTipEn()
        {
            Name = "frm_CxCyTipEn";
            Text = "Tips";
            Controls["label_CxCy"].Text = "The target coordinates in the red boxes lie outside the measured gamut. Adjust them and try again.";
            Controls["label_Scan"].Text = "See!";
        }
    }
}
