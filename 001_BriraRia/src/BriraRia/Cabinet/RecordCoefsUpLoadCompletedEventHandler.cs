namespace BriraRia.Cabinet
{
    /// <summary>
    /// Raised by Tab_Correct when the recorded coefficients have been uploaded to the cabinet.
    /// </summary>
    public delegate void RecordCoefsUpLoadCompletedEventHandler(object sender, RecordCoefsUpLoadCompletedEventArgs args);
}
