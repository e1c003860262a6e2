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

        [Fact]
        public void ValueSetInOneSettingsInstanceIsReadByTheNext()
        {
            Settings.SettingsRoot = m_folder;
            Settings.Instance.SetValue<string>(null, null, null, "FilePaths", "LastImagePath", @"C:\images");
            Settings.Instance.SetValueArray<float>(null, null, "Gamma", "Curve", "Points", new[] { 0.5f, 1.5f });

            Settings.SettingsRoot = m_folder;   // a new instance reads the folder's file again

            Assert.Equal(@"C:\images", Settings.Instance.GetValue<string>(null, null, null, "FilePaths", "LastImagePath", ""));
            Assert.Equal(new[] { 0.5f, 1.5f }, Settings.Instance.GetValueArray<float>(null, null, "Gamma", "Curve", "Points"));
            Assert.Equal(7, Settings.Instance.GetValue<int>(null, null, null, "FilePaths", "Missing", 7));
        }

        [Fact]
        public void SuspendedAutosaveWritesOnlyWhenResumed()
        {
            Settings.SettingsRoot = m_folder;
            Settings.Instance.SuspendAutosave = true;
            Settings.Instance.SetValue(null, null, null, "SensorData", "Width", 4000);
            Assert.False(File.Exists(Path.Combine(m_folder, "Settings.xml")));

            Settings.Instance.SuspendAutosave = false;
            Settings.SettingsRoot = m_folder;

            Assert.Equal(4000, Settings.Instance.GetValue<int>(null, null, null, "SensorData", "Width", 0));
        }
    }
}
