/*
 * Caches images on disk, keyed by project, scenario, module, trigger path and file name. Each
 * entry is a .cfg text file of key=value lines plus up to three raw ushort channel files.
 * ProcessedImageCache keeps the entries in a linked list ordered from most to least recently used,
 * and a dictionary from each entry's hash key to its list node. A lookup can then move a hit to
 * the front, and an add that exceeds the size limit drops the tail. A parameter change on a module
 * marks every later module in the scenario's ordered array invalid; their entries are refused on
 * lookup and deleted before the next add or on save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalnoZa;
namespace ChromatixFramework
{
    internal class CFGData
    {
        /// <summary>
        /// Suffixes added to the numeric key to name an entry's files; for example key 1234 gives
        /// 1234_ch0.raw and 1234.cfg in the cache folder.
        /// </summary>
        const string CH0_FILENAME = "_ch0.raw";
        const string CH1_FILENAME = "_ch1.raw";
        const string CH2_FILENAME = "_ch2.raw";
        const string CFG_EXTENSION = ".cfg";
        /// <summary>
        /// Keys written to and read from the .cfg file as key=value lines.
        /// </summary>
        const string KEY_CH0 = "ch0";
        const string KEY_CH1 = "ch1";
        const string KEY_CH2 = "ch2";
        const string KEY_FILENAME = "filename";
        const string KEY_FILEFORMAT = "fileformat";
        const string KEY_HEIGHT = "height";
        const string KEY_WIDTH = "width";
        const string KEY_DATAFORMAT = "dataformat";
        const string KEY_BPP = "bpp";
        const string KEY_PROJECTNAME = "project";
        const string KEY_SCENARIONAME = "scenarion";
        const string KEY_MODULENAME = "module";
        const string KEY_TRIGGERPATH = "triggerpath";
        /// <summary>
        /// Full path of this entry's .cfg file; DumpTo or ParseFile sets it, and RestoreFrom and
        /// DeleteFiles need it before they do anything.
        /// </summary>
        public string m_cfgPath;
        public string m_projectName;
        public string m_scenarioName;
        public string m_moduleName;
        public string m_triggerPath;
        public string m_filePath;
        public CFGData()
        { }
        /// <summary>
        /// Builds an entry describing a lookup or a new write; no files are touched until DumpTo.
        /// </summary>
        public CFGData(string projectName, string scenarioName, string moduleName, string triggerPath, string filePath)
        {
            m_projectName = projectName;
            m_scenarioName = scenarioName;
            m_moduleName = moduleName;
            m_triggerPath = triggerPath;
            m_filePath = filePath;
        }
        /// <summary>
        /// Loads the five identity fields from an existing .cfg and returns false only when the
        /// file does not exist. A file lacking any of those five keys makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public bool ParseFile(string cfgFile)
        {
            Dictionary<string, string> table = ParseCFGFile(cfgFile);
            if (table != null)
            {
                m_projectName = table[KEY_PROJECTNAME];
                m_scenarioName = table[KEY_SCENARIONAME];
                m_moduleName = table[KEY_MODULENAME];
                m_triggerPath = table[KEY_TRIGGERPATH];
                m_filePath = table[KEY_FILENAME];
                m_cfgPath = cfgFile;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Joins the five strings with no separator and hashes the result; the int serves both as
        /// the dictionary key and as the base file name.
        /// </summary>
        public int GetKey()
        {
            return (m_projectName + m_scenarioName + m_moduleName + m_triggerPath + m_filePath).GetHashCode();
        }
        public bool DumpTo(ChromatixImage image, string cacheFolder)
        {
            int key = GetKey();
            // Base path for all four files is the folder plus the decimal key, so a negative key
            // gives a name starting with '-'.
            string guid = Path.Combine(cacheFolder, key.ToString());
            string ch0Path = guid + CH0_FILENAME;
            string ch1Path = guid + CH1_FILENAME;
            string ch2Path = guid + CH2_FILENAME;
            m_cfgPath = guid + CFG_EXTENSION;
            // Only the image's first data object is cached; if there is none, false is returned
            // before any file is touched.
            ChromatixImageData data = image.GetFirstChromatixImageData();
            // All channel data is assumed to be available and is written accordingly
            if (data == null)
            {
                return false;
            }
            // Existing files are deleted first because WriteUShorts opens with FileMode.CreateNew,
            // which throws if the file already exists.
            if (File.Exists(ch0Path))
            {
                File.Delete(ch0Path);
            }
            // A null or empty channel array writes no file, while its path is still recorded in
            // the .cfg below.
            WriteUShorts(ch0Path, data.Ch0Data);
            if (File.Exists(ch1Path))
            {
                File.Delete(ch1Path);
            }
            WriteUShorts(ch1Path, data.Ch1Data);
            if (File.Exists(ch2Path))
            {
                File.Delete(ch2Path);
            }
            WriteUShorts(ch2Path, data.Ch2Data);
            // The false argument makes the .cfg overwrite any earlier file for the same key.
            using (StreamWriter stream = new StreamWriter(m_cfgPath, false))
            {
                stream.WriteLine(KEY_FILENAME + "=" + image.FilePath);
                stream.WriteLine(KEY_PROJECTNAME + "=" + m_projectName);
                stream.WriteLine(KEY_SCENARIONAME + "=" + m_scenarioName);
                stream.WriteLine(KEY_MODULENAME + "=" + m_moduleName);
                stream.WriteLine(KEY_TRIGGERPATH + "=" + m_triggerPath);
                stream.WriteLine(KEY_FILEFORMAT + "=" + image.FileFormat.ToString());
                stream.WriteLine(KEY_HEIGHT + "=" + data.ChannelCropHeight.ToString());
                stream.WriteLine(KEY_WIDTH + "=" + data.ChannelCropWidth.ToString());
                stream.WriteLine(KEY_DATAFORMAT + "=" + data.Format.ToString());
                stream.WriteLine(KEY_BPP + "=" + data.BPP.ToString());
                stream.WriteLine(KEY_CH0 + "=" + ch0Path);
                stream.WriteLine(KEY_CH1 + "=" + ch1Path);
                stream.WriteLine(KEY_CH2 + "=" + ch2Path);
            }
            return true;
        }
        /// <summary>
        /// BinaryWriter writes each value as two little-endian bytes, so a 100-value channel
        /// becomes a 200-byte file.
        /// </summary>
        private static void WriteUShorts(string path, ushort[] values)
        {
            if (string.IsNullOrEmpty(path) || values == null || values.Length == 0)
            {
                return;
            }
            using (FileStream stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write))
            {
                using (BinaryWriter w = new BinaryWriter(stream))
                {
                    foreach (ushort value in values)
                    {
                        w.Write(value);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds an image from the .cfg and its channel files. Returns null when no .cfg path is
        /// set or the .cfg no longer exists.
        /// </summary>
        public ChromatixImage RestoreFrom(SensorData data)
        {
            if (string.IsNullOrEmpty(m_cfgPath))
            {
                return null;
            }
            ChromatixImage image = null;
            Dictionary<string, string> table = ParseCFGFile(m_cfgPath);
            if (table != null)
            {
                ImageFileFormat config = ImageFileFormat.BMP;
                image = new ChromatixImage(config, ColorTemperature.D65);
                if (table.ContainsKey(KEY_FILENAME))
                {
                    image.FilePath = table[KEY_FILENAME];
                }
                Enum.TryParse(table[KEY_FILEFORMAT], out config);
                // Numbers that fail to parse stay 0 and an unparsed data format stays Raw; a
                // missing key in the table makes the indexer throw.
                int height = 0;
                int width = 0;
                ImageDataFormat format = ImageDataFormat.Raw;
                int bpp = 0;
                Int32.TryParse(table[KEY_HEIGHT], out height);
                Int32.TryParse(table[KEY_WIDTH], out width);
                Int32.TryParse(table[KEY_BPP], out bpp);
                Enum.TryParse(table[KEY_DATAFORMAT], out format);
                ushort[] ch0 = ChromatixImage.ReadFileUShort(table[KEY_CH0]);
                ushort[] ch1 = ChromatixImage.ReadFileUShort(table[KEY_CH1]);
                ushort[] ch2 = ChromatixImage.ReadFileUShort(table[KEY_CH2]);
                // Height and width come from the channel crop size written by DumpTo, paired with
                // the channel arrays read back from disk.
                image.AddImage(data, height, width, format, bpp, ch0, ch1, ch2);
            }
            return image;
        }
        /// <summary>
        /// Deletes the three channel files listed in the .cfg and then the .cfg itself. Nothing is
        /// deleted if the path is unset or the .cfg is already gone.
        /// </summary>
        public void DeleteFiles()
        {
            if (string.IsNullOrEmpty(m_cfgPath))
            {
                return;
            }
            Dictionary<string, string> table = ParseCFGFile(m_cfgPath);
            if (table != null)
            {
                string ch0Path = table[KEY_CH0];
                if (!string.IsNullOrEmpty(ch0Path) && File.Exists(ch0Path))
                {
                    File.Delete(ch0Path);
                }
                ch0Path = table[KEY_CH1];
                if (!string.IsNullOrEmpty(ch0Path) && File.Exists(ch0Path))
                {
                    File.Delete(ch0Path);
                }
                ch0Path = table[KEY_CH2];
                if (!string.IsNullOrEmpty(ch0Path) && File.Exists(ch0Path))
                {
                    File.Delete(ch0Path);
                }
                if (File.Exists(m_cfgPath))
                {
                    File.Delete(m_cfgPath);
                }
            }
        }
        /// <summary>
        /// Splits each line at its first '=', so a value may itself contain '='. Lines without '='
        /// are skipped and the first occurrence of a repeated key wins. Returns null when the file
        /// does not exist.
        /// </summary>
        private Dictionary<string, string> ParseCFGFile(string cfgFile)
        {
            if (File.Exists(cfgFile))
            {
                Dictionary<string, string> table = new Dictionary<string, string>();
                string[] pairs = File.ReadAllLines(cfgFile);
                foreach (string pair in pairs)
                {
                    int split = pair.IndexOf("=");
                    if (split >= 0)
                    {
                        string key = pair.Substring(0, split);
                        string value = pair.Substring(split + 1);
                        if (!table.ContainsKey(key))
                        {
                            table.Add(key, value);
                        }
                    }
                }
                return table;
            }
            return null;
        }
    }
    public class ProcessedImageCache
    {
        const string PARENTFILE = "parent.txt";
        /// <summary>
        /// Size limit in gigabytes, compared with the folder's total size after each add.
        /// </summary>
        float m_CacheSize = 0;
        private bool m_Enable;
        public bool Enable { get { return m_Enable; } set { m_Enable = value; } }
        string m_CacheFolder = null;
        /// <summary>
        /// Entries ordered from most recently used at First to least recently used at Last.
        /// </summary>
        LinkedList<CFGData> m_cfgDatas = null;
        /// <summary>
        /// Maps GetKey values to their nodes in m_cfgDatas, so a hit is found and moved without
        /// walking the list.
        /// </summary>
        Dictionary<int, LinkedListNode<CFGData>> m_cfgDictionary = null;
        /// <summary>
        /// Lower-cased module name to its position in m_Modules; the positions decide which modules
        /// follow a changed one.
        /// </summary>
        Dictionary<string, uint> m_moduleIndexDictionary = null;
        /// <summary>
        /// Lower-cased names of modules whose cached inputs are stale for the current scenario.
        /// </summary>
        HashSet<string> m_invalidModulesSet = null;
        ISPBlockModule[] m_Modules = null;
        string m_ProjectName;
        string m_ScenarioName;
        SensorData m_sensorData;
        /// <summary>
        /// Set by any module parameter change and cleared by SaveCache.
        /// </summary>
        bool m_DirtyFlag;

        public ProcessedImageCache(float cacheSize, string projectName, string scenarioName, ISPBlockModule[] modules, SensorData sd)
        {
            m_DirtyFlag = false;
            // store in application data
            m_CacheFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            m_CacheFolder = Path.Combine(m_CacheFolder, "Talvavan");
            m_CacheFolder = Path.Combine(m_CacheFolder, ModuleManager.Instance.ApplicationName);
            m_CacheFolder = Path.Combine(m_CacheFolder, "Cache");
            // An empty project name becomes the current tick count, so entries stored under it
            // will not match the project on a later start.
            if (string.IsNullOrEmpty(projectName))
            {
                projectName = DateTime.Now.Ticks.ToString();
            }
            // Create cache folders
            if (!Directory.Exists(m_CacheFolder))
            {
                Directory.CreateDirectory(m_CacheFolder);
            }
            m_CacheSize = cacheSize;
            m_Enable = true;
            m_sensorData = sd;
            m_ProjectName = projectName;
            m_ScenarioName = "";
            m_cfgDatas = new LinkedList<CFGData>();
            m_cfgDictionary = new Dictionary<int, LinkedListNode<CFGData>>();
            m_moduleIndexDictionary = new Dictionary<string, uint>();
            m_invalidModulesSet = new HashSet<string>();
            // Restores the entries listed in the parent file in line order, which SaveCache wrote
            // from most to least recent. Lines whose .cfg cannot be found are dropped.
            string parentFile = Path.Combine(m_CacheFolder, PARENTFILE);
            if (File.Exists(parentFile))
            {
                string[] cfgFiles = File.ReadAllLines(parentFile);
                foreach (string cfgFile in cfgFiles)
                {
                    CFGData data = new CFGData();
                    if (data.ParseFile(cfgFile)) // Restore will read the parent file
                    {
                        m_cfgDatas.AddLast(data);
                        m_cfgDictionary[data.GetKey()] = m_cfgDatas.Last;
                    }
                }
                // With no usable entries, or no parent file at all, the folder's contents are
                // wiped so untracked files do not count toward the size limit.
                if (m_cfgDatas.Count == 0)
                {
                    ClearCache();
                }
            }
            else
            {
                ClearCache();
            }
            if (!Directory.Exists(m_CacheFolder))
            {
                Directory.CreateDirectory(m_CacheFolder);
            }
            SetScenario(scenarioName, modules);
        }

        /// <summary>
        /// If parameters changed since the last save, the folder's contents are wiped during
        /// finalization.
        /// </summary>
        ~ProcessedImageCache()
        {
            if (m_DirtyFlag)
            {
                ClearCache();
            }
        }

        /// <summary>
        /// Replaces the tracked module array, whose order decides which modules a change
        /// invalidates, and clears all invalid marks. Handlers are detached from the old modules
        /// before attaching to the new ones.
        /// </summary>
        public void SetScenario(string scenario, ISPBlockModule[] modules)
        {
            // reset invalid modules
            m_invalidModulesSet.Clear();
            m_moduleIndexDictionary.Clear();
            if (m_Modules != null)
            {
                // remove previous modules
                for (uint i = 0; i < m_Modules.Length; i++)
                {
                    if (m_Modules[i].ModuleParameter != null)
                    {
                        m_Modules[i].ModuleParameter.ValueChanged -= new Parameter.ParameterEventHandler(ModuleParameter_ValueChanged);
                    }
                }
            }
            m_ScenarioName = scenario;
            if (modules != null)
            {
                m_Modules = modules;
                for (uint i = 0; i < m_Modules.Length; i++)
                {
                    m_moduleIndexDictionary[m_Modules[i].ModuleName.ToLower()] = i;
                    if (m_Modules[i].ModuleParameter != null)
                    {
                        // Removing before adding keeps a module that appears in both arrays from
                        // being subscribed twice.
                        m_Modules[i].ModuleParameter.ValueChanged -= new Parameter.ParameterEventHandler(ModuleParameter_ValueChanged);
                        m_Modules[i].ModuleParameter.ValueChanged += new Parameter.ParameterEventHandler(ModuleParameter_ValueChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Save cache when applicaiton exit
        /// </summary>
        public void SaveCache()
        {
            // When disabled, the previous parent file is left as it is.
            if (!m_Enable)
            {
                return;
            }
            // Rewrites the parent file in list order. Entries of other projects or scenarios, and
            // entries of invalid modules, have their files deleted and are not listed.
            using (StreamWriter writer = new StreamWriter(Path.Combine(m_CacheFolder, PARENTFILE), false))
            {
                foreach (CFGData data in m_cfgDatas)
                {
                    if (m_ProjectName.Equals(data.m_projectName) && m_ScenarioName.Equals(data.m_scenarioName)) // only save this scenario
                    {
                        if (m_invalidModulesSet.Contains(data.m_moduleName.ToLower()))
                        {
                            data.DeleteFiles();
                        }
                        else
                        {
                            writer.WriteLine(data.m_cfgPath);
                        }
                    }
                    else
                    {
                        data.DeleteFiles();
                    }
                }
            }
            m_DirtyFlag = false;
        }

        /// <summary>
        /// Removes current-scenario entries of invalid modules from both the list and the
        /// dictionary. The next node is read before unlinking so the walk can continue.
        /// </summary>
        private void DeleteInvalidModules()
        {
            LinkedListNode<CFGData> node = m_cfgDatas.First;
            while (node != null)
            {
                LinkedListNode<CFGData> temp = node;
                node = node.Next;
                if (m_ProjectName.Equals(temp.Value.m_projectName) && m_ScenarioName.Equals(temp.Value.m_scenarioName)
                    && m_invalidModulesSet.Contains(temp.Value.m_moduleName.ToLower()))
                {
                    temp.Value.DeleteFiles();
                    m_cfgDictionary.Remove(temp.Value.GetKey());
                    m_cfgDatas.Remove(temp);
                }
            }
        }

        /// <summary>
        /// Takes the text before the first '_' in the changed module's namespace as its name and
        /// marks every later module in m_Modules invalid. For example, with modules [a, b, c] a
        /// change in namespace "b_x" adds only c. The changed module stays valid because the cache
        /// holds module inputs.
        /// </summary>
        private void ModuleParameter_ValueChanged(object sender, Parameter parameter)
        {
            m_DirtyFlag = true;
            string[] strs = parameter.Module.NameSpace.Split(new char[] { '_' });
            if (strs.Length > 0 && m_Modules != null)
            {
                for (uint i = m_moduleIndexDictionary[strs[0].ToLower()] + 1; i < m_Modules.Length; i++)
                {
                    m_invalidModulesSet.Add(m_Modules[i].ModuleName.ToLower());
                }
            }
        }

        /// <summary>
        /// Get processed image from module cache
        /// </summary>
        public ChromatixImage GetFromCache(ChromatixModule module, string triggerPath, string filename)
        {
            if (!m_Enable)
            {
                return null;
            }
            // An invalid module misses even when a matching entry is still stored.
            if (m_invalidModulesSet.Contains(module.ModuleName.ToLower()))
            {
                return null;
            }
            CFGData cfgData = new CFGData(m_ProjectName, m_ScenarioName, module.ModuleName, triggerPath, filename);
            int key = cfgData.GetKey();
            // A hit moves its node to the front, marking it most recently used.
            if (m_cfgDictionary.ContainsKey(key))
            {
                LinkedListNode<CFGData> node = m_cfgDictionary[key];
                m_cfgDatas.Remove(node);
                m_cfgDatas.AddFirst(node);
                // The restored image is null if the entry's .cfg has been removed from disk.
                return node.Value.RestoreFrom(m_sensorData);
            }
            return null;
        }

        /// <summary>
        /// Add Module input to cache, cache does not cache for output as we just need the input,
        /// module will get output of this block if cache hit
        /// </summary>
        public void AddToCache(ChromatixModule module, string triggerPath, string filename, ChromatixImage image)
        {
            if (!m_Enable)
            {
                return;
            }
            if (image == null)
            {
                return;
            }
            // Stale entries are purged first so their files do not count toward the size check
            // below.
            DeleteInvalidModules();
            CFGData cfgData = new CFGData(m_ProjectName, m_ScenarioName, module.ModuleName, triggerPath, filename);
            // cache data files and cfg files
            if (cfgData.DumpTo(image, m_CacheFolder))
            {
                // Storing a fresh input makes this module valid again; modules after it keep their
                // marks.
                if (m_invalidModulesSet.Contains(module.ModuleName.ToLower()))
                {
                    m_invalidModulesSet.Remove(module.ModuleName.ToLower());
                }
                m_cfgDatas.AddFirst(cfgData);
                m_cfgDictionary[cfgData.GetKey()] = m_cfgDatas.First;
                // Check and delete files
                float size = DirSize(new DirectoryInfo(m_CacheFolder)) / (1024f * 1024 * 1024);
                // At most one least-recently-used entry is evicted per add. The entry just added
                // is kept because the count must exceed one.
                if (m_cfgDatas.Count > 1 && size > m_CacheSize)
                {
                    m_cfgDictionary.Remove(m_cfgDatas.Last.Value.GetKey());
                    m_cfgDatas.Last.Value.DeleteFiles();
                    m_cfgDatas.RemoveLast();
                }
            }
        }

        /// <summary>
        /// Sums file lengths recursively through all subfolders.
        /// </summary>
        public static long DirSize(DirectoryInfo d)
        {
            long size = 0;
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo fi in fis)
            {
                size += fi.Length;
            }
            // Add subdirectory sizes.
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                size += DirSize(di);
            }
            return size;
        }

        /// <summary>
        /// Delete all files in cache folder
        /// </summary>
        public void ClearCache()
        {
            // Deletes the folder's files and subfolders but keeps the folder itself; the in-memory
            // list and dictionary are not changed.
            if (Directory.Exists(m_CacheFolder))
            {
                DirectoryInfo dInfo = new DirectoryInfo(m_CacheFolder);
                FileInfo[] files = dInfo.GetFiles();
                foreach (FileInfo file in files)
                {
                    file.Delete();
                }
                DirectoryInfo[] subFolders = dInfo.GetDirectories();
                foreach (DirectoryInfo folder in subFolders)
                {
                    folder.Delete(true);
                }
            }
        }

    }
}
