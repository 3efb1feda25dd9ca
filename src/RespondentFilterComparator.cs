namespace BRASATEC.Data
{
    /// <summary>
    /// The comparators of a <see cref="RespondentFilter"/>.
    /// </summary>
    public enum RespondentFilterComparator
    {
        /// <summary>
        /// The answer equals the value.
        /// </summary>
        Equal,
        /// <summary>
        /// The answer is greater than the value.
        /// </summary>
        GreaterThan,
        /// <summary>
        /// The answer is less than the value.
        /// </summary>
        LessThan
    }
}
