/*
 * Adapts an ICabinetScreenAccessor to the zone-reading interface. Each call goes to the wrapped
 * database, a zone's AreaID serves as the cabinet name, and the detailed result code is reduced to
 * Success or Failed.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Database
{
    /// <summary>
    /// IFullScreenAccessor over a cabinet database: a zone is a cabinet.
    /// </summary>
    public abstract class FullScreenCabinetAccessor : IFullScreenAccessor
    {
        private readonly ICabinetScreenAccessor _cabinets;

        /// <summary>
        /// The subclass chooses the storage through the accessor it passes in; that accessor is
        /// kept for the object's lifetime.
        /// </summary>
        protected FullScreenCabinetAccessor(ICabinetScreenAccessor cabinets)
        {
            _cabinets = cabinets;
        }

        public DBOperationType LoadDatabase(string fileName, string passWord, out string description, out long pixelCols, out long pixelRows, out AccessDatabaseType dbType)
        {
            return ToResult(_cabinets.LoadDatabase(fileName, passWord, out description, out pixelCols, out pixelRows, out dbType));
        }

        public void CloseDatabase()
        {
            _cabinets.CloseDatabase();
        }

        public DBOperationType ReadCoficientsEx(ZoneBaseInfo zoneInfo, out CoefsZoneInfo coefsInfo, out List<Point> badPoints)
        {
            CabinetScreenAccessor.CabinetCoefsInfo info;
            CabinetDBOperateResType res = _cabinets.ReadCoefficients(zoneInfo.AreaID, zoneInfo.BegPixCol, zoneInfo.BegPixRow, zoneInfo.EndPixCol, zoneInfo.EndPixRow, out info, out badPoints);
            // A null info leaves coefsInfo null. Otherwise the bounds come from the returned info
            // rather than from the requested zone, and AreaID is copied from the request.
            coefsInfo = info == null ? null : new CoefsZoneInfo
            {
                AreaID = zoneInfo.AreaID,
                BegPixCol = info.BegPixCol,
                BegPixRow = info.BegPixRow,
                EndPixCol = info.EndPixCol,
                EndPixRow = info.EndPixRow,
                Coefficients = info.Coefficients
            };
            return ToResult(res);
        }

        private static DBOperationType ToResult(CabinetDBOperateResType res)
        {
            // Every code other than Success becomes Failed, so the specific cause does not reach
            // callers.
            return res == CabinetDBOperateResType.Success ? DBOperationType.Success : DBOperationType.Failed;
        }
    }
}
