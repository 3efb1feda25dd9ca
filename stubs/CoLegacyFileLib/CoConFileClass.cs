// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// Constraint file (.con) format: one constraint a line, three integers separated by blanks.
using System;
using System.Collections.Generic;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a plain-text constraint file.
    /// </summary>
    public class CoConFileClass : LegacyTextFile, IConFile
    {
        private List<int[]> lstConstraints = new List<int[]>();

        /// <summary>
        /// Reads the constraints of the file at the given path.
        /// </summary>
        public void OpenRead(string strFile)
        {
            foreach (string[] vecFields in ReadFieldLines(strFile))
            {
                lstConstraints.Add(Array.ConvertAll(RequireFieldCount(vecFields, 3), ParseInt));
            }
        }

        /// <summary>
        /// Gets the number of constraints in the file.
        /// </summary>
        public int GetNumConstraints()
        {
            return lstConstraints.Count;
        }

        /// <summary>
        /// Gets the three fields of the constraint at the given 0-based index.
        /// </summary>
        public void GetConstraint(int iConstraint, ref int iFirst, ref int iSecond, ref int iThird)
        {
            iFirst = lstConstraints[iConstraint][0];
            iSecond = lstConstraints[iConstraint][1];
            iThird = lstConstraints[iConstraint][2];
        }
    }
}
