namespace BriraRia.Cabinet
{
    /// <summary>
    /// Texts shared by the correction screens.
    /// </summary>
    public static class CustomCommon
    {
        /// <summary>
        /// Shown in the processing window while a step runs with nothing more to say.
        /// </summary>
        public static string Progress_Label = "正在处理，请稍候...";
    }
}
