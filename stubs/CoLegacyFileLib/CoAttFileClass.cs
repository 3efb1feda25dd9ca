// Stand-in for the CoLegacyFileLib COM library, which can't be had here: see README.md.
// Attribute file (.att) format: attribute blocks separated by blank lines. A block's first line is
// the attribute label, optionally followed by "|ascending" or "|descending" (anything else: no
// order); each further line is "level label|value", the value a number. A line "[Attribute Labels]",
// "[Question List]" or "[Price Tables]" starts an optional section that runs to the next such line
// or the end. The question list's lines are "task label|fixed" or "task label|random"; the other
// two sections' lines are not read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CoLegacyFileLib
{
    /// <summary>
    /// Reads a plain-text attribute file.
    /// </summary>
    public class CoAttFileClass : LegacyTextFile, IAttFile
    {
        private const string AttributeLabelsSection = "[Attribute Labels]";
        private const string QuestionListSection = "[Question List]";
        private const string PriceTablesSection = "[Price Tables]";

        private List<List<string>> lstBlocks = new List<List<string>>();
        private List<string> lstSections = new List<string>();
        private List<string> lstQuestions = new List<string>();
        private List<ENUM_LEGACY_CHOICE_TASK_TYPE> lstTaskTypes = new List<ENUM_LEGACY_CHOICE_TASK_TYPE>();

        /// <summary>
        /// Reads the attribute blocks and the optional sections of the file at the given path.
        /// </summary>
        public void OpenRead(string strFile)
        {
            List<string> lstBlock = null;
            string strSection = null;
            foreach (string strRawLine in File.ReadAllLines(strFile))
            {
                string strLine = strRawLine.Trim();
                if (strLine == AttributeLabelsSection || strLine == QuestionListSection || strLine == PriceTablesSection)
                {
                    strSection = strLine;
                    lstSections.Add(strLine);
                }
                else if (strLine.Length == 0)
                {
                    // A blank line ends the attribute block it follows.
                    lstBlock = null;
                }
                else if (strSection == null)
                {
                    if (lstBlock == null)
                    {
                        lstBlock = new List<string>();
                        lstBlocks.Add(lstBlock);
                    }
                    lstBlock.Add(strLine);
                }
                else if (strSection == QuestionListSection)
                {
                    string strType = AfterBar(strLine);
                    if (strType != "fixed" && strType != "random")
                    {
                        throw new FormatException("The task '" + strLine + "' is neither fixed nor random.");
                    }
                    lstQuestions.Add(BeforeBar(strLine));
                    lstTaskTypes.Add((strType == "fixed") ? ENUM_LEGACY_CHOICE_TASK_TYPE.ENUM_FIXED_TASK
                        : ENUM_LEGACY_CHOICE_TASK_TYPE.ENUM_RANDOM_TASK);
                }
            }
        }

        /// <summary>
        /// Gets the number of attributes in the file.
        /// </summary>
        public int GetNumAttributes()
        {
            return lstBlocks.Count;
        }

        /// <summary>
        /// Gets the attribute at the given 0-based index; false when one of its levels has no value.
        /// </summary>
        public bool GetAttribute(int iAtt, ref string strLabel, ref ENUM_LEGACY_RANK_ORDER enumOrder,
            ref string[] vecLevelLabels, ref double[] vecLevelValues)
        {
            List<string> lstBlock = lstBlocks[iAtt];
            string[] vecLabels = new string[lstBlock.Count - 1];
            double[] vecValues = new double[lstBlock.Count - 1];
            for (int i = 1; i < lstBlock.Count; i++)
            {
                // A level with no '|' or no number after it gives an empty or unparsable value.
                if (!double.TryParse(AfterBar(lstBlock[i]), NumberStyles.Float, CultureInfo.InvariantCulture, out vecValues[i - 1]))
                {
                    return false;
                }
                vecLabels[i - 1] = BeforeBar(lstBlock[i]);
            }

            string strOrder = AfterBar(lstBlock[0]);
            strLabel = BeforeBar(lstBlock[0]);
            enumOrder = (strOrder == "ascending") ? ENUM_LEGACY_RANK_ORDER.ENUM_ASCENDING_RATINGS
                : (strOrder == "descending") ? ENUM_LEGACY_RANK_ORDER.ENUM_DESCENDING_RATINGS
                : ENUM_LEGACY_RANK_ORDER.ENUM_NO_RANK_ORDER;
            vecLevelLabels = vecLabels;
            vecLevelValues = vecValues;
            return true;
        }

        /// <summary>
        /// Tells which of the optional sections the file has.
        /// </summary>
        public void HasOptionalSections(ref bool bHasLabelSect, ref bool bHasQuestSect, ref bool bHasPriceSect)
        {
            bHasLabelSect = lstSections.Contains(AttributeLabelsSection);
            bHasQuestSect = lstSections.Contains(QuestionListSection);
            bHasPriceSect = lstSections.Contains(PriceTablesSection);
        }

        /// <summary>
        /// Gets the labels and types of the tasks in the question list section.
        /// </summary>
        public void GetQuestionList(ref string[] vecQuest, ref ENUM_LEGACY_CHOICE_TASK_TYPE[] vecTaskTypes)
        {
            vecQuest = lstQuestions.ToArray();
            vecTaskTypes = lstTaskTypes.ToArray();
        }

        /// <summary>
        /// Gets the text before the last '|' of a line, or the whole line where it has none.
        /// </summary>
        private static string BeforeBar(string strLine)
        {
            int iBar = strLine.LastIndexOf('|');
            return ((iBar < 0) ? strLine : strLine.Substring(0, iBar)).Trim();
        }

        /// <summary>
        /// Gets the text after the last '|' of a line, or an empty string where it has none.
        /// </summary>
        private static string AfterBar(string strLine)
        {
            int iBar = strLine.LastIndexOf('|');
            return (iBar < 0) ? string.Empty : strLine.Substring(iBar + 1).Trim();
        }
    }
}
