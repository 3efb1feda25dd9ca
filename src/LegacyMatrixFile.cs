using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Reads legacy <see cref="Matrix File">Matrix Files</see> using a COM library.
    /// </summary>
    public class LegacyMatrixFile
    {
        /// <summary>
        /// Gets the matrix of values in this file.
        /// </summary>
        public double[][] Matrix { get; private set; }

        /// <summary>
        /// Reads a legacy Matrix File from the specified file path.
        /// </summary>
        /// <param name="strFile">Path of legacy Matrix File to read.</param>
        /// <returns>A <see cref="LegacyMatrixFile"/> object.</returns>
        public static LegacyMatrixFile Read(string strFile)
        {
            // Attempt to load the Matrix File using COM library
            CoLegacyFileLib.IMtrxFile objFile =
                new CoLegacyFileLib.CoMtrxFileClass();
            objFile.OpenRead(strFile);
            try
            {
                LegacyMatrixFile outFile = new LegacyMatrixFile();

                // Matrix File is a single value, containing rows and columns
                int iNumRows = 0;
                int iNumCols = 0;
                double[] vecLinear = null;
                objFile.GetMatrix(ref iNumRows, ref iNumCols, ref vecLinear);

                // The COM call returns the values as one flat row-major array, so they are unpacked
                // row by row. With 2 rows and 3 columns, element [1][2] comes from index 1*3+2 = 5 of
                // the flat array.
                outFile.Matrix = new double[iNumRows][];
                int iRow = 0;
                int iCount = 0;
                // iCount carries on across rows rather than restarting, which is what gives the
                // row-major order; resetting it per row would repeat the first row's values in every
                // row.
                for (; iRow < iNumRows; iRow++)
                {
                    outFile.Matrix[iRow] = new double[iNumCols];
                    int iCol = 0;
                    while (iCol < iNumCols)
                    {
                        outFile.Matrix[iRow][iCol] = vecLinear[iCount];
                        iCol++;
                        iCount++;
                    }
                }

                return outFile;
            }
            finally
            {
                objFile.Close();
            }
        }
    }
}
