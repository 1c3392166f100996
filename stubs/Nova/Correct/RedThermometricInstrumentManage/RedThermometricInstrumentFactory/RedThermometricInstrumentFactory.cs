// Stand-in for the infrared thermometer library's factory
// (Nova.Correct.RedThermometricInstrumentManage.RedThermometricInstrumentFactory): makes the
// stand-in thermometer of Nova/Correct/RedThermometricInstrumentManage.
namespace Nova.Correct.RedThermometricInstrumentManage.RedThermometricInstrumentFactory
{
    public class RedThermometricInstrumentFactory : Creator
    {
        public override IRedThermometricInstrument CreateRedThermometricInstrumentFactory()
        {
            return new RedThermometricInstrument();
        }
    }
}
