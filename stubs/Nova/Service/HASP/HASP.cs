// Stand-in for the licence dongle's system service library (Nova.Service.HASP): the dongle's
// service can't be had here, so starting it finds none.
namespace Nova.Service.HASP
{
    public enum ServiceStatusResult
    {
        Success,
        Notfound,
        Failed,
        TimeOut
    }

    public class HASP
    {
        public ServiceStatusResult ServiceStart()
        {
            return ServiceStatusResult.Notfound;
        }
    }
}
