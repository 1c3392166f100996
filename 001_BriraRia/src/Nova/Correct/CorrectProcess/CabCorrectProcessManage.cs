using Nova.Correct.CameraInterface;

namespace Nova.Correct.CorrectProcess
{
    /// <summary>
    /// The correction run of a whole cabinet, as the correction screen drives it.
    /// </summary>
    public class CabCorrectProcessManage : CorrectProcessManage
    {
        public CabCorrectProcessManage(ICalibrationCapture calibrationCapture)
            : base(calibrationCapture)
        {
        }
    }
}
