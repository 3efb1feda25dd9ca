namespace BRASATEC.Data.ConjointAttributes
{
    /// <summary>
    /// Represents an interaction between two attributes, given by their 0-based indexes.
    /// </summary>
    public class AttributeInteraction
    {
        /// <summary>
        /// Gets the index of the first attribute.
        /// </summary>
        public int Attribute1 { get; }

        /// <summary>
        /// Gets the index of the second attribute.
        /// </summary>
        public int Attribute2 { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iAtt1">Index of the first attribute.</param>
        /// <param name="iAtt2">Index of the second attribute.</param>
        public AttributeInteraction(int iAtt1, int iAtt2)
        {
            this.Attribute1 = iAtt1;
            this.Attribute2 = iAtt2;
        }
    }
}
