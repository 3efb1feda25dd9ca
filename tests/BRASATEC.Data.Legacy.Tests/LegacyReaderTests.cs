/*
 * Each test writes a small text file under its own temporary folder, reads it back through one of
 * the LegacyXxxFile.Read methods, and checks the parsed objects field by field. xUnit creates a
 * new instance of the class for each test, so the constructor makes a fresh folder before every
 * test and Dispose removes it afterwards. WriteFile is the only way files get into that folder,
 * and it returns the full path the reader is given. The file texts use "\n" line endings and keep
 * to the formats each reader is shown to accept.
 */
using System;
using System.IO;
using BRASATEC.Data.ConjointAttributes;
using Xunit;

namespace BRASATEC.Data.Legacy.Tests
{
    /// <summary>
    /// Reads small files, written in the stand-in's plain-text formats, through each legacy reader.
    /// </summary>
    public class LegacyReaderTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so every test instance gets a new
        /// folder name that does not clash with any other.
        /// </summary>
        private readonly string strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Creates the folder the test's files are written to.
        /// </summary>
        public LegacyReaderTests()
        {
            Directory.CreateDirectory(this.strFolder);
        }

        /// <summary>
        /// Deletes the folder the test's files were written to.
        /// </summary>
        public void Dispose()
        {
            // The recursive flag deletes the files WriteFile put in the folder; without it, Delete
            // would throw because the folder is not empty.
            Directory.Delete(strFolder, true);
        }

        private string WriteFile(string strName, string strText)
        {
            string strFile = Path.Combine(strFolder, strName);
            File.WriteAllText(strFile, strText);
            return strFile;
        }

        [Fact]
        public void AttributeFileGivesAttributesTasksAndSections()
        {
            // Attribute blocks are split by blank lines: a label line with an optional
            // "|ascending" or "|descending", then "level|value" lines, then bracketed sections
            // such as the question list.
            LegacyAttributeFile objFile = LegacyAttributeFile.Read(WriteFile("a.att",
                "Brand\nA|1\nB|2\n\nPrice|ascending\nLow|10.5\n\nSpeed|descending\n\n"
                + "[Question List]\nTask 1|fixed\nTask 2|random\n[Attribute Labels]\nBrand label\n"));

            BRASATEC.Data.ConjointAttributes.Attribute[] vecAttributes = objFile.Attributes;
            Assert.Equal(new[] { "Brand", "Price", "Speed" }, Array.ConvertAll(vecAttributes, a => a.Label));
            // Brand has no "|order" suffix, so it is expected to read as Unordered.
            Assert.Equal(new[] { AttributeRankOrder.Unordered, AttributeRankOrder.Ascending, AttributeRankOrder.Descending },
                Array.ConvertAll(vecAttributes, a => a.RankOrder));
            // No line in the file gives a coding method, yet every attribute is expected to come
            // back as Antieffects.
            Assert.All(vecAttributes, a => Assert.Equal(AttributeCodingMethod.Antieffects, a.CodingMethod));
            Assert.Equal(new[] { "A", "B" }, Array.ConvertAll(vecAttributes[0].Levels, l => l.Label));
            Assert.Equal(new[] { 1.0, 2.0 }, Array.ConvertAll(vecAttributes[0].Levels, l => l.Value));
            Assert.Equal(10.5, vecAttributes[1].Levels[0].Value);
            // Speed is followed only by a blank line, so it is expected to have an empty array of
            // levels rather than null.
            Assert.Empty(vecAttributes[2].Levels);

            Assert.Equal(new[] { "Task 1", "Task 2" }, Array.ConvertAll(objFile.TaskList, t => t.TaskLabel));
            Assert.Equal(new[] { LegacyAttributeFile.ChoiceTaskType.Fixed, LegacyAttributeFile.ChoiceTaskType.Random },
                Array.ConvertAll(objFile.TaskList, t => t.TaskType));
            // The task lines give only a label and a type, yet every task is expected to be
            // included.
            Assert.All(objFile.TaskList, t => Assert.True(t.IncludeTask));
            Assert.True(objFile.HasAttributeLabelSection);
            Assert.True(objFile.HasQuestionListSection);
            Assert.False(objFile.HasPriceTablesSection);
        }

        [Fact]
        public void AttributeFileWithoutAttributesStillReportsItsSections()
        {
            // The file opens directly with a section, so no attribute block is read before it; the
            // price table row is only checked for its presence.
            LegacyAttributeFile objFile = LegacyAttributeFile.Read(WriteFile("b.att",
                "[Price Tables]\n1 2 3\n[Question List]\nTask 1|random\n"));

            Assert.Empty(objFile.Attributes);
            Assert.Single(objFile.TaskList);
            Assert.True(objFile.HasQuestionListSection);
            Assert.True(objFile.HasPriceTablesSection);
            Assert.False(objFile.HasAttributeLabelSection);
        }

        [Fact]
        public void AttributeFileWithALevelWithoutValueCannotBeRead()
        {
            string strFile = WriteFile("c.att", "Brand\nA|1\n\nPrice\nLow\n");

            // Assert.Throws<Exception> passes only if the thrown type is exactly Exception, so a
            // FormatException from a level line with no "|value" would fail this test.
            Exception objError = Assert.Throws<Exception>(() => LegacyAttributeFile.Read(strFile));
            Assert.Equal("The attribute could not be read.", objError.Message);
        }

