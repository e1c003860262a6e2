using System;
using System.Reflection;

namespace RalnoZa
{
    /// <summary>
    /// DNG tag description singleton
    /// </summary>
    public class DNGTagDefinitions : TagDefinitions
    {
        private static TagDefinitions m_instance;

        /// <summary>
        /// Public instance
        /// </summary>
        public static TagDefinitions Instance
        {
            get
            {
                if (m_instance == null)
                {
                    try
                    {
                        // The resource name must match the embedded resource path, or the stream
                        // is null.
                        m_instance = new TagDefinitions(Assembly.GetExecutingAssembly().GetManifestResourceStream("RalnoZa.TagConfigFiles.DNGTags.csv"), "DNG");
                    }
                    catch (Exception)
                    {
                        // Error loading the tag descriptions file - Should not happen - Ignore
                    }
                }
                // If loading failed this stays null, and every later call tries to load again.
                return m_instance;
            }
        }
    }
}
