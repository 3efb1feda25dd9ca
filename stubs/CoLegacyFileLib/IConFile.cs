// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a legacy constraint file (.con); implemented by CoConFileClass.
    /// </summary>
    public interface IConFile
    {
        /// <summary>
        /// Opens and reads the file at the given path.
        /// </summary>
        void OpenRead(string strFile);

        /// <summary>
        /// Gets the number of constraints in the file.
        /// </summary>
        int GetNumConstraints();

        /// <summary>
        /// Gets the three fields of the constraint at the given 0-based index.
        /// </summary>
        void GetConstraint(int iConstraint, ref int iFirst, ref int iSecond, ref int iThird);

        /// <summary>
        /// Closes the file.
        /// </summary>
        void Close();
    }
}
