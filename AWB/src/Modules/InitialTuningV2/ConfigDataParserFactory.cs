/*
 * Chooses a parser for the configuration document's version, builds it and runs a full parse
 * before returning it. Only version 1.0 is handled; any other major or minor number throws an
 * exception naming that version.
 */
using System;
using System.Xml;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    public static class ConfigDataParserFactory
    {
        private static IAWBInitialTuningV2Config m_Instance;

        /// <summary>
        /// Supplying filePath makes the parser validate the file during construction, so validation
        /// errors surface before parsing; a null document throws before any version lookup, and
        /// each call replaces the static m_Instance.
        /// </summary>
        public static IAWBInitialTuningV2Config GetInstance(XmlDocument doc, RalnoZa.Parameter parameter, string filePath = null)
        {
            if (doc != null)
            {
                var version = Common.GetConfigurationDataFileVersion(doc);
                switch (version.Major)
                {
                    case 1:
                        switch (version.Minor)
                        {
                            case 0:
                                m_Instance = new ConfigDataParserV10(doc, parameter, filePath);
                                break;
                            default:
                                throw new Exception($"The version {version.Major}.{version.Minor} of the configuration data file is not supported");
                        }
                        break;
                    default:
                        throw new Exception($"The version {version.Major}.{version.Minor} of the configuration data file is not supported");
                }
                m_Instance?.ParseConfigDataFile();
            }
            else
            {
                throw new Exception("No valid configuration data file was provided");
            }
            return m_Instance;
        }
    }
}
