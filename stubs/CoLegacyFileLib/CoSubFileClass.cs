// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// Task filter file (.sub) format: task numbers separated by blanks or line breaks.
using System;
using System.Collections.Generic;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a plain-text task filter file.
    /// </summary>
    public class CoSubFileClass : LegacyTextFile, ISubFile
    {
        private List<int> lstTasks = new List<int>();

        /// <summary>
        /// Reads the task numbers of the file at the given path.
        /// </summary>
        public void OpenRead(string strFile)
        {
            foreach (string[] vecFields in ReadFieldLines(strFile))
            {
                lstTasks.AddRange(Array.ConvertAll(vecFields, ParseInt));
            }
        }

        /// <summary>
        /// Gets the task numbers in the file, as written.
        /// </summary>
        public void GetFilters(ref int[] vecTasks)
        {
            vecTasks = lstTasks.ToArray();
        }
    }
}
