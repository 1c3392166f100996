// Stand-in for the CS-150 colorimeter's library (Nova.Correct.CS150ColorimeterManage): driven and
// measuring like the stand-in colorimeter of Nova/Correct/ColorimeterManage.
using Nova.Correct.ColorimeterManage;

namespace Nova.Correct.CS150ColorimeterManage
{
    public class CS150 : LightGunManager
    {
    }
}
