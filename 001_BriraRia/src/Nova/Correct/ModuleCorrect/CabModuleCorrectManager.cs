using Nova.Correct.CameraInterface;

namespace Nova.Correct.ModuleCorrect
{
    /// <summary>
    /// The module correction of a cabinet's modules, as the module correction screen drives it.
    /// </summary>
    public class CabModuleCorrectManager : ModuleCorrectManager
    {
        public CabModuleCorrectManager(ICalibrationCapture calibrationCapture)
            : base(calibrationCapture)
        {
        }
    }
}
