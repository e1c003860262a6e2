/*
 * Declares the ABF data contract: a computed noise-profile array with its calculation step, plus
 * Parameter accessors for radii, radial, PRSV and LUT curves.
 */
using RalnoZa;
using ChromatixFramework;
using System.Windows;

namespace ABF
{
    #region ABF Block Interface
    public interface ABFBase
    {
        float[] GetNoiseProfile();
        bool CalculateNoiseProfile();
        Parameter GetNoiseProfileParameter();
        Parameter GetParameter();
        Parameter GetRadii();
        /// <summary>
        /// The view passes this count along with GetRadii to the sigma LUT view.
        /// </summary>
        uint GetRadiiCount();
        Parameter GetRadialNoisePRSV();
        Parameter GetRadialEdgeSoftness();
        Parameter GetNoisePRSVBase();
        Parameter GetNoisePRSVAnchor();
        Parameter GetNoiseStdLut();
        Parameter GetActFacLut();
        Parameter GetDarkFacLut();
        Parameter GetEdgeSmoothScaler();

        Parameter[] GetParametersForDisplay();
    }
    #endregion
}
