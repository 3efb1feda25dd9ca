// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a legacy attribute file (.att); implemented by CoAttFileClass.
    /// </summary>
    public interface IAttFile
    {
        /// <summary>
        /// Opens and reads the file at the given path.
        /// </summary>
        void OpenRead(string strFile);

        /// <summary>
        /// Gets the number of attributes in the file.
        /// </summary>
        int GetNumAttributes();

        /// <summary>
        /// Gets the attribute at the given 0-based index; false when one of its levels has no value.
        /// </summary>
        bool GetAttribute(int iAtt, ref string strLabel, ref ENUM_LEGACY_RANK_ORDER enumOrder,
            ref string[] vecLevelLabels, ref double[] vecLevelValues);

        /// <summary>
        /// Tells which of the optional sections the file has.
        /// </summary>
        void HasOptionalSections(ref bool bHasLabelSect, ref bool bHasQuestSect, ref bool bHasPriceSect);

        /// <summary>
        /// Gets the labels and types of the tasks in the question list section.
        /// </summary>
        void GetQuestionList(ref string[] vecQuest, ref ENUM_LEGACY_CHOICE_TASK_TYPE[] vecTaskTypes);

        /// <summary>
        /// Closes the file.
        /// </summary>
        void Close();
    }
}
