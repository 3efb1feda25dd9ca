/*
 * Reads each command-line path with the reader chosen by its lowercased extension and prints the
 * parsed contents, indented under the path. Main loops over the paths and hands each one to Print.
 * Print calls a static Read on one of the legacy file classes and walks the properties it returns.
 * When reading throws, Main prints the exception's message, sets the exit code and moves on to the
 * next path.
 */
using System;
using System.IO;

namespace BRASATEC.Data.Legacy.Example
{
    /// <summary>
    /// Reads each legacy file named on the command line with the reader its extension calls for,
    /// and prints what came back.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Reads and prints each file; exits with 1 when a file can't be read.
        /// </summary>
        /// <param name="vecArgs">Paths of legacy files.</param>
        public static int Main(string[] vecArgs)
        {
            // Stays 0 unless some file throws. With three paths where only the second fails, all
            // three are still printed and Main returns 1.
            int iExitCode = 0;
            foreach (string strFile in vecArgs)
            {
                Console.WriteLine(strFile + ":");
                // Catches any exception from Print or a reader, so one bad file never stops the
                // files after it.
                try
                {
                    Print(strFile);
                }
                catch (Exception e)
                {
                    Console.WriteLine("  " + e.Message);
                    iExitCode = 1;
                }
            }
            return iExitCode;
        }

        /// <summary>
        /// Reads one file with the reader its extension calls for, and prints what came back.
        /// </summary>
        /// <param name="strFile">Path of a legacy file.</param>
        private static void Print(string strFile)
        {
            // Lowercasing lets "DATA.CON" match ".con". A path with no extension gives an empty
            // string, which reaches the final branch.
            string strExtension = Path.GetExtension(strFile).ToLowerInvariant();
            // Attribute files are matched against the reader's own FileExtension constant; every
            // other branch compares with a literal.
            if (strExtension == LegacyAttributeFile.FileExtension)
            {
                LegacyAttributeFile objFile = LegacyAttributeFile.Read(strFile);
                foreach (BRASATEC.Data.ConjointAttributes.Attribute a in objFile.Attributes)
                {
                    Console.WriteLine("  attribute " + a.Label + " (" + a.RankOrder + ")");
                    foreach (BRASATEC.Data.ConjointAttributes.AttributeLevel l in a.Levels)
                    {
                        Console.WriteLine("    " + l.Label + " = " + l.Value);
                    }
                }
                foreach (LegacyAttributeFile.ChoiceTaskListItem t in objFile.TaskList)
                {
                    Console.WriteLine("  task " + t.TaskLabel + " (" + t.TaskType + ", included " + t.IncludeTask + ")");
                }
                Console.WriteLine("  sections: attribute labels " + objFile.HasAttributeLabelSection
                    + ", question list " + objFile.HasQuestionListSection
                    + ", price tables " + objFile.HasPriceTablesSection);
            }
            else if (strExtension == ".con")
            {
                foreach (LegacyConstraintFile.Constraint c in LegacyConstraintFile.Read(strFile).Constraints)
                {
                    // At most one of these three casts yields a non-null reference. The ternary
                    // below tests the first two and treats any remaining constraint as a
                    // TwoLinearsConstraint.
                    LegacyConstraintFile.LevelConstraint objLevel = c as LegacyConstraintFile.LevelConstraint;
                    LegacyConstraintFile.LinearZeroConstraint objLinear = c as LegacyConstraintFile.LinearZeroConstraint;
                    LegacyConstraintFile.TwoLinearsConstraint objTwo = c as LegacyConstraintFile.TwoLinearsConstraint;
                    string strIndexes =
                        (objLevel != null) ? "attribute " + objLevel.Attribute + ", levels " + objLevel.Level1 + " and " + objLevel.Level2
                        : (objLinear != null) ? "attribute " + objLinear.Attribute
                        : "attributes " + objTwo.Attribute1 + " and " + objTwo.Attribute2;
                    Console.WriteLine("  " + c.Type + " " + c.Comparator + ": " + strIndexes);
                }
            }
            else if (strExtension == ".eff")
            {
                LegacyEffectsFile objFile = LegacyEffectsFile.Read(strFile);
                // A coding's position in Codings is its 0-based attribute index. The interaction
                // indexes printed below refer to that same numbering.
                for (int i = 0; i < objFile.Codings.Length; i++)
                {
                    Console.WriteLine("  attribute " + i + ": " + objFile.Codings[i]);
                }
                foreach (BRASATEC.Data.ConjointAttributes.AttributeInteraction objInteraction in objFile.Interactions)
                {
                    Console.WriteLine("  interaction " + objInteraction.Attribute1 + " x " + objInteraction.Attribute2);
                }
                Console.WriteLine("  estimate none: " + objFile.EstimateNone);
            }
            else if (strExtension == ".val")
            {
                LegacyLevelValuesFile objFile = LegacyLevelValuesFile.Read(strFile);
                // LevelValues runs parallel to AttributeLabels: entry i holds the values of label
                // i.
                for (int i = 0; i < objFile.AttributeLabels.Length; i++)
                {
                    Console.WriteLine("  " + objFile.AttributeLabels[i] + ": " + string.Join(" ", objFile.LevelValues[i]));
                }
            }
            else if (strExtension == ".mtrx")
            {
                // Each row prints as its values joined by single spaces, so a 2x3 matrix gives two
                // lines of three numbers.
                foreach (double[] vecRow in LegacyMatrixFile.Read(strFile).Matrix)
                {
                    Console.WriteLine("  " + string.Join(" ", vecRow));
                }
            }
            else if (strExtension == ".qal")
            {
                foreach (RespondentFilter f in LegacyRespondentFilterFile.Read(strFile).Filters)
                {
                    Console.WriteLine("  task " + f.Task + " " + f.Comparator + " " + f.Value);
                }
            }
            else if (strExtension == ".sub")
            {
                // Task numbers print in the order the reader returns them, joined by spaces.
                Console.WriteLine("  included tasks: " + string.Join(" ", LegacyTaskFilterFile.Read(strFile).IncludedTasks));
            }
            else
            {
                // An unknown extension prints this note but throws nothing, so it leaves the exit
                // code unchanged.
                Console.WriteLine("  no reader takes " + strExtension + " files");
            }
        }
    }
}
