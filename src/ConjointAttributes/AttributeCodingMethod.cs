namespace BRASATEC.Data.ConjointAttributes
{
    /// <summary>
    /// The methods by which an attribute's levels are coded.
    /// </summary>
    public enum AttributeCodingMethod
    {
        /// <summary>
        /// Antieffects coding.
        /// </summary>
        Antieffects,
        /// <summary>
        /// Dummy variable coding.
        /// </summary>
        DummyVariables,
        /// <summary>
        /// Linear effects coding.
        /// </summary>
        LinearEffects,
        /// <summary>
        /// Progressive effects coding.
        /// </summary>
        ProgressiveEffects
    }
}
