using System.Collections.Generic;
using BRASATEC.Data.ConjointAttributes;
using CoLegacyFileLib;

namespace BRASATEC.Data.Legacy
{
    /// <summary>
    /// Reads legacy <see cref="Effects File">Effects Files</see> using a COM library.
    /// </summary>
    public class LegacyEffectsFile
    {
        /// <summary>
        /// These lists are filled only by Read; the public properties return array copies of them.
        /// </summary>
        private List<AttributeCodingMethod> lstCodings = new List<AttributeCodingMethod>();
        private List<AttributeInteraction> lstInteractions = new List<AttributeInteraction>();
        /// <summary>
        /// The default of true is always overwritten by Read, so it matters only for an instance
        /// that was never read.
        /// </summary>
        private bool bEstimateNone = true;

        /// <summary>
        /// Gets the coding methods defined in this file.
        /// </summary>
        public AttributeCodingMethod[] Codings
        {
            get
            {
                return lstCodings.ToArray();
            }
        }

        /// <summary>
        /// Gets the interactions defined in this file.
        /// </summary>
        public AttributeInteraction[] Interactions
        {
            get
            {
                return lstInteractions.ToArray();
            }
        }

        /// <summary>
        /// Gets whether or not the optional "none parameter" is to be estimated.
        /// </summary>
        public bool EstimateNone { get { return bEstimateNone; } }


        /// <summary>
        /// Reads a legacy Effects File from the specified file path.
        /// </summary>
        /// <param name="strFile">Path of legacy Effects File to read.</param>
        /// <returns>A <see cref="LegacyEffectsFile"/> object.</returns>
        public static LegacyEffectsFile Read(string strFile)
        {
            // Attempt to load the Effects File using COM library
            CoLegacyFileLib.IEffFile objFile =
                new CoLegacyFileLib.CoEffFileClass();
            objFile.OpenRead(strFile);

            try
            {
                LegacyEffectsFile outFile = new LegacyEffectsFile();

                // Load in coding methods
                int iNumAttributes = objFile.GetNumAttributes();
                // Coding methods go in attribute order, so Codings[i] belongs to attribute i.
                for (int i = 0; i < iNumAttributes; i++)
                {
                    outFile.lstCodings.Add(ConvertLegacyCodingMethod(objFile.GetCodingMethod(i)));
                }

                // Load in attribute interactions
                int iNumInteractions = objFile.GetNumInteractions();
                for (int i = 0; i < iNumInteractions; i++)
                {
                    int iAtt1 = 0;
                    int iAtt2 = 0;
                    objFile.GetInteraction(i, ref iAtt1, ref iAtt2);
                    // The two attribute indexes are passed through unchecked against the number of
                    // attributes.
                    outFile.lstInteractions.Add(new AttributeInteraction(iAtt1, iAtt2));
                }

                outFile.bEstimateNone = objFile.GetEstimateNone();

                return outFile;
            }
            finally
            {
                objFile.Close();
            }
        }


        /// <summary>
        /// Converts a legacy coding method enumeration to an <see cref="AttributeCodingMethod"/>.
        /// </summary>
        /// <param name="enumCoding">Legacy coding method enumeration.</param>
        /// <returns>An <see cref="AttributeCodingMethod"/>.</returns>
        private static BRASATEC.Data.ConjointAttributes.AttributeCodingMethod
            ConvertLegacyCodingMethod(CoLegacyFileLib.ENUM_LEGACY_FILE_ATT_CODING enumCoding)
        {
            switch (enumCoding)
            {
                case CoLegacyFileLib.ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_ANTIEFFECTS:
                    return AttributeCodingMethod.Antieffects;
                case CoLegacyFileLib.ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_DUMMYVARS:
                    return AttributeCodingMethod.DummyVariables;
                case CoLegacyFileLib.ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_LINEAREFFECTS:
                    return AttributeCodingMethod.LinearEffects;
                case CoLegacyFileLib.ENUM_LEGACY_FILE_ATT_CODING.ENUM_ATT_PRGEFFECTS:
                    return AttributeCodingMethod.ProgressiveEffects;
                // Any coding the switch does not recognise falls back to Antieffects, the same
                // default that LegacyAttributeFile uses for new attributes.
                default:
                    return AttributeCodingMethod.Antieffects;
            }
        }
    }
}
