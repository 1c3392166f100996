/*
 * Reads the red, green and blue NMSE values stored under "CabinetPublic" through the shared
 * database operation. Only when that read reports ok does it pass them, keyed "red", "green" and
 * "blue", to the correction manager's measurement analysis, if one exists.
 */
using System.Collections.Generic;

using Nova.Database;

namespace BriraRia.Cabinet
{
    public class PubliParam
    {
        public static void SetPublicNMSE()
        {
            Dictionary<string, double> dicPubliNMSE = new Dictionary<string, double>();

            double dRedNMSE, dGreenNMSE, dBlueNMSE;
            CabinetDBOperateResType res = Form_Main.DBOperation.ReadCabinetNMSE("CabinetPublic", true, out dRedNMSE, out dGreenNMSE, out dBlueNMSE);
            if (res == CabinetDBOperateResType.ok)
            {
                dicPubliNMSE.Add("red",dRedNMSE);
                dicPubliNMSE.Add("green", dGreenNMSE);
                dicPubliNMSE.Add("blue", dBlueNMSE);

                // When the read fails, nothing is assigned, so any dictionary the analysis object
                // already holds stays as it was.
                if (Form_Main.CorrectManager.AnalyseMeasure != null)
                {
                    Form_Main.CorrectManager.AnalyseMeasure.DicPubliCabinetNMSE = dicPubliNMSE;
                }
            }
        }
    }
}
