// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a legacy effects file (.eff); implemented by CoEffFileClass.
    /// </summary>
    public interface IEffFile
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
        /// Gets the coding method of the attribute at the given 0-based index.
        /// </summary>
        ENUM_LEGACY_FILE_ATT_CODING GetCodingMethod(int iAtt);

        /// <summary>
        /// Gets the number of interactions in the file.
        /// </summary>
        int GetNumInteractions();

        /// <summary>
        /// Gets the two attribute indexes of the interaction at the given 0-based index.
        /// </summary>
        void GetInteraction(int iInteraction, ref int iAtt1, ref int iAtt2);

        /// <summary>
        /// Gets whether the none parameter is estimated.
        /// </summary>
        bool GetEstimateNone();

        /// <summary>
        /// Closes the file.
        /// </summary>
        void Close();
    }
}
