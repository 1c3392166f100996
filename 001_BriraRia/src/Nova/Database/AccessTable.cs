namespace Nova.Database
{
    /// <summary>
    /// A table of an Access cabinet database that AccessConvert copies.
    /// </summary>
    public class AccessTable
    {
        public string TableName { get; set; }
    }
}
