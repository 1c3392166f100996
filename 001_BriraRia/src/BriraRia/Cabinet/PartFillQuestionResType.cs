namespace BriraRia.Cabinet
{
    /// <summary>
    /// The answer to the question asked when a cabinet name already has a record: create a new
    /// record, modify (overwrite) the existing one, or input the name again.
    /// </summary>
    public enum PartFillQuestionResType
    {
        CreateNew,
        Modify,
        ReInput
    }
}
