/*
 * Marks whether a database operation applies to a screen or a cabinet.
 */
namespace Nova.CabinetDatabaseManager
{
    public enum DbOperType
    {
        Screen,
        Cabinet,
    }
}
