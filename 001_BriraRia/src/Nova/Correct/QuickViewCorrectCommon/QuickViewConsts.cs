namespace Nova.Correct.QuickViewCorrectCommon
{
    /// <summary>
    /// Constants of the quick-view link between this program and the controller.
    /// </summary>
    public static class QuickViewConsts
    {
        /// <summary>
        /// The PC clients of the quick-view link (Tab_Correct.17 imports it with using static; it
        /// names none of its members).
        /// </summary>
        public static class PC_Clients
        {
        }
    }
}
