// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// Effects file (.eff) format: one line for each attribute, in order, naming its coding:
// antieffects, dummy, linear or progressive; lines "interaction A B" with two attribute indexes;
// a line "none" means the none parameter is estimated (no such line: not estimated).
using System;
using System.Collections.Generic;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a plain-text effects file.
    /// </summary>
    public class CoEffFileClass : LegacyTextFile, IEffFile
    {
        private List<ENUM_LEGACY_FILE_ATT_CODING> lstCodings = new List<ENUM_LEGACY_FILE_ATT_CODING>();
        private List<int[]> lstInteractions = new List<int[]>();
        private bool bEstimateNone = false;

        /// <summary>
        /// Reads the codings, interactions and none parameter of the file at the given path.
        /// </summary>
        public void OpenRead(string strFile)
        {
            foreach (string[] vecFields in ReadFieldLines(strFile))
            {
                // An interaction line has two indexes after its word; every other line is one word.
                RequireFieldCount(vecFields, (vecFields[0] == "interaction") ? 3 : 1);
                switch (vecFields[0])
                {
                    case "interaction":
                        lstInteractions.Add(new int[] { ParseInt(vecFields[1]), ParseInt(vecFields[2]) });
                        break;
                    case "none":
                        bEstimateNone = true;
                        break;
                    case "antieffects":
                        lstCodings.Add(ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_ANTIEFFECTS);
                        break;
                    case "dummy":
                        lstCodings.Add(ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_DUMMYVARS);
                        break;
                    case "linear":
                        lstCodings.Add(ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_LINEAREFFECTS);
                        break;
                    case "progressive":
                        lstCodings.Add(ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_PRGEFFECTS);
                        break;
                    default:
                        throw new FormatException("Unknown effects file line '" + string.Join(" ", vecFields) + "'.");
                }
            }
        }

        /// <summary>
        /// Gets the number of attributes in the file.
        /// </summary>
        public int GetNumAttributes()
        {
            return lstCodings.Count;
        }

        /// <summary>
        /// Gets the coding method of the attribute at the given 0-based index.
        /// </summary>
        public ENUM_LEGACY_FILE_ATT_CODING GetCodingMethod(int iAtt)
        {
            return lstCodings[iAtt];
        }

        /// <summary>
        /// Gets the number of interactions in the file.
        /// </summary>
        public int GetNumInteractions()
        {
            return lstInteractions.Count;
        }

        /// <summary>
        /// Gets the two attribute indexes of the interaction at the given 0-based index.
        /// </summary>
        public void GetInteraction(int iInteraction, ref int iAtt1, ref int iAtt2)
        {
            iAtt1 = lstInteractions[iInteraction][0];
            iAtt2 = lstInteractions[iInteraction][1];
        }

        /// <summary>
        /// Gets whether the none parameter is estimated.
        /// </summary>
        public bool GetEstimateNone()
        {
            return bEstimateNone;
        }
    }
}
