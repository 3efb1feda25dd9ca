using System.Collections.Generic;
using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Reads legacy <see cref="Level Values File">Level Values Files</see> using a COM library.
    /// </summary>
    public class LegacyLevelValuesFile
    {
        /// <summary>
        /// Gets an array of attribute labels in this file.
        /// </summary>
        public string[] AttributeLabels { get; private set; }

        /// <summary>
        /// Gets a matrix of values contained in this file.
        /// </summary>
        public double[][] LevelValues { get; private set; }

        /// <summary>
        /// Reads a legacy Level Values File from the specified file path.
        /// </summary>
        /// <param name="strFile">Path of legacy Level Values File to read.</param>
        /// <returns>A <see cref="LegacyLevelValuesFile"/> object.</returns>
        public static LegacyLevelValuesFile Read(string strFile)
        {
            // Attempt to load the Level Values File using COM library
            CoLegacyFileLib.IValFile objFile =
                new CoLegacyFileLib.CoValFileClass();
            objFile.OpenRead(strFile);
            try
            {
                LegacyLevelValuesFile outFile = new LegacyLevelValuesFile();

                List<string> lstLabels = new List<string>();
                List<double[]> lstLevelValues = new List<double[]>();

                string strLabel = string.Empty;
                double[] vecLevelValues = null;
                // Attributes are read until the COM call returns false. This keeps AttributeLabels[i]
                // matched with LevelValues[i], and an empty file gives two empty arrays.
                while (objFile.ReadNextAttribute(ref strLabel, ref vecLevelValues))
                {
                    lstLabels.Add(strLabel);
                    // The array reference returned by the call is stored directly; each entry relies
                    // on the COM call filling vecLevelValues with a new array on every pass.
                    lstLevelValues.Add(vecLevelValues);
                }

                outFile.AttributeLabels = lstLabels.ToArray();
                outFile.LevelValues = lstLevelValues.ToArray();

                return outFile;
            }
            finally
            {
                objFile.Close();
            }
        }
    }
}
