namespace BriraRia.Cabinet
{
    /// <summary>
    /// How the public parameters are computed, as chosen in frmComputePublicParamSelect.
    /// </summary>
    public enum ComputePublicOperType
    {
        Continue,
        Constraint,
        CorrectFiveAndTitle
    }
}
