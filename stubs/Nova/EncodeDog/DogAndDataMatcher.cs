// Stand-in for the licence dongle library (Nova.EncodeDog): the USB dongle and its matching of
// authorization files can't be had here. The licence check stays in force: the stand-in finds no
// dongle, so no file, program tag or camera ID is ever authorized.
namespace Nova.EncodeDog
{
    public enum AuthrizeRes
    {
        Success,
        AuthrizeAllIVarHavedRights,
        RealTime,
        MemoryCheck,
        NoDog,
        NotMatch,
        DataFileDestroyed,
        DataFileError
    }

    public static class DogAndDataMatcher
    {
        /// <summary>Checks the authorization file against the dongle for the tag (program name or camera ID): there is no dongle.</summary>
        public static AuthrizeRes IsAuthrize(string dataFilePath, bool checkDog, string tag)
        {
            return AuthrizeRes.NoDog;
        }
    }
}
