/*
 * Declares an interface that pairs a boolean Optimize step with per-index B, R, GR and GB gain
 * accessors for both result tables and golden tables, plus integer getter and setter pairs for
 * highlight and lowlight thresholds and for adaptive gain settings.
 */
using RalnoZa;

namespace LSC
{
    public interface LSCBase
    {
        bool Optimize();
        /// <summary>
        /// Returned as uint while every index accessor takes int, so callers looping up to this
        /// count need a cast.
        /// </summary>
        uint GetGainCount();

        // Internal results
        float Get_B_Gain(int index);
        float Get_R_Gain(int index);
        float Get_GR_Gain(int index);
        float Get_GB_Gain(int index);

        void Set_B_Gain(int index, float fValue);
        void Set_R_Gain(int index, float fValue);
        void Set_GR_Gain(int index, float fValue);
        void Set_GB_Gain(int index, float fValue);

        // gain tables
        void SetCurrentGoldenTableParameter(Parameter p);
        float Get_GoldenB_Gain(int index);
        float Get_GoldenR_Gain(int index);
        float Get_GoldenGR_Gain(int index);
        float Get_GoldenGB_Gain(int index);

        void Set_GoldenB_Gain(int index, float fValue);
        void Set_GoldenR_Gain(int index, float fValue);
        void Set_GoldenGR_Gain(int index, float fValue);
        void Set_GoldenGB_Gain(int index, float fValue);

        // adaptive gain
        int GetThresholdHighlight();
        void SetThresholdHighlight(int value);

        int GetThresholdLowlight();
        void SetThresholdLowlight(int value);

        int GetAdaptiveGainHigh();
        void SetAdaptiveGainHigh(int value);

        int GetAdaptiveGainLow();
        void SetAdaptiveGainLow(int value);

        int GetLowlightGainStrength();
        void SetLowlightGainStrength(int value);

        int GetHighlightGainStrength();
        void SetHighlightGainStrength(int value);
    }
}
