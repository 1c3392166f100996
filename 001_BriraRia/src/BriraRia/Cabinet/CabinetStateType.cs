namespace BriraRia.Cabinet
{
    /// <summary>
    /// Values of CheckCabinetState.CabinetState, a code with one bit per failed check: Good (0) has
    /// none.
    /// </summary>
    public static class CabinetStateType
    {
        public const int Good = 0;
    }
}
