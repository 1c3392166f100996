namespace Nova.Control
{
    /// <summary>
    /// The same rounded button as Nova.NVControl.CrystalButton, under the name that
    /// Nova.ColourGamut and part 002's designer code create.
    /// </summary>
    public class CrystalButton : Nova.NVControl.CrystalButton
    {
    }
}