        [Fact]
        public void ConstraintFileGivesLevelAndLinearZeroConstraints()
        {
            LegacyConstraintFile.Constraint[] vecConstraints = LegacyConstraintFile.Read(WriteFile("a.con",
                "1 0 2\n3 1 0\n3 0 0\n3 -1 0\n")).Constraints;

            // The three fields "1 0 2" map in order to Attribute, Level1 and Level2, and this line
            // must read as a level constraint that compares with GreaterThan.
            LegacyConstraintFile.LevelConstraint objLevel = Assert.IsType<LegacyConstraintFile.LevelConstraint>(vecConstraints[0]);
            Assert.Equal(LegacyConstraintFile.ConstraintType.Level, objLevel.Type);
            Assert.Equal(LegacyConstraintFile.ConstraintComparator.GreaterThan, objLevel.Comparator);
            Assert.Equal(new[] { 1, 0, 2 }, new[] { objLevel.Attribute, objLevel.Level1, objLevel.Level2 });

            for (int i = 1; i < 4; i++)
            {
                LegacyConstraintFile.LinearZeroConstraint objLinear =
                    Assert.IsType<LegacyConstraintFile.LinearZeroConstraint>(vecConstraints[i]);
                Assert.Equal(LegacyConstraintFile.ConstraintType.LinearZero, objLinear.Type);
                Assert.Equal(3, objLinear.Attribute);
            }
            // All three lines name attribute 3; the second field 1 gives GreaterThan, while 0 and
            // -1 both give LessThan.
            Assert.Equal(new[] { LegacyConstraintFile.ConstraintComparator.GreaterThan,
                    LegacyConstraintFile.ConstraintComparator.LessThan, LegacyConstraintFile.ConstraintComparator.LessThan },
                new[] { vecConstraints[1].Comparator, vecConstraints[2].Comparator, vecConstraints[3].Comparator });
        }

        [Fact]
        public void EffectsFileGivesCodingsInteractionsAndNone()
        {
            // Each coding word sits on its own line, in attribute order; "interaction 0 3" links
            // attributes 0 and 3, and "none" switches on EstimateNone.
            LegacyEffectsFile objFile = LegacyEffectsFile.Read(WriteFile("a.eff",
                "antieffects\ndummy\nlinear\nprogressive\ninteraction 0 3\nnone\n"));

            Assert.Equal(new[] { AttributeCodingMethod.Antieffects, AttributeCodingMethod.DummyVariables,
                AttributeCodingMethod.LinearEffects, AttributeCodingMethod.ProgressiveEffects }, objFile.Codings);
            AttributeInteraction objInteraction = Assert.Single(objFile.Interactions);
            Assert.Equal(0, objInteraction.Attribute1);
            Assert.Equal(3, objInteraction.Attribute2);
            Assert.True(objFile.EstimateNone);
        }

        [Fact]
        public void LevelValuesFileGivesEachLabelWithItsOwnValues()
        {
            // Lines alternate: one label line, then one line with that attribute's values.
            LegacyLevelValuesFile objFile = LegacyLevelValuesFile.Read(WriteFile("a.val",
                "Price\n1.5 2 3\nSpeed\n10 20\n"));

            Assert.Equal(new[] { "Price", "Speed" }, objFile.AttributeLabels);
            Assert.Equal(new[] { 1.5, 2, 3 }, objFile.LevelValues[0]);
            // The 10.0 makes the expected array a double[], like the values the reader returns.
            Assert.Equal(new[] { 10.0, 20 }, objFile.LevelValues[1]);
        }

        [Fact]
        public void EmptyLevelValuesFileGivesEmptyArrays()
        {
            // An empty file must give empty arrays, not null.
            LegacyLevelValuesFile objFile = LegacyLevelValuesFile.Read(WriteFile("b.val", ""));

            Assert.Empty(objFile.AttributeLabels);
            Assert.Empty(objFile.LevelValues);
        }

        [Fact]
        public void MatrixFileIsUnpackedRowByRow()
        {
            // Six values in two lines of three must come back as two rows of three, in order.
            double[][] vecMatrix = LegacyMatrixFile.Read(WriteFile("a.mtrx", "1 2 3\n4 5 6\n")).Matrix;

            Assert.Equal(2, vecMatrix.Length);
            Assert.Equal(new[] { 1.0, 2, 3 }, vecMatrix[0]);
            Assert.Equal(new[] { 4.0, 5, 6 }, vecMatrix[1]);
        }

        [Fact]
        public void RespondentFilterFileGivesFiltersWithTheirComparators()
        {
            // Each line holds a task number, a comparator sign and a value: "1 = 2.5" must give
            // task 1, Equal and 2.5.
            RespondentFilter[] vecFilters = LegacyRespondentFilterFile.Read(WriteFile("a.qal",
                "1 = 2.5\n2 > 3\n4 < 1\n")).Filters;

            Assert.Equal(new[] { 1, 2, 4 }, Array.ConvertAll(vecFilters, f => f.Task));
            Assert.Equal(new[] { RespondentFilterComparator.Equal, RespondentFilterComparator.GreaterThan,
                RespondentFilterComparator.LessThan }, Array.ConvertAll(vecFilters, f => f.Comparator));
            Assert.Equal(new[] { 2.5, 3, 1 }, Array.ConvertAll(vecFilters, f => f.Value));
        }

        [Fact]
        public void TaskFilterFileGivesTheTasksAsWritten()
        {
            // Task numbers spread over two lines, "1 3" and "5", are expected as one array in file
            // order.
            Assert.Equal(new[] { 1, 3, 5 }, LegacyTaskFilterFile.Read(WriteFile("a.sub", "1 3\n5\n")).IncludedTasks);
        }
    }
}
