/*
 * Reads an XML presets configuration file into a map from lowercased mode keys to lists of preset
 * file paths, then answers which files apply to a project scenario. Parsing starts at the
 * PresetsConfiguration root and walks nested Group and Mode elements recursively. Each key joins
 * the names of the enclosing Mode elements with '|'. File elements whose ISP attribute differs
 * from the ISP name given to the constructor are dropped. GetPresetFiles matches a scenario's Name
 * against the keys and accepts a compound key only when all its parts occur in the scenario's
 * FullName. A parse failure logs a warning and shows a message box, keeping whatever entries were
 * added before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows;

namespace ChromatixFramework.ChromatixProject
{
    public class PresetConfigurationFileParser
    {
        Dictionary<string, List<String>> m_Dictionary = null;

        public PresetConfigurationFileParser(string configurationFilePath, string ispName)
        {
            Dictionary = new Dictionary<string, List<String>>();
            ISPName = ispName;            
            if (configurationFilePath != null)
            {
                ParsePresetConfigurationFile(configurationFilePath);
            }                     
        }

        Dictionary<string, List<String>> Dictionary { get { return m_Dictionary; } set { m_Dictionary = value; } }
        string ISPName { get; set; }
        
        public List<string> GetPresetFiles(ProjectScenario projectScenario)
        {
            List<string> presetFiles = null;
            // A null scenario yields null, while a scenario with no matching key yields an empty
            // list.
            if (projectScenario != null)
            {
                presetFiles = new List<string>();                
                string key = projectScenario.Name.ToLower();

                List<string> possibleKeys = new List<string>();
                
                foreach (string currentKey in Dictionary.Keys.ToArray())
                {
                    if (currentKey == key)
                    {
                        possibleKeys.Add(currentKey);
                    }
                    else if (currentKey.Contains('|'))
                    {
                        string[] parameters = currentKey.Split('|').ToArray();
                        
                        // Example: key "hdr|video", Name "Video", FullName "Video|HDR" gives parts
                        // ["hdr","video"] containing "video". Both parts occur in ["video","hdr"],
                        // so the key is accepted.
                        if (parameters.Contains(key))
                        {
                            string[] fullParameters = projectScenario.FullName.ToLower().Split('|').ToArray();
                            bool addKey = true;
                            foreach (string parameter in parameters)
                            {
                                if (!fullParameters.Contains(parameter))
                                {
                                    addKey = false;
                                    break;
                                }
                            }
                            if (addKey)
                            {
                                possibleKeys.Add(currentKey);
                            }
                        }                                            
                    }                    
                }

                if (possibleKeys != null)
                {
                    foreach (string currentKey in possibleKeys)
                    {
                        // Files from all accepted keys are concatenated without removing
                        // duplicates.
                        foreach (string file in Dictionary[currentKey])
                        {
                            presetFiles.Add(file);
                        }
                    }
                }                
            }
            return presetFiles;
        }

        private void ParsePresetConfigurationFile(string configurationFilePath)
        {
            if (configurationFilePath != null)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.Load(configurationFilePath);

                    // If the root element is missing, nodes is null and the loop throws, which the
                    // catch reports as a parse failure.
                    XmlNode nodes = doc["PresetsConfiguration"];

                    foreach (XmlNode node in nodes.ChildNodes)
                    {
                        if (node.Name == "Group")
                        {
                            // Top-level groups start with an empty mode, so a first-level Mode
                            // name becomes a key on its own.
                            ParseGroup(node, string.Empty);
                        }
                    }
                }
                catch
                {
                    ChromatixMain.Log("Warning: Parsing of the presets configuration file failed - " + configurationFilePath);
                    MessageBox.Show("Parsing of the presets configuration file failed - " + Environment.NewLine + Environment.NewLine + configurationFilePath, "Warning");
                }                
            }            
        }

        private void ParseGroup(XmlNode node, string mode)
        {
            if (node != null)
            {
                foreach (XmlNode currentChild in node.ChildNodes)
                {
                    if ("Mode" == currentChild.Name)
                    {
                        ParseMode(currentChild, mode);
                    }
                    else if ("Group" == currentChild.Name)
                    {
                        // Groups only organize the file and pass the current mode through
                        // unchanged, adding nothing to the key.
                        ParseGroup(currentChild, mode);
                    }
                }
            }
        }

        private void ParseMode(XmlNode node, string mode)
        {
            if (node != null)
            {
                // A Mode without a Name attribute throws here, which ends the whole parse through
                // the catch in ParsePresetConfigurationFile.
                String key = GetKey(mode, (node.Attributes["Name"]).Value);

                foreach (XmlNode currentChild in node.ChildNodes)
                {
                    if ("PresetFiles" == currentChild.Name)
                    {
                        List<String> presetFiles = new List<String>();

                        foreach (XmlNode currentNode in currentChild.ChildNodes)
                        {
                            if ("File" == currentNode.Name && ParseFile(currentNode))
                            {
                                // Each accepted file's text is stored with a leading backslash.
                                presetFiles.Add(@"\" + currentNode.InnerText);
                            }                                
                        }                        
                        if (presetFiles != null)
                        {
                            AddToDictionary(key, presetFiles);
                        }
                    }
                    else if ("Mode" == currentChild.Name)
                    {
                        // A nested Mode extends the key, so its files are registered under the
                        // combined key.
                        ParseMode(currentChild, key);
                    }
                    else if ("Group" == currentChild.Name)
                    {
                        ParseGroup(currentChild, key);
                    }
                }
            }
        }

        private bool ParseFile(XmlNode file)
        {
            bool _returnValue = true;
            if (file != null)
            {
                if (file.Attributes != null)
                {
                    if (file.Attributes["ISP"] != null)
                    {
                        // A File without an ISP attribute applies to every ISP, and the comparison
                        // is case-sensitive.
                        if (ISPName != (file.Attributes["ISP"]).Value)
                        {
                            _returnValue = false;
                        }
                    }
                }
            }
            return _returnValue;
        }

        private void AddToDictionary(string key, List<String> files)
        {
            // Keys are lowercased to match the lowercased scenario name compared in
            // GetPresetFiles.
            string lowerKey = key.ToLower();
            if (Dictionary.ContainsKey(lowerKey))
            {                
                foreach(string currentFile in files)
                {
                    Dictionary[lowerKey].Add(currentFile);
                }                
            }
            else
            {                
                // The caller's list itself is stored, and later files under the same key are
                // appended to it.
                Dictionary.Add(lowerKey, files);
            }
        }
        
        private string GetKey(string mode, string newString)
        {
            string _returnValue = null;
            if (mode.Contains('|'))
            {
                List<string> parameters = mode.Split('|').ToList();
                parameters.Add(newString);
                // Three or more parts are sorted with the default string comparison, so mode
                // "Video|HDR" plus "Night" gives "HDR|Night|Video".
                parameters.Sort();
                _returnValue = String.Join("|", parameters.ToArray());
            }
            else if(string.Empty == mode)
            {
                _returnValue = newString;
            }
            else
            {
                // A two-part key is not sorted, so mode "Video" plus "HDR" gives "Video|HDR".
                // Matching in GetPresetFiles does not depend on this order.
                _returnValue = mode + "|" + newString;
            }            
            return _returnValue;
        }
    }
}
