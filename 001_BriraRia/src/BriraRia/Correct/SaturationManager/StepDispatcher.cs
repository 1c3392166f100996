namespace BriraRia.Correct.SaturationManager
{
    /// <summary>
    /// Where the steps of the saturation analysis keep the pictures they capture (Tab_Camera sets it
    /// to the CurrentImage folder under the save path; empty: the temporary folder).
    /// </summary>
    public static class StepDispatcher
    {
        public static string StrFileFloder { get; set; }
    }
}
