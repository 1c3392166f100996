namespace Nova.Correct.SingleColorHandle
{
    /// <summary>
    /// Which checks AnalyseMeasure applies to a cabinet's measurement.
    /// </summary>
    public class CabinetJudgingInformation
    {
        public bool IsCheckLum { get; set; }
        public bool IsCheckNMSE { get; set; }
        public bool IsCheckCurveUsePublic { get; set; }
    }
}
