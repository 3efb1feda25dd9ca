using System.Collections.Generic;
using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Reads legacy <see cref="QCC Files">QCC Files</see> using a COM library.
    /// </summary>
    public class LegacyRespondentFilterFile
    {
        List<RespondentFilter> lstFilters = new List<RespondentFilter>();

        /// <summary>
        /// Gets an array of <see cref="RespondentFilter">RespondentFilters</see> included in this file.
        /// </summary>
        public RespondentFilter[] Filters
        {
            // Each read builds a new array from the list, so callers cannot change the filters
            // held by this object.
            get
            {
                return lstFilters.ToArray();
            }
        }

        /// <summary>
        /// Reads a legacy Qualification Constraint Criterion ("QCC") File from the specified file path.
        /// </summary>
        /// <param name="strFile">Path of legacy QCC File to read.</param>
        /// <returns>A <see cref="LegacyRespondentFilterFile"/> object.</returns>
        public static LegacyRespondentFilterFile Read(string strFile)
        {
            // Attempt to load the QCC File using COM library
            CoLegacyFileLib.IQalFile objFile =
                new CoLegacyFileLib.CoQalFileClass();
            objFile.OpenRead(strFile);

            try
            {
                LegacyRespondentFilterFile outFile = new LegacyRespondentFilterFile();

                // Filters are read by 0-based index in file order, and that order is kept in Filters.
                int iNumFilters = objFile.GetNumFilters();
                for (int i = 0; i < iNumFilters; i++)
                {
                    int iTask = 0;
                    CoLegacyFileLib.ENUM_LEGACY_FILE_FILTER_OP enumOp = 0;
                    // The comparison value is a double, and it goes to the RespondentFilter unrounded.
                    double dValue = 0;
                    // The COM call fills iTask, enumOp and dValue through the ref parameters, so their
                    // starting values are only placeholders.
                    objFile.GetFilter(i, ref iTask, ref enumOp, ref dValue);

                    outFile.lstFilters.Add(
                        new RespondentFilter(iTask, ConvertComparator(enumOp), dValue));
                }

                return outFile;
            }
            finally
            {
                objFile.Close();
            }
        }

        /// <summary>
        /// Converts a legacy QCC operator enumeration to a <see cref="RespondentFilterComparator"/> enumeration.
        /// </summary>
        /// <param name="enumOp">A <see cref="CoLegacyFileLib.ENUM_LEGACY_FILE_FILTER_OP">ENUM_LEGACY_FILE_FILTER_OP</see>.</param>
        /// <returns>A <see cref="RespondentFilterComparator"/>.</returns>
        private static RespondentFilterComparator ConvertComparator(CoLegacyFileLib.ENUM_LEGACY_FILE_FILTER_OP enumOp)
        {
            switch (enumOp)
            {
                case CoLegacyFileLib.ENUM_LEGACY_FILE_FILTER_OP.ENUM_FILTER_OP_EQ:
                    return RespondentFilterComparator.Equal;
                case CoLegacyFileLib.ENUM_LEGACY_FILE_FILTER_OP.ENUM_FILTER_OP_GT:
                    return RespondentFilterComparator.GreaterThan;
                case CoLegacyFileLib.ENUM_LEGACY_FILE_FILTER_OP.ENUM_FILTER_OP_LT:
                    return RespondentFilterComparator.LessThan;
                // Any operator other than EQ, GT or LT is read as Equal, so an unrecognised
                // operator gives no error and becomes an equality filter.
                default:
                    return RespondentFilterComparator.Equal;
            }
        }
    }
}
