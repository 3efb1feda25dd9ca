// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a legacy matrix file (.mtrx); implemented by CoMtrxFileClass.
    /// </summary>
    public interface IMtrxFile
    {
        /// <summary>
        /// Opens and reads the file at the given path.
        /// </summary>
        void OpenRead(string strFile);

        /// <summary>
        /// Gets the row and column counts and the values, row by row.
        /// </summary>
        void GetMatrix(ref int iNumRows, ref int iNumCols, ref double[] vecLinear);

        /// <summary>
        /// Closes the file.
        /// </summary>
        void Close();
    }
}
