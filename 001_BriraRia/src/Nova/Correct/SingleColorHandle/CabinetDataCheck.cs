namespace Nova.Correct.SingleColorHandle
{
    /// <summary>
    /// The data check for a cabinet: the screen check, then the cabinet's mean and module
    /// profile against the public data, as NeedDataInfo judges them.
    /// </summary>
    public class CabinetDataCheck : ScreenDataCheck
    {
        public override bool CheckData(string color, double[] ledLum, int cols, int rows)
        {
            if (!base.CheckData(color, ledLum, cols, rows))
            {
                return false;
            }
            return NeedDataInfo == null || NeedDataInfo.CheckCabinet(color, ledLum, cols, rows);
        }
    }
}
