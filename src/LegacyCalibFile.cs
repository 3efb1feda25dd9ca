using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Provides legacy file extension and file filter constants for <see cref="ConcFile">Calibration Concept Files</see>.
    /// Legacy Calibration Concept Files are not quite self-describing--they are numeric only and require information
    /// from other files (e.g. attribute file) in order to be interpreted. Therefore, legacy Calibration Concept Files are 
    /// not directly importable into the conjoint data set framework.
    /// </summary>
    public class LegacyCalibFile
    {
        /// <summary>
        /// This uses the dialog filter format of label, then '|', then pattern. The class has
        /// constants only because calibration files cannot be read without other files.
        /// </summary>
        public static readonly string FileFilter = "Calibration Concept File (*.cal)|*.cal";
        public static readonly string FileExtension = ".cal";
    }
}
