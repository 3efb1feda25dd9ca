// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// The common part of the stand-in's plain-text readers: each reads its whole file in OpenRead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Base of the plain-text file readers that stand in for the COM library's classes.
    /// </summary>
    public abstract class LegacyTextFile
    {
        /// <summary>
        /// Closes the file. OpenRead reads the whole file, so nothing stays open.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Reads the lines of a file that are not blank, each split into its blank-separated fields.
        /// </summary>
        protected static List<string[]> ReadFieldLines(string strFile)
        {
            List<string[]> lstLines = new List<string[]>();
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                string[] vecFields = strLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (vecFields.Length > 0)
                {
                    lstLines.Add(vecFields);
                }
            }
            return lstLines;
        }

        /// <summary>
        /// Throws a <see cref="FormatException"/> unless a line has the given number of fields.
        /// </summary>
        protected static string[] RequireFieldCount(string[] vecFields, int iCount)
        {
            if (vecFields.Length != iCount)
            {
                throw new FormatException("Expected " + iCount + " fields in the line '"
                    + string.Join(" ", vecFields) + "'.");
            }
            return vecFields;
        }

        /// <summary>
        /// Parses an integer in the invariant culture.
        /// </summary>
        protected static int ParseInt(string strValue)
        {
            return int.Parse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses a number in the invariant culture.
        /// </summary>
        protected static double ParseDouble(string strValue)
        {
            return double.Parse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses each field of a line as a number in the invariant culture.
        /// </summary>
        protected static double[] ParseDoubles(string[] vecFields)
        {
            return Array.ConvertAll(vecFields, ParseDouble);
        }
    }
}
