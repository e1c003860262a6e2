/*
 * Tests the AE scan analyses and the CAF scan token search with synthetic logs. Exposure gives a
 * deterministic series that drops back every seventh frame. Each luma log copies that series
 * shifted by a known number of frames, so the delay analysis should recover the shift.
 */
using System;
using Xunit;

namespace Tests
{
    public class SideProgramTests
    {
        static double Exposure(int k)
        {
            // For example, k=6 gives 1090 and k=7 gives 1035. The drop gives the lag search a
            // feature to match.
            return 1000 + 10 * (k % 7) + 5 * k;
        }

        [Fact]
        public void AeScanDelayTestFindsTheFramesTheLumaLags()
        {
            var data = new AEScanTest.AEScanData();
            data.sysDelayFrame = 2;
            for (int k = 0; k < 40; k++)
            {
                // Gain follows Exposure(k)/1000 while luma trails it by two frames. Math.Max holds
                // the first frames at frame 0.
                data.DataLog.LogGainSweepDelayOn.Add(k, Exposure(k) / 1000.0, Exposure(Math.Max(k - 2, 0)) * 0.05, 1000);
                // In the exposure-time log, luma trails exposure by four frames.
                data.DataLog.LogExpTimeSweepDelayOn.Add(k, 1, Exposure(Math.Max(k - 4, 0)) * 0.05, Exposure(k));
            }

            new AEScanTest.AEScanDelayTest().AnalysisDelayTest(data);

            Assert.Equal(0, data.DelayTestResult.IsPass);    // the line delay (4) is not the expected 2
            Assert.Equal("Gain delay: 2; Line delay: 4", data.DelayTestResult.Error);
        }

        [Fact]
        public void AeScanAnalysisKeepsTheToggleLogWhenTheSweepRuns()
        {
            var data = new AEScanTest.AEScanData();
            // Matches the three-frame luma lag used in every sweep below.
            data.sysDelayFrame = 3;
            for (int k = 0; k < 80; k++)
            {
                // The On and Off sweeps share the same luma, so delay on or off cannot change the
                // result.
                double luma = Exposure(Math.Max(k - 3, 0)) * 0.05;
                data.DataLog.LogGainSweepDelayOn.Add(k, Exposure(k) / 1000.0, luma, 1000);
                data.DataLog.LogGainSweepDelayOff.Add(k, Exposure(k) / 1000.0, luma, 1000);
                data.DataLog.LogExpTimeSweepDelayOn.Add(k, 1, luma, Exposure(k));
                data.DataLog.LogExpTimeSweepDelayOff.Add(k, 1, luma, Exposure(k));
            }
            for (int k = 0; k < 20; k++)
            {
                double gain = k % 2 == 0 ? 1.0 : 2.0;
                // Gain alternates between 1 and 2 and exposure between 1000 and 500, so their
                // product stays 1000. Luma steps by 2 in the On log and by 12 in the Off log.
                data.DataLog.LogToggleDelayOn.Add(k, gain, 50.0 + (k % 2 == 0 ? 0 : 2), 1000.0 / gain);
                data.DataLog.LogToggleDelayOff.Add(k, gain, 50.0 + (k % 2 == 0 ? 0 : 12), 1000.0 / gain);
            }

            new AEScanTest.AEScan().AnalysisData(data);

            // The first toggle frame must still hold the gain, exposure and luma that were added.
            var first = data.DataLog.LogToggleDelayOn.Frames[0];
            Assert.Equal(new[] { 1.0, 1000.0, 50.0 }, new[] { first.Gain, first.ExpTime, first.Luma });
            Assert.Equal(1, data.GainSweepResult.IsPass);
        }

        [Fact]
        public void CafScanFindReturnsTheFirstTokenFromStartThatBeginsWithTheName()
        {
            // the tokens ParseLogFile makes of "grid(0) pd: 1.5, defocus(dac): -40" and a second grid
            string[] words = "grid 0 pd 1.5 defocus dac -40 grid 1 pd 2.5 defocus dac -30".Split(' ');
            var algo = new CAFScan.CAFScanAlgo();

            Assert.Equal(0, algo.Find(words, "grid", 0));      // the first match, not the last (7)
            Assert.Equal(5, algo.Find(words, "DAC", 2));       // case ignored; its value follows it
            Assert.Equal(9, algo.Find(words, "pd", 3));        // searched from start on
            Assert.Equal(-1, algo.Find(words, "grid(0)", 0));  // a key holding a separator never matches
        }
    }
}
