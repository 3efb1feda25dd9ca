// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// The type of a task in an attribute file's question list.
    /// </summary>
    public enum ENUM_LEGACY_CHOICE_TASK_TYPE
    {
        ENUM_RANDOM_TASK = 0,
        ENUM_FIXED_TASK = 1
    }
}
