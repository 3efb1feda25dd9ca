// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// The operator of a filter in a respondent filter file.
    /// </summary>
    public enum ENUM_LEGACY_FILE_FILTER_OP
    {
        ENUM_FILTER_OP_EQ = 0,
        ENUM_FILTER_OP_GT = 1,
        ENUM_FILTER_OP_LT = 2
    }
}
