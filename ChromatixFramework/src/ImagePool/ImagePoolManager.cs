/*
 * Keeps, for each scenario and block pair, numbered regions that each hold a list of image file
 * paths, and saves them to or loads them from an XML file in a project directory. ImagePoolManager
 * owns a dictionary from a scenario-plus-block key to a Regions object, and each Regions maps a
 * region id to an Images list. Every public add or remove goes down that chain and then raises
 * ImagePoolChanged. There is one shared instance per project path: GetInstance builds a new
 * manager, which reads the XML at once, whenever the path differs from the last one. Nothing is
 * written back until StoreToXML is called.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows;
using System.IO;

namespace ChromatixFramework.ImagePool
{
    public class ImagePoolManager : IImagePool {
        /// <summary>
        /// Keyed by GenKey(scenario, block). Each value also stores both names, so WriteToXML can
        /// write them out without parsing the key.
        /// </summary>
        private Dictionary<string, Regions> m_ModuleRegionsMap = null;
        /// <summary>
        /// Shared by GetInstance and replaced whenever a different project path is asked for.
        /// </summary>
        private static IImagePool m_Instance = null;
        /// <summary>
        /// Set by the constructor of the most recent instance. StoreToXML writes here when it is
        /// given no path.
        /// </summary>
        private static string currentProjectPath;

        public static string ImagePoolFileName = "ImagePool.xml";
        private static string XML_SCENARIO_NAME_TAG = "ScenarioName";
        private static string XML_BLOCK_NAME_TAG = "BlockName";
        private static string XML_IMAGEPOOL_TAG = "ImagePool";
        private static string XML_REGION_IDX_PREFIX = "RegionIdx_";
        private static string XML_USAGE_TAG_PREFIX = "Usage_";
        private static string XML_IMAGE_TAG_PREFIX = "Image_";
        /// <summary>
        /// Public and writable, so changing it changes the cap that every Images.AddImagePath call
        /// checks.
        /// </summary>
        public static int MAX_IMAGE_NUM_PER_REGION = 20;

        /// <summary>
        /// Raised with the scenario and block names after a change. RemoveAllImages passes two
        /// empty strings.
        /// </summary>
        public event ImagePoolEventHandler ImagePoolChanged;
        public void RegisterHandler(ImagePoolEventHandler handler)
        {
            this.ImagePoolChanged += handler;
        }
        public void UnregisterHandler(ImagePoolEventHandler handler)
        {
            this.ImagePoolChanged -= handler;
        }

        /// <summary>
        /// Returns the cached manager when the path equals the one it was built for. Otherwise it
        /// builds and caches a new manager, which starts with no handlers, so handlers registered
        /// on the old instance stop getting events. projectPath must be non-null once an instance
        /// exists, because Equals is called on it.
        /// </summary>
        public static IImagePool GetInstance(string projectPath)
        {
            if (m_Instance == null || !projectPath.Equals(ImagePoolManager.currentProjectPath))
            {
                m_Instance = new ImagePoolManager(projectPath);
            }
            return m_Instance;
        }

        private ImagePoolManager(string projectPath)
        {
            m_ModuleRegionsMap = new Dictionary<string,Regions>();
            ImagePoolManager.currentProjectPath = projectPath;
            // Reading happens before any caller can register a handler, so the ImagePoolChanged
            // events that AddImage raises during the load reach no one.
            ReadFromXML(projectPath);
        }


        /// <summary>
        /// Writes the whole pool as ImagePool &gt; Usage_N containing ScenarioName, BlockName and
        /// RegionIdx_id &gt; Image_k. N counts modules in dictionary order. k counts from 0 in list
        /// order, newest path first, so Image_0 is the most recent addition.
        /// </summary>
        private void WriteToXML(string projectPath) 
        {
            string filePath = projectPath + "\\" + ImagePoolFileName;
            // The old file is deleted before writing, so if the write below fails, the message box
            // is shown and no file is left.
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
            
            // Any exception from creating or writing the file is reported to the user in a message
            // box and is not rethrown.
            try
            {
                using (XmlWriter writer = XmlWriter.Create(filePath))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement(XML_IMAGEPOOL_TAG);

                    int moduleIdx = 0;
                    foreach (KeyValuePair<string, Regions> moduleEntry in m_ModuleRegionsMap)
                    {
                        Regions regions = moduleEntry.Value;
                        writer.WriteStartElement(XML_USAGE_TAG_PREFIX + moduleIdx);
                        moduleIdx++;
                        writer.WriteElementString(XML_SCENARIO_NAME_TAG, regions.ScenarioName);
                        writer.WriteElementString(XML_BLOCK_NAME_TAG, regions.BlockName);

                        foreach (KeyValuePair<int, Images> regionEntry in regions)
                        {
                            int regionId = regionEntry.Key;
                            writer.WriteStartElement(XML_REGION_IDX_PREFIX + regionId);
                            int imageIdx = 0;
                            Images images = regionEntry.Value;
                            foreach (string filePathTmp in images)
                            {
                                writer.WriteElementString(XML_IMAGE_TAG_PREFIX + imageIdx, filePathTmp);
                                imageIdx++;
                            }
                            
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            } 
            catch (Exception)
            {
                MessageBox.Show("Can't write the ImagePool xml to the project location");
            }
        }

        /// <summary>
        /// Rebuilds the pool from the saved file if one exists. Child elements are recognised by a
        /// substring match on their names. A region's images are kept only when both ScenarioName
        /// and BlockName have appeared, non-empty, before that region element inside the same Usage
        /// element.
        /// </summary>
        private void ReadFromXML(string projectPath)
        {
            string filePath = projectPath + "\\" + ImagePoolFileName;
            if (System.IO.File.Exists(filePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, DTDs or external entities referenced by the file are not
                // fetched during loading.
                xmlDoc.XmlResolver = null;
                // Any failure, such as malformed XML or a bad region index, stops the load without
                // a message. Modules and images added before the failure stay in the pool.
                try
                {
                    xmlDoc.Load(filePath);

                    // Each root child is one module. scenarioName and blockName are reset for each
                    // module, so names never carry over from the previous one.
                    foreach (XmlNode moduleNode in xmlDoc.DocumentElement.ChildNodes)
                    {
                        string scenarioName = "";
                        string blockName = "";
                        int regionId = 0;
                        foreach (XmlNode applicationElement in moduleNode)
                        {
                            if (applicationElement.Name.Contains(XML_SCENARIO_NAME_TAG))
                            {
                                scenarioName = applicationElement.InnerText;
                            }
                            else if (applicationElement.Name.Contains(XML_BLOCK_NAME_TAG))
                            {
                                blockName = applicationElement.InnerText;
                            }
                            else if (applicationElement.Name.Contains(XML_REGION_IDX_PREFIX))
                            {
                                // If the part after '_' is not an integer, this throws, which ends
                                // the whole load through the empty catch.
                                regionId = ParseRegionIdx(applicationElement.Name);
                                if (!scenarioName.Equals("") && !blockName.Equals(""))
                                {
                                    // Images are added from last to first because AddImage inserts
                                    // at the front. Saved Image_0=a and Image_1=b give [b] and
                                    // then [a, b], which is the saved order. Each add is still
                                    // subject to the cap and to the duplicate check.
                                    for (int i = applicationElement.ChildNodes.Count - 1; i >= 0; i--)
                                    {
                                        XmlNode imagePathNode = applicationElement.ChildNodes[i];
                                        AddImage(scenarioName, blockName, regionId, imagePathNode.InnerText);
                                    }
                                }
                            }
                        }
                   
                    }
                }
                catch 
                {
                }
            }
        }

        /// <summary>
        /// 'RegionIdx_3' splits into ['RegionIdx', '3'] and gives 3. A name with no '_' or with a
        /// non-numeric second part throws.
        /// </summary>
        private int ParseRegionIdx(string str)
        {
            string[] strs = str.Split('_');
            return int.Parse(strs[1]);
        }

        /// <summary>
        /// Plain concatenation with no separator: ('Preview', 'ABF') gives 'PreviewABF'.
        /// </summary>
        private string GenKey(string scenarioName, string blockName)
        {
            return (scenarioName + blockName);
        }

        /// <summary>
        /// Returns the entry for the pair. When it is absent, an empty entry named after the pair
        /// is created and stored first, so AddImage needs no earlier setup call.
        /// </summary>
        private Regions AddOrGetRegions(string scenarioName, string blockName)
        {
            string key = GenKey(scenarioName, blockName);
            if (m_ModuleRegionsMap.ContainsKey(key))
            {
                return m_ModuleRegionsMap[key];
            }
            else
            {
                Regions regions = new Regions();
                regions.ScenarioName = scenarioName;
                regions.BlockName = blockName;
                m_ModuleRegionsMap.Add(key, regions);
                return regions;
            }
        }

        private void RemoveRegions(string ID) 
        {
            if (!m_ModuleRegionsMap.ContainsKey(ID))
            {
                return;
            }
            m_ModuleRegionsMap.Remove(ID);
        }

        /// <summary>
        /// Returns null for an unknown key, which the public methods below use to return early.
        /// </summary>
        private Regions GetRegions(string ID)
        {
            if (!m_ModuleRegionsMap.ContainsKey(ID))
            {
                return null;
            }

            return m_ModuleRegionsMap[ID];
        }
        #region interface 
        /// <summary>
        /// Returns a new list copied from the region, newest path first, so callers can change it
        /// without touching the pool. An unknown pair or region gives an empty list, never null.
        /// </summary>
        public List<string> GetImages(string scenarioName, string blockName, int regionIdx)
        {
            string key = GenKey(scenarioName, blockName);
            List<string> imagesCopyList = new List<string>();
            
            if (GetRegions(key) == null)
            {
                return imagesCopyList;
            }

            if (GetRegions(key).GetRegion(regionIdx) == null)
            {
                return imagesCopyList;
            }
         
            foreach (string str in GetRegions(key).GetRegion(regionIdx))
            {
                imagesCopyList.Add(str);
            }
            return imagesCopyList;
        }

        /// <summary>
        /// Creates the module and region entries on demand, then adds the path. It returns false
        /// and raises no event when the region already holds that path. A true result may have
        /// emptied the region first if it was already at MAX_IMAGE_NUM_PER_REGION.
        /// </summary>
        public bool AddImage(string scenarioName, string blockName, int regionIdx, string imagePath)
        {
            bool hasAdded = AddOrGetRegions(scenarioName, blockName).AddOrGetRegion(regionIdx).AddImagePath(imagePath);
            if (hasAdded)
            {
                ImagePoolChanged?.Invoke(this, scenarioName, blockName);
            }
            return hasAdded;
        }

        /// <summary>
        /// Drops every region of the pair. The event fires only when the pair existed.
        /// </summary>
        public void RemoveImages(string scenarioName, string blockName)
        {
            string key = GenKey(scenarioName, blockName);
            if (GetRegions(key) == null)
            {
                return;
            }

            RemoveRegions(key);
            ImagePoolChanged?.Invoke(this, scenarioName, blockName);
        }

        /// <summary>
        /// The event fires whenever the pair exists, even if regionIdx had no entry to remove.
        /// </summary>
        public void RemoveImages(string scenarioName, string blockName, int regionIdx) 
        {
            string key = GenKey(scenarioName, blockName);
            if (GetRegions(key) == null)
            {
                return;
            }
            
            GetRegions(key).RemoveRegion(regionIdx);
            ImagePoolChanged?.Invoke(this, scenarioName, blockName);
        }

        /// <summary>
        /// Clears every pair in memory only; the XML file on disk is untouched until StoreToXML is
        /// called.
        /// </summary>
        public void RemoveAllImages() {
            m_ModuleRegionsMap.Clear();
            ImagePoolChanged?.Invoke(this, "", "");
        }

        /// <summary>
        /// Raises the event whenever the pair and the region exist, whether or not imagePath was in
        /// the list.
        /// </summary>
        public void RemoveImage(string scenarioName, string blockName, int regionIdx, string imagePath)
        {
            string key = GenKey(scenarioName, blockName);
            if (GetRegions(key) == null)
            {
                return;
            }

            Images images = GetRegions(key).GetRegion(regionIdx);
            if (images == null)
            {
                return;
            }
            
            images.RemoveImagePath(imagePath);   
            ImagePoolChanged?.Invoke(this, scenarioName, blockName);
        }

        /// <summary>
        /// An empty path means the directory of the most recently constructed manager.
        /// </summary>
        public void StoreToXML(string path = "") {
            if (path.Equals(""))
            {
                WriteToXML(currentProjectPath);
            }
            else
            {
                WriteToXML(path);
            }
        }

        #endregion

    }

    /// <summary>
    /// Holds the region id to image list map for one scenario and block pair.
    /// </summary>
    class Regions {
        private Dictionary<int, Images> m_ImageMap = new Dictionary<int,Images>();

        public string ScenarioName
        {
            get;
            set;
        }

        public string BlockName
        {
            get;
            set;
        }

        /// <summary>
        /// Creates and stores an empty list for a new id, so the caller always gets a list it can
        /// add to.
        /// </summary>
        public Images AddOrGetRegion(int regionId) 
        {
            if (m_ImageMap.ContainsKey(regionId))
            {
                return m_ImageMap[regionId];
            }
            
            Images images = new Images();
            m_ImageMap[regionId] = images;
            return images;
        }

        public Images GetRegion(int regionId) 
        {
            if (!m_ImageMap.ContainsKey(regionId)) {
                return null;
            }
            return m_ImageMap[regionId];
        }

        public void RemoveRegion(int regionId) 
        {
            if (!m_ImageMap.ContainsKey(regionId)) {
                return;
            }
            m_ImageMap.Remove(regionId);
        }

        /// <summary>
        /// Yields boxed KeyValuePair&lt;int, Images&gt; items from the dictionary. WriteToXML's
        /// foreach casts each one back.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_ImageMap.GetEnumerator();
        }

    }

    /// <summary>
    /// AddImagePath keeps this list free of duplicates with the newest path at index 0.
    /// SetImagePath overwrites an entry in place without those checks.
    /// </summary>
    class Images {
        private List<string> m_FilePaths = new List<string>();

        public int GetImageCounts() 
        {
            return m_FilePaths.Count;
        }

        /// <summary>
        /// An out-of-range index gives an empty string instead of throwing.
        /// </summary>
        public string GetImagePath(int idx)
        {
            if (idx < 0 || idx >= m_FilePaths.Count)
            {
                return "";
            }
            return m_FilePaths[idx];
        }

        /// <summary>
        /// Returns false and changes nothing for an out-of-range index.
        /// </summary>
        public bool SetImagePath(int idx, string value)
        {
            if (idx < 0 || idx >= m_FilePaths.Count)
            {
                return false;
            }
            m_FilePaths[idx] = value;
            return true;
        }

        /// <summary>
        /// Compares paths with exact, case-sensitive string equality. A new path goes to the front.
        /// When the list already holds MAX_IMAGE_NUM_PER_REGION paths, it is emptied first, so with
        /// the cap at 20 a 21st distinct path leaves a list of one.
        /// </summary>
        public bool AddImagePath(string value) {
            if (!m_FilePaths.Contains(value))
            {
                if (m_FilePaths.Count >= ImagePoolManager.MAX_IMAGE_NUM_PER_REGION)
                {
                    m_FilePaths.Clear();
                }
                m_FilePaths.Insert(0,value);
                return true;
            }
            return false;
        }

        public void RemoveImagePath(string value)
        {
            // Removes the first equal entry. An absent path is a no-op.
            m_FilePaths.Remove(value);
        }

       

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_FilePaths.GetEnumerator();
        }

    }
}
