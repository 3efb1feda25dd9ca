// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// Matrix file (.mtrx) format: one row a line, values separated by blanks; every row has as many
// values as the first.
using System;
using System.Collections.Generic;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a plain-text matrix file.
    /// </summary>
    public class CoMtrxFileClass : LegacyTextFile, IMtrxFile
    {
        private List<double> lstValues = new List<double>();
        private int iRows = 0;
        private int iCols = 0;

        /// <summary>
        /// Reads the rows of the file at the given path.
        /// </summary>
        public void OpenRead(string strFile)
        {
            foreach (string[] vecFields in ReadFieldLines(strFile))
            {
                if (iRows == 0)
                {
                    iCols = vecFields.Length;
                }
                lstValues.AddRange(ParseDoubles(RequireFieldCount(vecFields, iCols)));
                iRows++;
            }
        }

        /// <summary>
        /// Gets the row and column counts and the values, row by row.
        /// </summary>
        public void GetMatrix(ref int iNumRows, ref int iNumCols, ref double[] vecLinear)
        {
            iNumRows = iRows;
            iNumCols = iCols;
            vecLinear = lstValues.ToArray();
        }
    }
}
