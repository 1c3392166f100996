namespace Nova.Database
{
    /// <summary>
    /// IFullScreenAccessor over an Access (.mdb) cabinet database.
    /// </summary>
    public class FullScreenAccessor : FullScreenCabinetAccessor
    {
        public FullScreenAccessor() : base(new CabinetScreenAccessor())
        {
        }
    }
}
