/*
 * Reads an AWB extension XML file in its constructor and exposes the parsed external trigger
 * values and customized SA entries as AWBSimulationWrapper objects. Only children of a top-level
 * AWBExtensionParamData element are read: versionInfo fills the private version, ExternalInfo
 * fills ExternalTriggerData and CustomizedSAInfo fills CustomizedSAData. A property stays null
 * when its element is absent, so both must be null-checked before use.
 */
using System;
using System.Xml;
using System.Globalization;
using System.IO;
using AWBSimulationWrapper;

namespace ChromatixFramework.AWBSimulation
{
    public class AWBRichAPIWrapper
    {
        /// <summary>
        /// XML schema version
        /// </summary>
        class Version
        {
            public int Major
            {
                get;
                set;
            }

            public int Minor
            {
                get;
                set;
            }
        }

        private Version XMLVersion
        {
            get;
            set;
        } = new Version();

        public AWBRichAPIWrapper(string xmlPath)
        {
            // A missing file raises FileNotFoundException before any XML is loaded.
            if (!File.Exists(xmlPath))
            {
                throw new FileNotFoundException();
            }

            XmlDocument tunnelDoc = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched while loading.
            tunnelDoc.XmlResolver = null;
            // Declared outside the loops, so when several ExternalInfo elements appear, later
            // values continue at the next index of the newest ExternalTriggerData object rather
            // than at index 0.
            int inputCount = 0;
            tunnelDoc.Load(xmlPath);
            foreach (XmlNode n in tunnelDoc.ChildNodes)
            {
                if ("AWBExtensionParamData" == n.Name)
                {
                    foreach (XmlNode node in n.ChildNodes)
                    {
                        if ("versionInfo" == node.Name)
                        {
                            // The first two children are taken as major and minor by position, not
                            // by element name.
                            XMLVersion.Major = int.Parse(node.ChildNodes[0].InnerText);
                            XMLVersion.Minor = int.Parse(node.ChildNodes[1].InnerText);
                        }
                        else if ("ExternalInfo" == node.Name)
                        {
                            ExternalTriggerData = new AWBAlgoExternalInformation();

                            XmlNodeList extTrigDataList = node.SelectNodes("ExternalTriggerData");
                            foreach (XmlNode d in extTrigDataList)
                            {
                                // assume the order is alway small medium large
                                ExternalTriggerData.inputData[inputCount] = float.Parse(d.ChildNodes[0].InnerText, CultureInfo.InvariantCulture);
                                inputCount++;
                            }
                        }
                        else if ("CustomizedSAInfo" == node.Name)
                        {
                            CustomizedSAData = new AWBAlgoCustomizedSAInformation();

                            // SACount is stored as given, while the loop fills only as many
                            // entries as there are SAData elements, e.g. SACount 3 with two SAData
                            // elements stores a count of 3 but fills only indices 0 and 1.
                            uint count = uint.Parse(node.SelectSingleNode("SACount").InnerText);
                            CustomizedSAData.customizedSACount = count;
                            XmlNodeList saDataList = node.SelectNodes("SAData");
                            for (int i = 0; i < count && i < saDataList.Count; i++)
                            {
                                CustomizedSAData.confidence[i] = float.Parse(saDataList[i].SelectSingleNode("confidence").InnerText, CultureInfo.InvariantCulture);
                                CustomizedSAData.weight[i] = float.Parse(saDataList[i].SelectSingleNode("weight").InnerText, CultureInfo.InvariantCulture);

                                CustomizedSAData.SAID[i] = uint.Parse(saDataList[i].SelectSingleNode("SAID").SelectSingleNode("moduleID").InnerText);
                                CustomizedSAData.SASubID[i] = uint.Parse(saDataList[i].SelectSingleNode("SAID").SelectSingleNode("subModuleID").InnerText);
                                CustomizedSAData.decisionPoint[i].rg = float.Parse(saDataList[i].SelectSingleNode("decisionPoint").SelectSingleNode("rg").InnerText, CultureInfo.InvariantCulture);
                                CustomizedSAData.decisionPoint[i].bg = float.Parse(saDataList[i].SelectSingleNode("decisionPoint").SelectSingleNode("bg").InnerText, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }
        }

        public AWBAlgoExternalInformation ExternalTriggerData
        {
            get;
            set;
        }

        public AWBAlgoCustomizedSAInformation CustomizedSAData
        {
            get;
            set;
        }
    }
}
