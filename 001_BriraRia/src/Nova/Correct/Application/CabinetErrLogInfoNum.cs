namespace Nova.Correct.Application
{
    /// <summary>
    /// How many cabinets in a row failed the luminance and the module-difference checks.
    /// </summary>
    public class CabinetErrLogInfoNum
    {
        public int LumErr { get; set; }
        public int DiffModuleErr { get; set; }
    }
}
