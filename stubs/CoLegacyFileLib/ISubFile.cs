// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a legacy task filter file (.sub); implemented by CoSubFileClass.
    /// </summary>
    public interface ISubFile
    {
        /// <summary>
        /// Opens and reads the file at the given path.
        /// </summary>
        void OpenRead(string strFile);

        /// <summary>
        /// Gets the task numbers in the file, as written.
        /// </summary>
        void GetFilters(ref int[] vecTasks);

        /// <summary>
        /// Closes the file.
        /// </summary>
        void Close();
    }
}
