using System.Collections.Generic;
using System.Drawing;

namespace Nova.Database
{
    /// <summary>
    /// Reads a screen's coefficients zone by zone. FullScreenSqliteHandler reads a SQLite
    /// project database, FullScreenAccessor an Access one.
    /// </summary>
    public interface IFullScreenAccessor
    {
        DBOperationType LoadDatabase(string fileName, string passWord, out string description, out long pixelCols, out long pixelRows, out AccessDatabaseType dbType);
        void CloseDatabase();
        /// <summary>The coefficients of the zone's rectangle; badPoints are its pixels without coefficients.</summary>
        DBOperationType ReadCoficientsEx(ZoneBaseInfo zoneInfo, out CoefsZoneInfo coefsInfo, out List<Point> badPoints);
    }
}
