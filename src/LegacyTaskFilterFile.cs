using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Reads legacy <see cref="Sub File">Subscript Files</see> using a COM library.
    /// </summary>
    public class LegacyTaskFilterFile
    {
        /// <summary>
        /// Gets an array of indexes, representing the choice tasks included in the filter in the file.
        /// The choice tasks are expected to be 1's index here (the choice tasks are being accessed from
        /// the deprecated Legacy Logit Data Set).
        /// </summary>
        public int[] IncludedTasks { get; private set; }

        /// <summary>
        /// Reads a legacy Subscript File from the specified file path.
        /// </summary>
        /// <param name="strFile">Path of legacy Subscript File to read.</param>
        /// <returns>A <see cref="LegacyTaskFilterFile"/> object.</returns>
        public static LegacyTaskFilterFile Read(string strFile)
        {
            // Attempt to load the Subscript File using COM library
            CoLegacyFileLib.ISubFile objFile =
                new CoLegacyFileLib.CoSubFileClass();
            objFile.OpenRead(strFile);

            try
            {
                LegacyTaskFilterFile outFile = new LegacyTaskFilterFile();
                int[] vecTasks = null;
                // The array the COM library returns is kept as it is, with no copy and no rebasing;
                // callers must treat its entries as 1-based task indexes.
                objFile.GetFilters(ref vecTasks);

                // A caller that changes this array also changes the object's state, because the
                // property exposes the same array.
                outFile.IncludedTasks = vecTasks;

                return outFile;
            }
            finally
            {
                objFile.Close();
            }
        }
    }
}
