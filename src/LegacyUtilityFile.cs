using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Provides legacy file extension and file filter constants for <see cref="Utility File">Utility Files</see>.
    /// Legacy Utility Files are not quite self-describing--they are numeric only and require information
    /// from other files (e.g. attribute file) in order to be interpreted. Therefore, legacy Utility Files
    /// are not directly importable into the .NET Conjoint Data Set framework.
    /// </summary>
    public class LegacyUtilityFile
    {
        /// <summary>
        /// The text before '|' is the label the dialog shows, and the text after it is the wildcard
        /// pattern used to match files.
        /// </summary>
        public static readonly string FileFilter = "Part Worths File (*.hbu)|*.hbu";
        public static readonly string FileExtension = ".hbu";

        /// <summary>
        /// Draw files share this class with part-worths files, but only their filter and extension
        /// are given here, with no reader.
        /// </summary>
        public static readonly string DrawFileFilter = "Draw File (*.dra)|*.dra";
        public static readonly string DrawFileExtension = ".dra";
    }
}
