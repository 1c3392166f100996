namespace Nova.Windows.Forms
{
    /// <summary>
    /// The icon that CustomMessageBox shows beside its text. The callers name each of the four
    /// icons in several ways; every name stands for one of them.
    /// </summary>
    public enum MessageBoxIconType
    {
        Information,
        Info = Information,
        INFORMATION = Information,
        Informatiom = Information,
        InfoIcon = Information,
        Message = Information,
        Ok = Information,

        Question,
        QUESTION = Question,
        Ask = Question,
        Interrogation = Question,

        Warning,
        Warn = Warning,
        Alert = Warning,
        Attention = Warning,
        Exclamation = Warning,

        Error,
        AlertError = Error,
        Stop = Error,
    }
}
