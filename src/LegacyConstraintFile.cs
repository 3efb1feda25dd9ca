using System;
using System.Collections.Generic;
using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Reads legacy <see cref="Constraint Files">Constraint Files</see> using a COM library.
    /// </summary>
    public class LegacyConstraintFile
    {
        List<Constraint> lstConstraints = new List<Constraint>();

        /// <summary>
        /// Gets the constraints defined in a legacy <see cref="Constraint Files">Constraint File</see>
        /// </summary>
        public Constraint[] Constraints
        { 
            get
            {
                return lstConstraints.ToArray();
            }
        }

        /// <summary>
        /// Reads a legacy Constraint File from the specified file path.
        /// </summary>
        /// <param name="strFile">Path of legacy Constraint File to read.</param>
        /// <returns>A <see cref="LegacyConstraintFile"/> object.</returns>
        public static LegacyConstraintFile Read(string strFile)
        {
            // Attempt to load the Constraint File using COM library
            CoLegacyFileLib.IConFile objFile =
                new CoLegacyFileLib.CoConFileClass();
            objFile.OpenRead(strFile);

            try
            {
                LegacyConstraintFile outFile = new LegacyConstraintFile();

                // Constraints are read in file order by 0-based index, and each one is turned into a
                // typed Constraint straight away.
                int iNumConstraints = objFile.GetNumConstraints();
                for (int i = 0; i < iNumConstraints; i++)
                {
                    // Use the first, second, and third fields to help determine if the constraint is a level-level,
                    // level-null, or linear-null constraint
                    int iFirst = 0;
                    int iSecond = 0;
                    int iThird = 0;
                
                    // What the three fields mean depends on the third one; see Constraint.Import.
                    objFile.GetConstraint(i, ref iFirst, ref iSecond, ref iThird);

                    // Import never produces a TwoLinearsConstraint, so every imported constraint is
                    // either a Level or a LinearZero constraint.
                    outFile.lstConstraints.Add(Constraint.Import(iFirst, iSecond, iThird));
                }

                return outFile;
            }
            finally
            {
                objFile.Close();
            }
        }

        /// <summary>
        /// Represents a constraint on a conjoint analysis model, regardless of
        /// the attribute-level coding scheme being used.
        /// </summary>
        public abstract class Constraint
        {
            /// <summary>
            /// Gets or sets the comparator used in the constraint, indicating
            /// which value should outweigh the other.
            /// </summary>
            public ConstraintComparator Comparator { get; set; }

            /// <summary>
            /// Gets the type of constraint being used.
            /// </summary>
            public ConstraintType Type { get; protected set; }


            /// <summary>
            /// Imports legacy constraint data's three integers into a <see cref="Constraint"/> datatype.
            /// </summary>
            /// <param name="iField1">First field from legacy Constraint File.</param>
            /// <param name="iField2">Second field from legacy Constraint File.</param>
            /// <param name="iField3">Third field from legacy Constraint File.</param>
            public static Constraint Import(int iField1, int iField2, int iField3)
            {
                // A third field of zero marks a linear-zero constraint. Here the first field is
                // the attribute and only the sign of the second field is used. For example, (3, 1,
                // 0) means attribute 3 GreaterThan, and both (3, 0, 0) and (3, -1, 0) mean
                // attribute 3 LessThan.
                if (iField3 == 0)
                {
                    // A second field of zero counts as LessThan, because only a strictly positive
                    // value gives GreaterThan.
                    return new LinearZeroConstraint(iField1,
                        (iField2 > 0) ? ConstraintComparator.GreaterThan : ConstraintComparator.LessThan);
                }
                else
                {
                    // Otherwise the three fields are attribute, level 1 and level 2, in that
                    // order. The comparator is always GreaterThan, so the file's order of the two
                    // levels sets which one must outweigh the other.
                    return new LevelConstraint(iField1, iField2, iField3);
                }
            }
        }


        /// <summary>
        /// Represents one of the three relevant constraint types.  Constraints of this type
        /// define the relationship between the <see cref="LevelComponent.Weight">weights</see> of
        /// two levels of the same attribute.
        /// </summary>
        public class LevelConstraint : Constraint
        {
            /// <summary>
            /// Level index 1 (0-indexed), relating to <see cref="Attribute"/>.
            /// </summary>
            public int Level1 { get; set; }

            /// <summary>
            /// Level index 2 (0-indexed), relating to <see cref="Attribute"/>.
            /// </summary>
            public int Level2 { get; set; }

            /// <summary>
            /// Attribute index (0-indexed).
            /// </summary>
            public int Attribute { get; set; }


            /// <summary>
            /// The parameterless constructor sets the same defaults as the full constructor, which
            /// allows initializer syntax; without it the enum would default to LessThan.
            /// </summary>
            public LevelConstraint()
            {
                this.Type = ConstraintType.Level;
                this.Comparator = ConstraintComparator.GreaterThan;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="iAtt">Attribute index to which constraint applies.</param>
            /// <param name="iLev1">Level 1 index to which constraint applies.</param>
            /// <param name="iLev2">Level 2 index to which constraint applies.</param>
            public LevelConstraint(int iAtt, int iLev1, int iLev2)
            {
                this.Type = ConstraintType.Level;
                // A level constraint is always given GreaterThan; no constructor takes a
                // comparator for this type.
                this.Comparator = ConstraintComparator.GreaterThan;

                this.Attribute = iAtt;
                this.Level1 = iLev1;
                this.Level2 = iLev2;
                
            }
        }


        /// <summary>
        /// Represents one of the three relevant constraint types.  Constraints of this type
        /// relate the weight of the potential tie point of a linear attribute (usually zero)
        /// to the levels of that attribute.
        /// </summary>
        public class LinearZeroConstraint : Constraint
        {
            /// <summary>
            /// Attribute index (0-indexed).
            /// </summary>
            public int Attribute { get; set; }


            /// <summary>
            /// The Comparator is left at its enum default, LessThan, until a caller sets it.
            /// </summary>
            public LinearZeroConstraint()
            {
                this.Type = ConstraintType.LinearZero;
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="iAtt">Attribute index to which constraint applies.</param>
            /// <param name="enumComparator">Comparator of linear constraint.</param>
            public LinearZeroConstraint(int iAtt, ConstraintComparator enumComparator)
            {
                this.Type = ConstraintType.LinearZero;
                this.Comparator = enumComparator;
                
                this.Attribute = iAtt;
            }
        }


        /// <summary>
        /// Represents one of the three relevant constraint types.  Constraints of this type
        /// relate two different linear attributes to each other.
        /// </summary>
        public class TwoLinearsConstraint : Constraint
        {
            /// <summary>
            /// Attribute 1 index (0-indexed).
            /// </summary>
            public int Attribute1 { get; set; }

            /// <summary>
            /// Attribute 2 index (0-indexed).
            /// </summary>
            public int Attribute2 { get; set; }


            /// <summary>
            /// The Comparator is left at its enum default, LessThan. Import never creates this
            /// type.
            /// </summary>
            public TwoLinearsConstraint()
            {
                Type = ConstraintType.TwoLinears;
            }


            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="iAtt1">Attribute 1 index to which constraint applies.</param>
            /// <param name="iAtt2">Attribute 2 index to which constraint applies.</param>
            /// <param name="enumComparator">Comparator of linear constraint.</param>
            public TwoLinearsConstraint(int iAtt1, ConstraintComparator enumComparator, int iAtt2)
            {
                this.Type = ConstraintType.TwoLinears;
                this.Comparator = enumComparator;

                this.Attribute1 = iAtt1;
                this.Attribute2 = iAtt2;
            }
        }


        /// <summary>
        /// Enumeration containing the the types of constraints in
        /// a <see cref="Constraint"/> object.
        /// </summary>
        public enum ConstraintType
        {
            /// <summary>
            /// Constraint relates the weights of two levels of the same
            /// attribute.
            /// </summary>
            Level,
            /// <summary>
            /// Constraint relates the weight of the potential tie point
            /// of a linear attribute (usually zero) to the levels of the
            /// attribute (utility vs. disutility).
            /// </summary>
            LinearZero,
            /// <summary>
            /// Constraint relates the "utility or disutility level" of
            /// two different linear attributes.
            /// </summary>
            TwoLinears
        }

        /// <summary>
        /// <para>
        /// Enumeration containing comparators for a <see cref="Constraint">constraint</see>.
        /// </para>
        /// <para>
        /// Note that this enumeration unifies multiple internal
        /// ways of storing the comparator for a constraint into one
        /// more easily-used enumeration.
        /// </para>
        /// </summary>
        public enum ConstraintComparator
        {
            /// <summary>
            /// LessThan is declared first, so it is the default value (0) of any Comparator that is
            /// never set.
            /// </summary>
            LessThan,
            GreaterThan
        }
    }
}
