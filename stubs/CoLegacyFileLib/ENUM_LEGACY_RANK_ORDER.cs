// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// The rank order of an attribute's levels in an attribute file.
    /// </summary>
    public enum ENUM_LEGACY_RANK_ORDER
    {
        ENUM_NO_RANK_ORDER = 0,
        ENUM_ASCENDING_RATINGS = 1,
        ENUM_DESCENDING_RATINGS = 2
    }
}
