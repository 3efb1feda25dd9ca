using System.Collections.Generic;

namespace BRASATEC.Data.ConjointAttributes
{
    /// <summary>
    /// Represents an attribute of a conjoint study: its label, coding method, rank order and levels.
    /// </summary>
    public class Attribute
    {
        private List<AttributeLevel> lstLevels = new List<AttributeLevel>();

        /// <summary>
        /// Gets the label of the attribute.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// Gets the method by which the attribute's levels are coded.
        /// </summary>
        public AttributeCodingMethod CodingMethod { get; }

        /// <summary>
        /// Gets the rank order of the attribute's levels.
        /// </summary>
        public AttributeRankOrder RankOrder { get; }

        /// <summary>
        /// Gets the levels of the attribute, in the order they were added.
        /// </summary>
        public AttributeLevel[] Levels
        {
            get
            {
                return lstLevels.ToArray();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strLabel">Label of the attribute.</param>
        /// <param name="enumCoding">Coding method of the attribute.</param>
        /// <param name="enumRankOrder">Rank order of the attribute's levels.</param>
        public Attribute(string strLabel, AttributeCodingMethod enumCoding, AttributeRankOrder enumRankOrder)
        {
            this.Label = strLabel;
            this.CodingMethod = enumCoding;
            this.RankOrder = enumRankOrder;
        }

        /// <summary>
        /// Adds a level to the end of the attribute's levels.
        /// </summary>
        /// <param name="objLevel">The level to add.</param>
        public void AddLevel(AttributeLevel objLevel)
        {
            lstLevels.Add(objLevel);
        }
    }
}
