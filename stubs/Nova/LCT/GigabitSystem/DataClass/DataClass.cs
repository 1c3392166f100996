// Stand-in for the LED screen controller's data classes (Nova.LCT.GigabitSystem.DataClass): how a
// barcode gun is fixed, the ID of an LED module as the receiving cards report it, and a module's
// flash topology. The controller library can't be had here; these hold what the program keeps of them.
namespace Nova.LCT.GigabitSystem.DataClass
{
    /// <summary>How the barcode gun is mounted: in the rig (permanent) or held by hand.</summary>
    public enum FixedMethod
    {
        Permanent,
        HandHeld
    }

    /// <summary>An LED module of the cabinet: its key ("x-y"), its number in the cabinet and where it starts.</summary>
    public class ModuleIDInfo
    {
        public string Key { get; set; }

        public int CabDBID { get; set; }

        public int StarPixelCols { get; set; }

        public int StarPixelRows { get; set; }
    }

    /// <summary>Where a module's coefficients sit in its flash, as the self-defined steps collect it.</summary>
    public class FlashTopology
    {
    }
}
