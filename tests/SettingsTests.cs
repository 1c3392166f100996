using System.IO;
using System.Xml.Serialization;
using BriraRia.Cabinet;
using Nova.Correct.Base;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The per-colour tables that the settings and target files hold (SerializableDictionary
    /// written by XmlSerializer, as Tab_Targets saves and loads LedCIEAim).
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void ColourTableComesBackFromItsXml()
        {
            var targets = new SerializableDictionary<LEDColorType, MonoChroma>();
            targets.Add(LEDColorType.R, new MonoChroma(LEDColorType.R, 805.624, 0.687, 0.3));
            targets.Add(LEDColorType.GREEN, new MonoChroma(LEDColorType.GREEN, 1790.6438, 0.173, 0.7306));
            targets.Add(LEDColorType.blue, new MonoChroma(LEDColorType.blue, 300.832153, 0.133, 0.082));
            XmlSerializer serializer = new XmlSerializer(typeof(SerializableDictionary<LEDColorType, MonoChroma>));

            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, targets);
            var back = (SerializableDictionary<LEDColorType, MonoChroma>)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(3, back.Count);
            // A colour's every name is one key: what was stored under R is read as Red.
            Assert.Equal(805.624, back[LEDColorType.Red].LedLum);
            Assert.Equal(LEDColorType.Green, back[LEDColorType.G].LedColor);
            Assert.Equal(0.082, back[LEDColorType.BLUE].LedCy);
        }
    }
}
