/*
 * Declares two display-labelled choice lists for banding setting and light frequency, and the
 * contract a gating controller implements: PrepRun supplies sensor data, file lists and the
 * window, then three Run methods produce results.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using RalnoZa;
namespace PLDGating
{
    public enum BandingSetting
    {
        [Description("None")]
        None = 0,
        [Description("50Hz")]
        _50Hz,
        [Description("60Hz")]
        _60Hz,
        [Description("Off")]
        Off,
        [Description("Auto")]
        Auto,
    };
    public enum LightFrequency
    {
        [Description("None")]
        None = 0,
        [Description("50Hz")]
        _50Hz,
        [Description("60Hz")]
        _60Hz,
    };

    public interface IPLDGating
    {
        /// <summary>
        /// PLDController's Run methods dereference what this stores, so it must be called first.
        /// </summary>
        void PrepRun(SensorData snapShotSensorData, SensorData preivewSensorData, Dictionary<String, List<String>> dictFiles, MainWindow mainView);

        void RunBlackLevel();
        void RunBrightness();
        void RunAntiBanding();

        void Close();
        void ClearResult();
    }
}
