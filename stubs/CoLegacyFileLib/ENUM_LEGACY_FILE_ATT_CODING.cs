// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// The coding method of an attribute in an effects file.
    /// </summary>
    public enum ENUM_LEGACY_FILE_ATT_CODING
    {
        ENUM_ATT_ANTIEFFECTS = 0,
        ENUM_ATT_DUMMYVARS = 1,
        ENUM_ATT_LINEAREFFECTS = 2,
        ENUM_ATT_PRGEFFECTS = 3
    }
}
