/*
 * Builds the path of an XML file named from the owner's Name and this attribute's name inside the
 * target folder, and writes that file's name as an XML attribute when saving. For example, owner
 * Name "Awb", name "Input" and folder D give D\Awb_Input.xml.
 */
using System.IO;
using System.Xml.Linq;

namespace ChromatixFrameworkIPE.AutotuneConnection
{
    public class AutotuneAttribute
    {
        protected readonly AutotuneBase m_type;
        protected readonly string m_name;
        protected readonly DirectoryInfo m_targetFolder;
        protected readonly string m_pathBase;
        protected readonly FileInfo m_path;

        public string FullName { get { return m_path.FullName; } }
        public bool Exists() { return File.Exists(m_path.FullName); }

        public AutotuneAttribute(AutotuneBase type, string name, DirectoryInfo targetFolder)
        {
            m_type = type;
            m_name = name;
            m_targetFolder = targetFolder;

            m_pathBase = Path.Combine(targetFolder.FullName, string.Format("{0}_{1}", type.Name, name));
            m_path = new FileInfo(m_pathBase + ".xml");
        }

        public virtual void Save(XElement xnode)
        {
            // Only the file name goes into the XML, not the folder, so the saved value is relative
            // to the target folder.
            xnode.Add(new XAttribute(m_name, m_path.Name));
        }

        public override string ToString() { return FullName; }
    }
}
