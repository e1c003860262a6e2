using System;
using System.IO;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class SettingsTests : IDisposable
    {
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "SettingsTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Settings.SettingsRoot = null;
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// The sensor layout saved to the settings is the one the next run's sensor starts with.
        /// </summary>
        [Fact]
        public void SavedSensorLayoutIsReadByTheNextRunsSensor()
        {
            Settings.SettingsRoot = m_folder;
            SensorData saved = new SensorData(false, 4000, 3000, 10) { Pattern = BayerPattern.GBRG, Pack = PackFormat.Mipi, Blacklevel = 64 };
            saved.SaveToRegistry();

            Settings.SettingsRoot = m_folder;   // a new instance reads the folder's file again
            SensorData next = new SensorData(true);

            Assert.Equal(new[] { 4000, 3000, 10, 64 }, new[] { next.Width, next.Height, next.BPP, next.Blacklevel });
            Assert.Equal(BayerPattern.GBRG, next.Pattern);
            Assert.Equal(PackFormat.Mipi, next.Pack);
        }
    }
}
