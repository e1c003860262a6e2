/*
 * Gives lazy, shared access to the GPS tag definitions, loaded from the embedded GPSTags.csv
 * resource under the collection name GPS.
 */
using System.Reflection;

namespace RalnoZa
{
    /// <summary>
    /// GPS tag description singleton
    /// </summary>
    public class GPSTagDefinitions : TagDefinitions
    {
        private static TagDefinitions m_instance;

        /// <summary>
        /// Public instance
        /// </summary>
        public static TagDefinitions Instance
        {
            get
            {
                // Built on first access only; every later call returns that same instance.
                if (m_instance == null)
                {
                    m_instance = new TagDefinitions(Assembly.GetExecutingAssembly().GetManifestResourceStream("RalnoZa.TagConfigFiles.GPSTags.csv"), "GPS");
                }
                return m_instance;
            }
        }
    }
}
