using System;
using System.Collections.Generic;
using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Reads legacy <see cref="Attribute File">Attribute Files</see> using a COM library.
    /// This class makes heavy use of <see cref="BRASATEC.Data.ConjointAttributes"/> classes and structures.
    /// </summary>
    public class LegacyAttributeFile
    {
        /// <summary>
        /// Represents the various task types used in Legacy Conjoint Analysis, whether or not the task itself
        /// is always in the design (Fixed task) vs. only sometimes (Random).
        /// </summary>
        public enum ChoiceTaskType
        {
            /// <summary>
            /// The task only shows up in some respondents' designs.
            /// </summary>
            Random = 0,
            /// <summary>
            /// The task shows up in every respondent's design.
            /// </summary>
            Fixed = 1
        }

        /// <summary>
        /// Stores information about a choice task that is not included in the attribute definition portion
        /// of the .att file.  This class is exclusively used to get information to spread to other files
        /// like the .tsk file, because the question list portion of the .att file is not a generically
        /// useful structure.
        /// </summary>
        public class ChoiceTaskListItem
        {
            /// <summary>
            /// The label of the task (automatically-generated or user-defined).
            /// </summary>
            public string TaskLabel { get; set; }

            /// <summary>
            /// The type of the task.
            /// </summary>
            public ChoiceTaskType TaskType { get; set; }

            /// <summary>
            /// Whether or not to include this task in the Data Set's currently-viewable tasks.
            /// </summary>
            public bool IncludeTask { get; set; }


            public ChoiceTaskListItem() { }

            public ChoiceTaskListItem(string strLabel, ChoiceTaskType enumType, bool bInclude)
            {
                this.TaskLabel = strLabel;
                this.TaskType = enumType;
                this.IncludeTask = bInclude;
            }
        }


        /// <summary>
        /// The text before '|' is the label the dialog shows, and the text after it is the matching
        /// pattern.
        /// </summary>
        public static readonly string FileFilter = "Attribute File (*.att)|*.att";
        public static readonly string FileExtension = ".att";


        /// <summary>
        /// Maintains the collection of attributes defined in this file with which to generate
        /// an <see cref="BRASATEC.Data.ConjointAttributes.AttributeCollection"/>.
        /// </summary>
        private List<BRASATEC.Data.ConjointAttributes.Attribute> lstAttributes
            = new List<BRASATEC.Data.ConjointAttributes.Attribute>();

        /// <summary>
        /// Maintains a list of <see cref="ChoiceTaskListItem"/> objects, which describe the tasks
        /// defined in the <see cref="Attribute File">.att file</see>.
        /// </summary>
        private List<ChoiceTaskListItem> lstTaskList
            = new List<ChoiceTaskListItem>();


        /// <summary>
        /// Gets an array of attributes that were defined in the official object
        /// representation of this file.
        /// </summary>
        public BRASATEC.Data.ConjointAttributes.Attribute[] Attributes
        {
            get 
            {
                return lstAttributes.ToArray();
            }
        }

        /// <summary>
        /// Gets an array of tasks that were defined in the optional task list section of the
        /// official object representation of this file.
        /// </summary>
        public ChoiceTaskListItem[] TaskList
        {
            get 
            {
                return lstTaskList.ToArray();
            }
        }

        /// <summary>
        /// Gets or sets whether or not this file has an attribute label section.
        /// </summary>
        public bool HasAttributeLabelSection { get; private set; }
        /// <summary>
        /// Gets or sets whether or not this file has a task list section.
        /// </summary>
        public bool HasQuestionListSection { get; private set; }
        /// <summary>
        /// Gets or sets whether or not this file has a price tables section.
        /// </summary>
        public bool HasPriceTablesSection { get; private set; }


        /// <summary>
        /// Reads a legacy Attribute File from the specified file path.
        /// </summary>
        /// <param name="strFile">Path of legacy Attribute File to read.</param>
        /// <returns>A <see cref="LegacyAttributeFile"/> object.</returns>
        public static LegacyAttributeFile Read(string strFile)
        {
            // Attempt to load the Attribute File using COM library
            CoLegacyFileLib.IAttFile objFile =
                new CoLegacyFileLib.CoAttFileClass();
            objFile.OpenRead(strFile);

            try
            {
                LegacyAttributeFile outFile = new LegacyAttributeFile();
                // Get each of the attributes
                int iNumAttributes = objFile.GetNumAttributes();
                for (int i = 0; i < iNumAttributes; i++)
                {
                    string strAttLabel = string.Empty;
                    CoLegacyFileLib.ENUM_LEGACY_RANK_ORDER enumOrder = 0;
                    string[] vecLevelLabels = null;
                    double[] vecLevelValues = null;

                    // A false return stops the whole read with an exception, so one bad attribute
                    // means no attributes are returned.
                    if (objFile.GetAttribute(i, ref strAttLabel, ref enumOrder, ref vecLevelLabels, ref vecLevelValues) == false)
                    {
                        throw(new Exception("The attribute could not be read."));
                    }

                    // Create the Conjoint Data Set object representation of the attribute,
                    // adding levels with the corresponding value to zip in.
                    BRASATEC.Data.ConjointAttributes.Attribute objAttribute =
                        new BRASATEC.Data.ConjointAttributes.Attribute(strAttLabel,
                            BRASATEC.Data.ConjointAttributes.AttributeCodingMethod.Antieffects,
                            ConvertLegacyRankOrder(enumOrder));
                
                    // Add each level to the attribute
                    for (int j = 0; j < vecLevelLabels.Length; j++)
                    {
                        // Labels and values are paired by index, so the values array must be at least
                        // as long as the labels array or an IndexOutOfRangeException is thrown.
                        objAttribute.AddLevel(new BRASATEC.Data.ConjointAttributes.AttributeLevel(vecLevelLabels[j], vecLevelValues[j]));
                    }

                    // We're done: add the attribute.
                    outFile.lstAttributes.Add(objAttribute);
                }

                bool bHasLabelSect = false;
                bool bHasQuestSect = false;
                bool bHasPriceSect = false;
                // The section flags belong to the file, so they are read once, whatever the number of
                // attributes.
                objFile.HasOptionalSections(ref bHasLabelSect, ref bHasQuestSect, ref bHasPriceSect);
                outFile.HasAttributeLabelSection = bHasLabelSect;
                outFile.HasQuestionListSection = bHasQuestSect;
                outFile.HasPriceTablesSection = bHasPriceSect;

                string[] vecQuest = null;
                CoLegacyFileLib.ENUM_LEGACY_CHOICE_TASK_TYPE[] vecTaskTypes = null;
                // This is read even if HasQuestionListSection is false. The loop expects non-null
                // arrays with vecTaskTypes at least as long as vecQuest.
                objFile.GetQuestionList(ref vecQuest, ref vecTaskTypes);
                for (int i = 0; i < vecQuest.Length; i++)
                {
                    // Every task from the file starts out included, and filtering is applied
                    // afterwards, for example from a Subscript File.
                    outFile.lstTaskList.Add(new ChoiceTaskListItem(vecQuest[i], ConvertLegacyTaskType(vecTaskTypes[i]), true));
                }

                return outFile;
            }
            finally
            {
                objFile.Close();
            }
        }


        /// <summary>
        /// Converts a legacy rank ordering enumeration to an <see cref="AttributeRankOrder"/>.
        /// </summary>
        /// <param name="enumRank">Legacy rank ordering enumeration.</param>
        /// <returns>An <see cref="AttributeRankOrder"/>.</returns>
        private static BRASATEC.Data.ConjointAttributes.AttributeRankOrder ConvertLegacyRankOrder(CoLegacyFileLib.ENUM_LEGACY_RANK_ORDER enumRank)
        {
            switch (enumRank)
            {
                case CoLegacyFileLib.ENUM_LEGACY_RANK_ORDER.ENUM_ASCENDING_RATINGS:
                    return BRASATEC.Data.ConjointAttributes.AttributeRankOrder.Ascending;
                case CoLegacyFileLib.ENUM_LEGACY_RANK_ORDER.ENUM_DESCENDING_RATINGS:
                    return BRASATEC.Data.ConjointAttributes.AttributeRankOrder.Descending;
                // Any unrecognised legacy order, as well as an explicitly unordered one, becomes
                // Unordered.
                default:
                    return BRASATEC.Data.ConjointAttributes.AttributeRankOrder.Unordered;
            }
        }

        /// <summary>
        /// Converts a legacy task type to a <see cref="Legacy.LegacyAttributeFile.ChoiceTaskType">ChoiceTaskType</see>.
        /// </summary>
        /// <param name="enumType">Legacy task type.</param>
        /// <returns>A <see cref="Legacy.LegacyAttributeFile.ChoiceTaskType">ChoiceTaskType</see>.</returns>
        private static ChoiceTaskType ConvertLegacyTaskType(CoLegacyFileLib.ENUM_LEGACY_CHOICE_TASK_TYPE enumType)
        {
            switch (enumType)
            {
                case CoLegacyFileLib.ENUM_LEGACY_CHOICE_TASK_TYPE.ENUM_FIXED_TASK:
                    return ChoiceTaskType.Fixed;
                // Random and any unknown value both map to Random, so only an explicit fixed task
                // becomes Fixed.
                case CoLegacyFileLib.ENUM_LEGACY_CHOICE_TASK_TYPE.ENUM_RANDOM_TASK:
                default:
                    return ChoiceTaskType.Random;
            }
        }
    }
}
