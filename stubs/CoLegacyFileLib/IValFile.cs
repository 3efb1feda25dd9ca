// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a legacy level values file (.val); implemented by CoValFileClass.
    /// </summary>
    public interface IValFile
    {
        /// <summary>
        /// Opens and reads the file at the given path.
        /// </summary>
        void OpenRead(string strFile);

        /// <summary>
        /// Gets the next attribute's label and a new array of its values; false at the end of the file.
        /// </summary>
        bool ReadNextAttribute(ref string strLabel, ref double[] vecLevelValues);

        /// <summary>
        /// Closes the file.
        /// </summary>
        void Close();
    }
}
