// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a legacy respondent filter file (.qal); implemented by CoQalFileClass.
    /// </summary>
    public interface IQalFile
    {
        /// <summary>
        /// Opens and reads the file at the given path.
        /// </summary>
        void OpenRead(string strFile);

        /// <summary>
        /// Gets the number of filters in the file.
        /// </summary>
        int GetNumFilters();

        /// <summary>
        /// Gets the task, operator and value of the filter at the given 0-based index.
        /// </summary>
        void GetFilter(int iFilter, ref int iTask, ref ENUM_LEGACY_FILE_FILTER_OP enumOp, ref double dValue);

        /// <summary>
        /// Closes the file.
        /// </summary>
        void Close();
    }
}
