namespace BriraRia.Cabinet
{
    /// <summary>
    /// Opens the cabinet image control window (Form_Main.ShowCabImgCtrlForm); handed to the tabs.
    /// </summary>
    public delegate void CabImgCtrlDelegate();
}
