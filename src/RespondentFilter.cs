namespace BRASATEC.Data
{
    /// <summary>
    /// Represents a filter that keeps the respondents whose answer to a task compares with a value.
    /// </summary>
    public class RespondentFilter
    {
        /// <summary>
        /// Gets the task whose answer is compared.
        /// </summary>
        public int Task { get; }

        /// <summary>
        /// Gets the comparator between the answer and the value.
        /// </summary>
        public RespondentFilterComparator Comparator { get; }

        /// <summary>
        /// Gets the value the answer is compared with.
        /// </summary>
        public double Value { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iTask">Task whose answer is compared.</param>
        /// <param name="enumComparator">Comparator between the answer and the value.</param>
        /// <param name="dValue">Value the answer is compared with.</param>
        public RespondentFilter(int iTask, RespondentFilterComparator enumComparator, double dValue)
        {
            this.Task = iTask;
            this.Comparator = enumComparator;
            this.Value = dValue;
        }
    }
}
