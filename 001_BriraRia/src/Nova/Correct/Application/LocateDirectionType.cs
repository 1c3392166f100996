namespace Nova.Correct.Application
{
    /// <summary>
    /// Locate direction as set in the correction parameters (combo box index).
    /// </summary>
    public enum LocateDirectionType
    {
        ULToBR,
        URToBL,
        BLToUR,
        BRToUL,
        UpleftToDownright,
        UprightToDownleft,
        DownleftToUpright,
        DownrightToUpleft,
        From_NW_To_SE,
        From_NE_To_SW,
        From_SW_To_NE,
        From_SE_To_NW
    }
}
