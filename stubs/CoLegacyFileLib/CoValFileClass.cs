// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// Level values file (.val) format: pairs of lines, an attribute label and then its values
// separated by blanks.
using System;
using System.Collections.Generic;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a plain-text level values file.
    /// </summary>
    public class CoValFileClass : LegacyTextFile, IValFile
    {
        private List<string> lstLabels = new List<string>();
        private List<double[]> lstLevelValues = new List<double[]>();
        private int iNext = 0;

        /// <summary>
        /// Reads the labels and values of the file at the given path.
        /// </summary>
        public void OpenRead(string strFile)
        {
            List<string[]> lstLines = ReadFieldLines(strFile);
            if (lstLines.Count % 2 != 0)
            {
                throw new FormatException("The attribute '" + string.Join(" ", lstLines[lstLines.Count - 1])
                    + "' has no line of values.");
            }
            for (int i = 0; i < lstLines.Count; i += 2)
            {
                lstLabels.Add(string.Join(" ", lstLines[i]));
                lstLevelValues.Add(ParseDoubles(lstLines[i + 1]));
            }
        }

        /// <summary>
        /// Gets the next attribute's label and a new array of its values; false at the end of the file.
        /// </summary>
        public bool ReadNextAttribute(ref string strLabel, ref double[] vecLevelValues)
        {
            if (iNext >= lstLabels.Count)
            {
                return false;
            }
            strLabel = lstLabels[iNext];
            vecLevelValues = lstLevelValues[iNext];
            iNext++;
            return true;
        }
    }
}
