// Stand-in for the receiving-card scanner link (BriraRia.Correct.LCTScannerCommunicate): it asks
// the cabinet's receiving cards, through the controller's serial port, whether they report module
// IDs, and reads receiving-card configuration files. Neither the cards nor their file format can
// be had here: the stand-in answers what the stand-in controller is configured with (setting
// StandIn.LCT.Display: comPort=..., moduleId=true|false).
using System.Collections.Generic;
using System.IO;
using LCT3Lib;
using StandIn;

namespace BriraRia.Correct.LCTScannerCommunicate
{
    public enum LCTScannerComErr
    {
        Success,
        NotConnected,
        ComPortErr,
        NoReceivingCard
    }

    public class LCTScannerComNew
    {
        public LCTScannerComErr GetScanBoardSupportMoudleID(LCTCorrection lctCorrection, string comPort, List<MrvInfo> receivingCards, out bool isSupportModuleID)
        {
            isSupportModuleID = false;
            if (lctCorrection == null || !lctCorrection.IsConnect)
            {
                return LCTScannerComErr.NotConnected;
            }
            Dictionary<string, string> display = StandInSettings.GetPairs("StandIn.LCT.Display");
            string configuredPort;
            if (string.IsNullOrEmpty(comPort) || !display.TryGetValue("comPort", out configuredPort)
                || !string.Equals(configuredPort, comPort, System.StringComparison.OrdinalIgnoreCase))
            {
                return LCTScannerComErr.ComPortErr;
            }
            if (receivingCards != null && receivingCards.Count == 0)
            {
                return LCTScannerComErr.NoReceivingCard;
            }
            string moduleId;
            isSupportModuleID = display.TryGetValue("moduleId", out moduleId) && bool.TryParse(moduleId, out isSupportModuleID) && isSupportModuleID;
            return LCTScannerComErr.Success;
        }
    }

    public static class MrvFilesOperation
    {
        /// <summary>
        /// Whether the cabinet the configuration file describes is irregular (several receiving
        /// cards, slower to configure). The file is the card maker's format, which the stand-in
        /// can't read: a file that can be read counts as regular, a missing one as irregular
        /// (the longer wait).
        /// </summary>
        public static bool GetCabinetIsIrRegular(string configFile, out bool isIrregular)
        {
            isIrregular = string.IsNullOrEmpty(configFile) || !File.Exists(configFile);
            return !isIrregular;
        }
    }
}
