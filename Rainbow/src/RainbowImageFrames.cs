/*
 * Tracks the ordered files that make up an image's frames and saves that list to XML. Frames come
 * either from setting Location, which scans a numbered "_0", "_1", ... sequence next to the given
 * file, or from "File" elements whose names are resolved against a project root. Both paths set
 * BaseName and Files together. Save writes the list back, making paths relative to the project
 * root when they lie under it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Rainbow
{
	public class RainbowImageFrames
	{
		public string BaseName { get; private set; }
		public FileInfo Location
		{
			// A null or empty Files yields null, so Location reads back as the first frame file.
			get => Files?.Length > 0 ? Files[0] : null;
			set
			{
				if (value == null)
				{
					Files = new FileInfo[0];
					BaseName = string.Empty;
					return;
				}
				BaseName = Path.GetFileNameWithoutExtension(value.Name);
				// A name not ending in "_0" is a single-frame image. Otherwise the sequence is
				// probed: "clip_0.yuv" gives BaseName "clip" and collects clip_0.yuv, clip_1.yuv
				// and so on, stopping at the first missing index.
				if (!BaseName.EndsWith("_0"))
					Files = new[] { value };
				else
				{
					BaseName = BaseName.Remove(BaseName.Length - 2);
					var files = new List<FileInfo>();
					for (var i = 0; i < int.MaxValue; i++)
					{
						var file = new FileInfo(Path.Combine(value.DirectoryName ?? string.Empty, $"{BaseName}_{i}{value.Extension}"));
						if (!file.Exists)
							break;
						files.Add(file);
					}

					Files = files.ToArray();
				}
			}
		}

		public FileInfo[] Files { get; set; }

		public RainbowImageFrames() { }
		public RainbowImageFrames(XElement xframes, string projectRoot)
		{
			LoadCurrent(xframes, projectRoot);
		}
		public void LoadParent(XElement xparent, string projectRoot)
		{
			var xcurrent = xparent.Element(NodeName);
			LoadCurrent(xcurrent, projectRoot);
		}
		private FileInfo[] LoadCurrent(XElement xframes, string projectRoot)
		{
			var xframelist = xframes.Elements("File").ToArray();
			var files = new List<FileInfo>();
			for (var i = 0; i < xframelist.Length; i++)
			{
				var name = xframelist[i]?.Attribute("Name")?.Value ?? string.Empty;
				// A name of two or more characters is treated as relative unless it has a drive
				// letter or starts with a slash. Files that do not exist are dropped without
				// notice.
				if (name.Length > 1 && name[1] != ':' && name[0] != '\\' && name[0] != '/')
					name = Path.Combine(projectRoot, name);
				if (File.Exists(name))
					files.Add(new FileInfo(name));
			}

			if (files.Count == 0)
				BaseName = string.Empty;
			else
			{
				BaseName = Path.GetFileNameWithoutExtension(files[0].Name);
				if (BaseName.EndsWith("_0"))
					BaseName = BaseName.Remove(BaseName.Length - 2);
			}
			Files = files.ToArray();
			return Files;
		}
		public XElement Save(XElement xparent, string projectRoot)
		{
			var xframes = new XElement(NodeName);
			xparent.Add(xframes);

			projectRoot = projectRoot.TrimEnd('/').TrimEnd('\\');
			foreach (var file in Files)
			{
				var filename = file.FullName;
				// A prefix counts only when a separator follows it, so "C:\proj2\a.yuv" is not
				// made relative to "C:\proj".
				if (filename.StartsWith(projectRoot))
				{
					if (filename[projectRoot.Length] == '/' || filename[projectRoot.Length] == '\\')
					{
						var offset = projectRoot.Length;
						filename = filename.Substring(filename[offset] == '\\' || filename[offset] == '/' ? offset + 1 : offset);
					}
				}

				var xfile = new XElement("File", new XAttribute("Name", filename));
				xframes.Add(xfile);
			}

			return xframes;
		}

		public override string ToString() => Location?.FullName ?? base.ToString();
		public string NodeName => "Frames";
	}
}
