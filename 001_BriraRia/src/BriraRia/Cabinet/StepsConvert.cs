using Nova.Correct.Application;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// Maps the steps that the correction managers report onto the steps the screens mark.
    /// </summary>
    public static class StepsConvert
    {
        /// <summary>
        /// The module-correction manager runs the full-screen steps themselves (Nova.Correct.Application
        /// .StepsType), so each maps onto itself.
        /// </summary>
        public static StepsType ConvertFromFullScreenStepsType(StepsType step)
        {
            return step;
        }
    }
}
