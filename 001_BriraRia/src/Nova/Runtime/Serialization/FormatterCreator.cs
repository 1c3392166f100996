using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace Nova.Runtime.Serialization
{
    /// <summary>
    /// Makes the formatter that a settings file is written with.
    /// </summary>
    public static class FormatterCreator
    {
        public enum FormatType
        {
            /// <summary>XML (SOAP), for any [Serializable] object.</summary>
            Xml,
        }

        public static IFormatter CreateFormatter(FormatType formatType)
        {
            return new SoapFormatter();
        }
    }
}
