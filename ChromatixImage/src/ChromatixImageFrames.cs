/*
 * Tracks the image files that make up a sequence of frames, and reads and writes that list as a
 * Frames XML element. Setting Location from one file either keeps that single file or, when its
 * name ends in "_0", gathers the numbered files beside it. Loading from XML fills Files directly
 * and takes BaseName from the first entry. Save writes each file back, relative to the project
 * root when the file lies inside it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RalnoZa
{
    public class ChromatixImageFrames : ISaveXml
    {
        public string BaseName { get; private set; }

        /// <summary>
        /// Reads as the first file of the sequence, or null when there are none.
        /// </summary>
        public FileInfo Location
        {
            get
            {
                if (Files == null || Files.Length == 0)
                {
                    return null;
                }
                return Files[0];
            }
            set
            {
                if (value == null) {
                    Files = new FileInfo[0];
                    BaseName = String.Empty;
                    return;
                }
                // Example: setting shot_0.yuv gives BaseName shot, then probes shot_0.yuv,
                // shot_1.yuv and onward in the same folder with the same extension. The list ends
                // at the first number with no file, so a gap drops every later frame. A name
                // without the _0 suffix is kept as a one-file sequence.
                BaseName = Path.GetFileNameWithoutExtension(value.Name);
                if (!BaseName.EndsWith("_0"))
                {
                    Files = new FileInfo[] { value };
                    return;
                }
                BaseName = BaseName.Remove(BaseName.Length-2);
                List<FileInfo> fileList = new List<FileInfo>();
                for (int i = 0; i < Int32.MaxValue; ++i)
                {
                    FileInfo fileInfo = new FileInfo(Path.Combine(value.DirectoryName ?? String.Empty, String.Format("{0}_{1}{2}", BaseName, i, value.Extension)));
                    if (!fileInfo.Exists)
                    {
                        break;
                    }
                    fileList.Add(fileInfo);
                }
                Files = fileList.ToArray();
            }
        }

        public FileInfo[] Files { get; set; }

        public ChromatixImageFrames()
        {
        }

        public ChromatixImageFrames(XElement xframes, string projectRoot)
        {
            LoadCurrent(xframes, projectRoot);
        }

        /// <summary>
        /// Expects xparent to contain a Frames child element.
        /// </summary>
        public void LoadParent(XElement xparent, string projectRoot)
        {
            XElement xframes = xparent.Element(NodeName);
            LoadCurrent(xframes, projectRoot);
        }

        private void LoadCurrent(XElement xframes, string projectRoot)
        {
            XElement[] xlist = xframes.Elements("File").ToArray();
            List<FileInfo> filelist = new List<FileInfo>();
            for (int i = 0; i < xlist.Length; ++i)
            {
                string filename = xlist[i]?.Attribute("Name")?.Value ?? string.Empty;
                // A name is joined to the project root unless it looks absolute: a drive letter
                // (second character ':') or a leading slash or backslash. Names of zero or one
                // character are used as they stand.
                if (filename.Length > 1 && filename[1] != ':' && filename[0] != '\\' && filename[0] != '/')
                {
                    filename = Path.Combine(projectRoot, filename);
                }
                filelist.Add(new FileInfo(filename));
            }
            Files = filelist.ToArray();
            if (Files.Length == 0)
            {
                BaseName = string.Empty;
                return;
            }
            // BaseName follows the same _0 rule as the Location setter, but the file list is taken
            // from the XML as it is, without probing the disk.
            BaseName = Path.GetFileNameWithoutExtension(filelist[0].Name);
            if (BaseName.EndsWith("_0"))
            {
                BaseName = BaseName.Remove(BaseName.Length - 2);
            }
        }

        public XElement Save(XElement xparent, string projectRoot)
        {
            XElement xframes = new XElement(NodeName);
            xparent.Add(xframes);
            // Trailing separators are trimmed so the character right after the root in a file path
            // can be tested as a separator. A path under the root is stored without the root and
            // that separator; any other path is stored in full.
            projectRoot = projectRoot.TrimEnd('/').TrimEnd('\\');
            foreach (FileInfo info in Files)
            {
                string path = info.FullName;
                if (path.StartsWith(projectRoot)) {
                    if (path[projectRoot.Length] == '/' || path[projectRoot.Length] == '\\')
                    {
                        int length = projectRoot.Length;
                        path = path.Substring(path[length] == '\\' || path[length] == '/' ? length + 1 : length);
                    }
                }
                XElement xfile = new XElement("File", new XAttribute("Name", path));
                xframes.Add(xfile);
            }
            return xframes;
        }

        public override string ToString()
        {
            return Location?.FullName ?? base.ToString();
        }

        public string NodeName
        {
            get
            {
                return "Frames";
            }
        }
    }
}
