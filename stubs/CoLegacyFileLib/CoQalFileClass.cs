// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// Respondent filter file (.qal) format: one filter a line, "task op value", where op is =, > or <.
using System;
using System.Collections.Generic;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a plain-text respondent filter file.
    /// </summary>
    public class CoQalFileClass : LegacyTextFile, IQalFile
    {
        private List<int> lstTasks = new List<int>();
        private List<ENUM_LEGACY_FILE_FILTER_OP> lstOps = new List<ENUM_LEGACY_FILE_FILTER_OP>();
        private List<double> lstValues = new List<double>();

        /// <summary>
        /// Reads the filters of the file at the given path.
        /// </summary>
        public void OpenRead(string strFile)
        {
            foreach (string[] vecFields in ReadFieldLines(strFile))
            {
                RequireFieldCount(vecFields, 3);
                switch (vecFields[1])
                {
                    case "=":
                        lstOps.Add(ENUM_LEGACY_FILE_FILTER_OP.ENUM_FILTER_OP_EQ);
                        break;
                    case ">":
                        lstOps.Add(ENUM_LEGACY_FILE_FILTER_OP.ENUM_FILTER_OP_GT);
                        break;
                    case "<":
                        lstOps.Add(ENUM_LEGACY_FILE_FILTER_OP.ENUM_FILTER_OP_LT);
                        break;
                    default:
                        throw new FormatException("Unknown filter operator '" + vecFields[1] + "'.");
                }
                lstTasks.Add(ParseInt(vecFields[0]));
                lstValues.Add(ParseDouble(vecFields[2]));
            }
        }

        /// <summary>
        /// Gets the number of filters in the file.
        /// </summary>
        public int GetNumFilters()
        {
            return lstTasks.Count;
        }

        /// <summary>
        /// Gets the task, operator and value of the filter at the given 0-based index.
        /// </summary>
        public void GetFilter(int iFilter, ref int iTask, ref ENUM_LEGACY_FILE_FILTER_OP enumOp, ref double dValue)
        {
            iTask = lstTasks[iFilter];
            enumOp = lstOps[iFilter];
            dValue = lstValues[iFilter];
        }
    }
}
