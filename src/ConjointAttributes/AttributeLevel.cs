namespace BRASATEC.Data.ConjointAttributes
{
    /// <summary>
    /// Represents a level of an <see cref="Attribute"/>: its label and value.
    /// </summary>
    public class AttributeLevel
    {
        /// <summary>
        /// Gets the label of the level.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// Gets the value of the level.
        /// </summary>
        public double Value { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strLabel">Label of the level.</param>
        /// <param name="dValue">Value of the level.</param>
        public AttributeLevel(string strLabel, double dValue)
        {
            this.Label = strLabel;
            this.Value = dValue;
        }
    }
}
