namespace BRASATEC.Data.ConjointAttributes
{
    /// <summary>
    /// The rank orders of an attribute's levels.
    /// </summary>
    public enum AttributeRankOrder
    {
        /// <summary>
        /// The levels have no order.
        /// </summary>
        Unordered,
        /// <summary>
        /// The levels are rated in ascending order.
        /// </summary>
        Ascending,
        /// <summary>
        /// The levels are rated in descending order.
        /// </summary>
        Descending
    }
}
