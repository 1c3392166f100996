namespace BriraRia.Cabinet
{
    /// <summary>
    /// The cabinet error texts kept with the cabinet parameters (CabinetParasData.CabinetErrorTitle)
    /// and shown on the advanced settings page. Serialized with the parameters.
    /// </summary>
    public class CabinetErrorTitle
    {
    }
}
