using System.Data;

namespace Nova.Database
{
    /// <summary>
    /// Names for the connection states that ICabinetScreenAccessor.DBConnectionState reports.
    /// </summary>
    public static class CabinetDBConnectionType
    {
        public const ConnectionState Connected = ConnectionState.Open;
        public const ConnectionState Disconnected = ConnectionState.Closed;
    }
}
