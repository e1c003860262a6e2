/*
 * Declares what a denoise region's parameter set exposes to the view: input and output bit depths,
 * the region parameter itself, and the Y, Cb, Cr and chroma tuning parameters.
 */
using System;

namespace WNR
{
    public interface ParameterBase
    {
        Int32 GetInputBpp();
        Int32 GetOutputBpp();

        RalnoZa.Parameter GetRegionParameter();

        /// <summary>
        /// The view reads elements 0 to 2 of each luma getter's result and elements 0 to 3 of each
        /// Cb, Cr and chroma getter's result.
        /// </summary>
        RalnoZa.Parameter GetYNoiseProfile();
        RalnoZa.Parameter GetCbNoiseProfile();
        RalnoZa.Parameter GetCrNoiseProfile();

        RalnoZa.Parameter GetYDenoiseScale();
        RalnoZa.Parameter GetChromaDenoiseScale();

        RalnoZa.Parameter GetYDenoiseEdgeSoftness();
        RalnoZa.Parameter GetChromaDenoiseEdgeSoftness();

        RalnoZa.Parameter GetYDenoiseWeight();
        RalnoZa.Parameter GetChromaDenoiseWeight();
    }
}
