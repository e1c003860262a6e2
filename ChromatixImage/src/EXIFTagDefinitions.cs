/*
 * Gives lazy, shared access to the EXIF tag definitions, loaded from the embedded EXIFTags.csv
 * resource under the collection name EXIF.
 */
using System.Reflection;

namespace RalnoZa
{
    /// <summary>
    /// EXIF tag description singleton
    /// </summary>
    public class EXIFTagDefinitions : TagDefinitions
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
                    m_instance = new TagDefinitions(Assembly.GetExecutingAssembly().GetManifestResourceStream("RalnoZa.TagConfigFiles.EXIFTags.csv"), "EXIF");
                }
                return m_instance;
            }
        }
    }
}
