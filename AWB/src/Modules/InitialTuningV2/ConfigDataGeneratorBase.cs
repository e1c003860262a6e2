/*
 * Rewrites sections of an XML tuning configuration file kept at the path given to the constructor.
 * Each public method loads the file afresh, finds one named section (projectPath, sourceData,
 * distConfigData, luxConfigData, pointConfigData or baseLuxIdx), edits it and saves the whole
 * document back to the same path, so an edit made by one call is seen by the next only through the
 * file. Inputs arrive as object and are cast to the type each method needs. A wrong input type or
 * a missing section raises a plain Exception, in most cases before anything is saved. The
 * distance, lux and point generators take the first matching child node as a template, delete
 * every node with that name and append freshly built copies. Source data, the project path, point
 * index links and the base lux index are written into nodes that already exist.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// A helper class to generate configuration data, corresponding to the Chromatix VFE version
    /// </summary>
    public class ConfigDataGeneratorBase : IAWBInitialTuningV2ConfigDataGenerator
    {
        /// <summary>
        /// Constructor for ConfigDataGenerator base class
        /// </summary>
        /// <param name="filePath">The configuration data file path</param>
        public ConfigDataGeneratorBase(string filePath)
        {
            // The path is the only state the class keeps. Every method reads from it and writes
            // back to it, so the file must exist and hold valid XML before any method runs.
            ConfigurationDataFilePath = filePath;
        }

        /// <summary>
        /// Private, so subclasses reach the file only through the virtual methods of this class.
        /// </summary>
        private string ConfigurationDataFilePath { get; set; }

        #region IAWBInitialTuningV2ConfigDataGenerator Members

        /// <summary>
        /// Gets the Version of the configuration data
        /// </summary>
        /// <returns>System.Version associated with the configuration data</returns>
        public virtual Version GetVersion()
        {
            // The base class reports version 0.0. The method is virtual so that a subclass can
            // report the version its file layout matches.
            return new Version { Major = 0, Minor = 0 };
        }

        /// <summary>
        /// Updates the project path in the configuration data file
        /// </summary>
        /// <param name="input">The projectPath string</param>
        public virtual void UpdateProjectPath(object input)
        {
            // A non-string input, including null, goes to the else branch and throws. Nothing is
            // loaded or saved in that case.
            string inputPath = input as string;
            if (inputPath != null)
            {
                // Load the configuration data file
                XmlDocument configData = new XmlDocument();
                configData.Load(ConfigurationDataFilePath);

                // If the file has no projectPath node, the method returns without saving and
                // without raising an error. This differs from the other methods, which throw when
                // their section is missing.
                XmlNode projectPathNode = AWBCommon.GetXMLNode(configData.ChildNodes, "projectPath");
                if (projectPathNode != null)
                {
                    // Replaces the node's whole text content with the new path. Any child markup
                    // under the node is replaced as well.
                    projectPathNode.InnerText = inputPath;

                    // Save the modified data to the config file
                    configData.Save(ConfigurationDataFilePath);
                }
            }
            else
            {
                // Reached only when the input is not a string.
                throw new Exception("An internal error was encountered while updating the project path");
            }
        }

        /// <summary>
        /// Generates the source data for the configuration file
        /// </summary>
        /// <param name="input">An array of ColorChecker ImageData</param>
        public virtual void GenerateSourceData(object input)
        {
            // The input must be an ImageData array with exactly one entry per chart in
            // Constants.SGCharts. Child i of sourceData is filled from imageDataArray[i], so the
            // file's chart order must match the array order.
            ImageData[] imageDataArray = input as ImageData[];
            // A null input, an input of another type, or an array of the wrong length all end at
            // the exception at the bottom of this method.
            if (imageDataArray != null && imageDataArray.Count() == Constants.SGCharts.Length)
            {
                // Load the configuration data file
                XmlDocument configData = new XmlDocument();
                configData.Load(ConfigurationDataFilePath);

                // If the sourceData section is missing, the method throws and the file is left
                // unchanged.
                XmlNode sourceDataNode = AWBCommon.GetXMLNode(configData.ChildNodes, "sourceData");
                if (sourceDataNode != null)
                {
                    // Walks the chart nodes in document order. The count comes from the XML, not
                    // from the array, so the file is expected to hold one chart node per image.
                    for (int i = 0; i < sourceDataNode.ChildNodes.Count; i++)
                    {
                        // Each chart node must hold exactly one marker node per entry in
                        // Constants.ValidMarkerIndices. Marker j is paired with AverageRGBG[j] and
                        // ChannelData[j] of the same image.
                        if (sourceDataNode.ChildNodes[i].ChildNodes.Count == Constants.ValidMarkerIndices.Count())
                        {
                            // A chart with the wrong marker count throws before the file is saved.
                            // Because the edits made so far are only in memory, the file keeps its
                            // old source data.
                            for (int j = 0; j < sourceDataNode.ChildNodes[i].ChildNodes.Count; j++)
                            {
                                // Expected marker layout: the first child holds a ratio pair with
                                // R/G as its first child and B/G as its last child. The last child
                                // holds three channel values in red, green, blue order.
                                sourceDataNode.ChildNodes[i].ChildNodes[j].FirstChild.FirstChild.InnerText = imageDataArray[i].AverageRGBG[j].RG.ToString(CultureInfo.InvariantCulture);
                                // The ratios are written with the invariant culture, so the
                                // decimal separator is always a period, whatever locale the
                                // machine uses.
                                sourceDataNode.ChildNodes[i].ChildNodes[j].FirstChild.LastChild.InnerText = imageDataArray[i].AverageRGBG[j].BG.ToString(CultureInfo.InvariantCulture);
                                
                                // The channel values fill positions 0, 1 and 2 of the marker's
                                // last child. A marker whose last child has fewer than three
                                // children fails here.
                                sourceDataNode.ChildNodes[i].ChildNodes[j].LastChild.ChildNodes[0].InnerText = imageDataArray[i].ChannelData[j].Red.ToString();
                                sourceDataNode.ChildNodes[i].ChildNodes[j].LastChild.ChildNodes[1].InnerText = imageDataArray[i].ChannelData[j].Green.ToString();
                                sourceDataNode.ChildNodes[i].ChildNodes[j].LastChild.ChildNodes[2].InnerText = imageDataArray[i].ChannelData[j].Blue.ToString();
                            }
                        }
                        else
                        {
                            // Thrown when a chart node's marker count does not match
                            // Constants.ValidMarkerIndices.
                            throw new Exception("An internal error was encountered while populating the source data");
                        }
                    }

                    // Save the modified data to the config file
                    configData.Save(ConfigurationDataFilePath);
                }
                else
                {
                    // The file is saved only after every chart has been filled. A failure partway
                    // through leaves the file as it was.
                    throw new Exception("The source data child node was not found in the configuration data file");
                }
            }
            else
            {
                // Covers a null input, an input of another type, and an array whose length differs
                // from Constants.SGCharts.
                throw new Exception("An internal error was encountered while populating the source data");
            }
        }

        /// <summary>
        /// Generates the distance data for the configuration file
        /// </summary>
        /// <param name="input">The chromatix parameter</param>
        public virtual void GenerateDistanceData(object input)
        {
            // Expects the root chromatix Parameter. Both refPtV1 and SFDistWVV1 are read from it.
            Parameter parameter = input as Parameter;
            if (parameter != null)
            {
                // Load the configuration data file
                XmlDocument configData = new XmlDocument();
                configData.Load(ConfigurationDataFilePath);

                // Inside distConfigData, the first child holds the delta value, and the distData
                // children are regenerated below.
                XmlNode distanceDataNode = AWBCommon.GetXMLNode(configData.ChildNodes, "distConfigData");
                if (distanceDataNode != null)
                {
                    // Update the distance deltaRg/Bg value from reference points
                    float deltaRgBg = GenerateDeltaFromReferencePoints(parameter);
                    // Overwrites whatever element comes first in distConfigData, so the delta
                    // element must stay first in the file.
                    distanceDataNode.FirstChild.InnerText = deltaRgBg.ToString(CultureInfo.InvariantCulture);

                    // Generate the distance data 
                    XmlNode distDataTemplate = AWBCommon.GetXMLNode(distanceDataNode, "distData");

                    // The distData template is taken before the delete on this line. A clone
                    // source therefore survives even though every distData node is removed from
                    // the document.
                    AWBCommon.DeleteAllChildNodesWithName(distanceDataNode, "distData");

                    // Builds one distData node per second-level trigger entry of SFDistWVV1, as
                    // described in GetDistanceDataNodes.
                    List<XmlNode> nodes = GetDistanceDataNodes(parameter["SFDistWVV1"], distDataTemplate);
                    foreach (XmlNode node in nodes)
                    {
                        // The new nodes are appended after any remaining children, so the
                        // regenerated distData nodes follow the delta element.
                        distanceDataNode.AppendChild(node);
                    }

                    // Save the modified data to the config file
                    configData.Save(ConfigurationDataFilePath);
                }
                else
                {
                    // Thrown when the file has no distConfigData section. Nothing is saved in that
                    // case.
                    throw new Exception("The distance data child node was not found in the configuration data file");
                }
            }
            else
            {
                throw new Exception("An internal error was encountered while populating the distance data");
            }
        }

        /// <summary>
        /// Collects both rg and bg values of the inner reference points into one range and extends
        /// it upward. The result is max + 0.5 * (max - min). With rg/bg values between 0.4 and 1.2,
        /// the result is 1.2 * 1.5 - 0.4 * 0.5 = 1.6. The method is virtual so a subclass can use
        /// another rule.
        /// </summary>
        protected virtual float GenerateDeltaFromReferencePoints(Parameter parameter)
        {
            // Despite the names, rgMin and rgMax track the smallest and largest value across both
            // the rg and bg fields.
            float rgMin = float.MaxValue;
            float rgMax = float.MinValue;

            // Skips the first and the last reference point. The bound comes from
            // AWBCommon.ReferencePoints, not from the parameter's own refPt count. With two or
            // fewer reference points the loop never runs, and the formula yields negative
            // infinity.
            for (int i = 1; i < AWBCommon.ReferencePoints.Count() - 1; i++)
            {
                // Reads refPt[i] from the chromatix parameter, using the same index as the
                // AWBCommon.ReferencePoints entry.
                Parameter refPt = parameter["refPtV1"]["refPt"][i];
                rgMin = Math.Min(rgMin, Math.Min(refPt["rg"].FloatValue, refPt["bg"].FloatValue));
                rgMax = Math.Max(rgMax, Math.Max(refPt["rg"].FloatValue, refPt["bg"].FloatValue));
            }

            // 1.5 * max - 0.5 * min equals max plus half the spread, so the result is at least the
            // largest value whenever the loop ran.
            return rgMax * 1.5f - rgMin * 0.5f;
        }

        /// <summary>
        /// Produces one clone of the distData template for each entry at the second triggerData
        /// level. For example, 2 outer entries each holding 3 inner entries give 6 nodes. Each node
        /// gets a description and one point child per third-level entry.
        /// </summary>
        private List<XmlNode> GetDistanceDataNodes(Parameter parameter, XmlNode node)
        {
            List<XmlNode> distanceDataNodes = new List<XmlNode>();

            // The outer triggerData level only groups entries. No node is created for it directly.
            for (int i = 0; i < parameter["triggerData"].Count; i++)
            {
                for (int j = 0; j < parameter["triggerData"][i]["triggerData"].Count; j++)
                {
                    // XmlNode.Clone makes a deep copy, so each new node starts with the template's
                    // description and point children.
                    XmlNode newNode = node.Clone();
                    // The description is derived from the inner entry's path relative to the
                    // parameter's name, which ties each distData node to the entry it came from.
                    AWBCommon.GetXMLNode(newNode, "description").InnerText = Common.GetDescriptionFromParameterPath(parameter["triggerData"][i]["triggerData"][j].Path, parameter.Name);

                    // The first point child serves as a per-point template. After the delete it
                    // remains reachable only through this variable.
                    XmlNode pointNode = AWBCommon.GetXMLNode(newNode, "point");
                    // The template's own point children are removed, so the node ends up holding
                    // exactly the points added in the loop below.
                    AWBCommon.DeleteAllChildNodesWithName(newNode, "point");
                    // Each third-level entry supplies one start/end pair.
                    for (int k = 0; k < parameter["triggerData"][i]["triggerData"][j]["triggerData"].Count; k++)
                    {
                        XmlNode childNode = pointNode.Clone();
                        // The "r" round-trip format writes enough digits for the float to parse
                        // back to the same value. The invariant culture keeps the period as the
                        // decimal separator.
                        childNode.FirstChild.InnerText = parameter["triggerData"][i]["triggerData"][j]["triggerData"][k]["triggerPt"]["start"].FloatValue.ToString("r", CultureInfo.InvariantCulture);
                        // The end value goes in the point's last child and the start value in its
                        // first child, so each point element is expected to hold exactly those two
                        // elements in that order.
                        childNode.LastChild.InnerText = parameter["triggerData"][i]["triggerData"][j]["triggerData"][k]["triggerPt"]["end"].FloatValue.ToString("r", CultureInfo.InvariantCulture);
                        newNode.AppendChild(childNode);
                    }

                    // The nodes are returned in the order of the parameter's entries, and that
                    // order is kept when they are appended to distConfigData.
                    distanceDataNodes.Add(newNode);
                }
            }

            return distanceDataNodes;
        }

        /// <summary>
        /// Generates the lux config data
        /// </summary>
        /// <param name="input">The chromatix parameter</param>
        public virtual void GenerateLuxConfigData(object input)
        {
            // Expects the root chromatix Parameter. The helper resolves every path below against
            // it.
            Parameter parameter = input as Parameter;
            if (parameter != null)
            {
                // Load the configuration data file
                XmlDocument configData = new XmlDocument();
                configData.Load(ConfigurationDataFilePath);

                // luxConfigData holds the luxData and luxLevel collections that are rebuilt here.
                // It also holds baseLuxIdx, which UpdateBaseLuxIndex edits.
                XmlNode parentNode = AWBCommon.GetXMLNode(configData.ChildNodes, "luxConfigData");
                if (parentNode != null)
                {
                    // Both templates are captured before the deletes below. Otherwise there would
                    // be no luxData or luxLevel node left to build from.
                    XmlNode luxDataParentNode = AWBCommon.GetXMLNode(parentNode, "luxData");
                    XmlNode luxLevelParentNode = AWBCommon.GetXMLNode(parentNode, "luxLevel");

                    // Every existing luxData and luxLevel node is removed, so repeated runs do not
                    // pile up duplicates. Only what the helper adds afterwards remains.
                    AWBCommon.DeleteAllChildNodesWithName(parentNode, "luxData");
                    AWBCommon.DeleteAllChildNodesWithName(parentNode, "luxLevel");

                    // One helper holds both templates, the parent node and the parameter, and all
                    // the calls below share it.
                    LuxConfigDataHelper luxConfigDataHelper = new LuxConfigDataHelper(luxDataParentNode, luxLevelParentNode, parentNode, parameter);

                    // Each call names a trigger-point path within the parameter. The "[]" segments
                    // mark the array levels in the path.
                    luxConfigDataHelper.AddLuxDataXMLNode("custRefPtV1.CustRefpt[].weightAdj.TriggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.darkThresholdData.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.SatThresholdData.triggerData[].triggerPt");
                    // Throughout this list, a Condition on triggerType.0 or triggerCtrlType.0 goes
                    // with paths that have one triggerData[] level, .1 with two levels and .2 with
                    // three.
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.ConfidenceLevel[].triggerData[].triggerPt", new Condition("triggerType.0", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.ConfidenceLevel[].triggerData[].triggerData[].triggerPt", new Condition("triggerType.1", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.darkSkinTargetPt.triggerData[].triggerPt", new Condition("triggerType.0", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.darkSkinTargetPt.triggerData[].triggerData[].triggerPt", new Condition("triggerType.1", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.lightSkinTargetPt.triggerData[].triggerPt", new Condition("triggerType.0", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.lightSkinTargetPt.triggerData[].triggerData[].triggerPt", new Condition("triggerType.1", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.skinTypeInterpWeight[].triggerData[].triggerPt", new Condition("triggerType.0", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("faceAssistV1.skinTypeInterpWeight[].triggerData[].triggerData[].triggerPt", new Condition("triggerType.1", "FaceTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("flashDecV1.FlashGainAdjust.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("lcdFlashV1.illuSpecWVInterp.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("ledTorchV1.illuSpecWVInterp.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("SAAGWV1.confidenceLevel[].triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV1DataArray.SAGenV1Data[].detectionZone[].triggerData[].triggerPt");
                    // The SAGen entries pair their conditions with commonData.triggerType and the
                    // value TriggerCtrlLuxIdx, rather than the FaceTriggerCtrlLuxIdx value used by
                    // faceAssistV1.
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV1DataArray.SAGenV1Data[].confidenceLevel[].triggerData[].triggerPt", new Condition("commonData.triggerType.0", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV1DataArray.SAGenV1Data[].confidenceLevel[].triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV1DataArray.SAGenV1Data[].targetAdjustment.triggerData[].triggerPt", new Condition("commonData.triggerType.0", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV1DataArray.SAGenV1Data[].targetAdjustment.triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", "TriggerCtrlLuxIdx"));
                    // detectionZoneV2 entries use zoneConfigData.triggerCtrlType and can nest to
                    // three levels, so they appear in sets of up to three paths.
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV2DataArray.SAGenV2Data[].detectionZoneV2[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV2DataArray.SAGenV2Data[].detectionZoneV2[].triggerData[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV2DataArray.SAGenV2Data[].detectionZoneV2[].triggerData[].triggerData[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV2DataArray.SAGenV2Data[].confidenceLevel[].triggerData[].triggerPt", new Condition("commonData.triggerType.0", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV2DataArray.SAGenV2Data[].confidenceLevel[].triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV2DataArray.SAGenV2Data[].targetAdjustment.triggerData[].triggerPt", new Condition("commonData.triggerType.0", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SAGenV2DataArray.SAGenV2Data[].targetAdjustment.triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFDistWVV1.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("SFIlluWVV1.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV1.detectionZone[].triggerData[].triggerPt");
                    // SFMLCZV1.MLCZ entries use the MLCZTriggerCtrlLuxIdx value, while the
                    // SFMLCZV2 entries below use TriggerCtrlLuxIdx.
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV1.MLCZ[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", "MLCZTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV1.MLCZ[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", "MLCZTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV1.MLCZ[].TriggerData[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", "MLCZTriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV2.detectionZoneV2[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV2.detectionZoneV2[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV2.detectionZoneV2[].TriggerData[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV2.MLCZV2[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV2.MLCZV2[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFMLCZV2.MLCZV2[].TriggerData[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", "TriggerCtrlLuxIdx"));
                    luxConfigDataHelper.AddLuxDataXMLNode("SFStatScrV1.darkThresholdData.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("SFStatScrV1.saturationThresholdData.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("triglGAV1.vertexData[].gainAdjData.triggerData[].triggerPt");
                    luxConfigDataHelper.AddLuxDataXMLNode("triglGAV1.cctAdjGainData.triggerData[].triggerPt");
                    // This is the only luxLevel entry. It is built from the luxLevel template,
                    // while every call above uses the luxData template.
                    luxConfigDataHelper.AddLuxLevelXMLNode("dualcamSyncV1.customRefPt.luxThreshold");

                    // Save the modified data to the config file
                    configData.Save(ConfigurationDataFilePath);
                }
                else
                {
                    // Thrown when the file has no luxConfigData section. Nothing is saved in that
                    // case.
                    throw new Exception("The lux config data child node was not found in the configuration data file");
                }
            }
            else
            {
                // Reached when the input is null or not a Parameter.
                throw new Exception("An internal error was encountered while populating the lux config data");
            }
        }

        /// <summary>
        /// Generates the Point/Gain config data
        /// </summary>
        /// <param name="input">The chromatix parameter</param>
        public virtual void GeneratePointConfigData(object input)
        {
            // Expects the root chromatix Parameter. The helper resolves every path below against
            // it.
            Parameter parameter = input as Parameter;
            if (parameter != null)
            {
                // Load the configuration data file
                XmlDocument configData = new XmlDocument();
                configData.Load(ConfigurationDataFilePath);

                // Builds a config reader over the loaded document and the parameter. Its point
                // configuration data is handed to the helper further down.
                IAWBInitialTuningV2Config awbConfigData = ConfigDataParserFactory.GetInstance(configData, parameter, null);

                // pointConfigData holds both pointData and gainData children.
                // UpdatePointConfigData later edits these same nodes in place.
                XmlNode parentNode = AWBCommon.GetXMLNode(configData.ChildNodes, "pointConfigData");
                if (parentNode != null)
                {
                    // Both templates are captured before the deletes that follow, because the
                    // helper clones them to build the new nodes.
                    XmlNode pointDataParentNode = AWBCommon.GetXMLNode(parentNode, "pointData");
                    XmlNode gainDataParentNode = AWBCommon.GetXMLNode(parentNode, "gainData");

                    // Every existing pointData and gainData node is removed, and the helper
                    // rebuilds them.
                    AWBCommon.DeleteAllChildNodesWithName(parentNode, "pointData");
                    AWBCommon.DeleteAllChildNodesWithName(parentNode, "gainData");

                    // The parser's point configuration is cast with "as", so if it is not a
                    // List<object> the helper receives null.
                    PointConfigDataHelper pointConfigDataHelper = new PointConfigDataHelper(parentNode, awbConfigData.GetPointsConfigData() as List<object>, pointDataParentNode, gainDataParentNode, parameter);

                    // The ten reference points are listed one by one with explicit indices 0 to 9.
                    // They are not expressed with a single "[]" path.
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[0]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[1]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[2]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[3]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[4]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[5]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[6]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[7]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[8]");
                    pointConfigDataHelper.AddPointDataXMLNode("refPtV1.refPt[9]");
                    // From here on, "[]" paths stand for whole arrays in the parameter. Only some
                    // of them carry conditions.
                    pointConfigDataHelper.AddPointDataXMLNode("custRefPtV1.CustRefPt[].RefPt");
                    pointConfigDataHelper.AddPointDataXMLNode("dualcamSyncV1.customRefPt.refPt[].point");
                    // Vertex paths come with two conditions: the zone type must be Rectangle or
                    // Triangle, and enableFlag must be 1.
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV1DataArray.SAGenV1Data[].detectionZone[].triggerData[].triggerData.vertex[]", new Condition("zoneConfigData.zoneType", new string[] { "Rectangle", "Triangle" }), new Condition("enableFlag", "1"));
                    // Trigger-point paths accept several control types. They all pair the
                    // triggerType suffix with the nesting depth, as in GenerateLuxConfigData, and
                    // also require enableFlag to be 1.
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV1DataArray.SAGenV1Data[].confidenceLevel[].triggerData[].triggerPt", new Condition("commonData.triggerType.0", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV1DataArray.SAGenV1Data[].confidenceLevel[].triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV1DataArray.SAGenV1Data[].targetAdjustment.triggerData[].triggerPt", new Condition("commonData.triggerType.0", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV1DataArray.SAGenV1Data[].targetAdjustment.triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    // This path ends at triggerData itself, not at a triggerPt, and is conditioned
                    // on the SATargetFixedPoint attribute rather than on a trigger type.
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV1DataArray.SAGenV1Data[].targetAdjustment.triggerData[].triggerData[].triggerData", new Condition("commonData.attribute", "SATargetFixedPoint"), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].detectionZoneV2[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].detectionZoneV2[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].detectionZoneV2[].TriggerData[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].detectionZoneV2[].triggerData[].triggerData[].triggerData[].triggerData.Vertex[]", new Condition("zoneConfigData.zoneType", new string[] { "Rectangle", "Triangle" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].confidenceLevel[].triggerData[].triggerPt", new Condition("commonData.triggerType.0", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].confidenceLevel[].triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].targetAdjustment.triggerData[].triggerPt", new Condition("commonData.triggerType.0", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].targetAdjustment.triggerData[].triggerData[].triggerPt", new Condition("commonData.triggerType.1", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SAGenV2DataArray.SAGenV2Data[].targetAdjustment.triggerData[].triggerData[].triggerData", new Condition("commonData.attribute", "SATargetFixedPoint"), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV1.detectionZone[].triggerData[].triggerData.vertex[]", new Condition("zoneConfigData.zonetype", new string[] { "Rectangle", "Triangle" }), new Condition("enableFlag", "1"));
                    // SFMLCZV1.MLCZ accepts only the two MLCZ-prefixed control types, not the
                    // zone-group types used by the V2 and SAGen paths.
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV1.MLCZ[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", new string[] { "MLCZTriggerCtrlAgwRg", "MLCZTriggerCtrlAgwBg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV1.MLCZ[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", new string[] { "MLCZTriggerCtrlAgwRg", "MLCZTriggerCtrlAgwBg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV1.MLCZ[].TriggerData[].TriggerData[].TriggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", new string[] { "MLCZTriggerCtrlAgwRg", "MLCZTriggerCtrlAgwBg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV1.MLCZ[].TriggerData[].TriggerData[].TriggerData[].triggerData.vertex[]", new Condition("zoneConfigData.zoneType", new string[] { "Rectangle", "Triangle" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.detectionZoneV2[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.detectionZoneV2[].triggerData[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.detectionZoneV2[].triggerData[].triggerData[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.detectionZoneV2[].triggerData[].triggerData[].triggerData[].triggerData.vertex[]", new Condition("zoneConfigData.zoneType", new string[] { "Rectangle", "Triangle" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.MLCZV2[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.0", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.MLCZV2[].triggerData[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.1", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.MLCZV2[].triggerData[].triggerData[].triggerData[].triggerPt", new Condition("zoneConfigData.triggerCtrlType.2", new string[] { "TriggerCtrlAgwRg", "TriggerCtrlAgwBg", "TriggerCtrlZoneGroup0Rg", "TriggerCtrlZoneGroup0Bg" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("SFMLCZV2.MLCZV2[].triggerData[].triggerData[].triggerData[].triggerData.vertex[]", new Condition("zoneConfigData.zoneType", new string[] { "Rectangle", "Triangle" }), new Condition("enableFlag", "1"));
                    pointConfigDataHelper.AddPointDataXMLNode("triglGAV1.vertexData[].vertexPt");
                    // Only BestShotData entries 4 and 10 become point data.
                    pointConfigDataHelper.AddPointDataXMLNode("bestShotV1.BestShotData[4].data");
                    pointConfigDataHelper.AddPointDataXMLNode("bestShotV1.BestShotData[10].data");

                    // Gain entries are built from the gainData template and are added after all
                    // point entries, so they come after them in the file.
                    pointConfigDataHelper.AddGainDataXMLNode("MWBGainV1.MWBData[]");
                    pointConfigDataHelper.AddGainDataXMLNode("initDataV1.initialGain");

                    // Save the modified data to the config file
                    configData.Save(ConfigurationDataFilePath);
                }
                else
                {
                    // Thrown when the file has no pointConfigData section. Nothing is saved in
                    // that case.
                    throw new Exception("The point config data child node was not found in the configuration data file");
                }
            }
            else
            {
                // Reached when the input is null or not a Parameter.
                throw new Exception("An internal error was encountered while populating the point config data");
            }
        }

        /// <summary>
        /// Updates the point config data
        /// </summary>
        /// <param name="input">The point data</param>
        public virtual void UpdatePointConfigData(object input)
        {
            // Load the configuration data file
            XmlDocument configData = new XmlDocument();
            // Expects nodes already produced by GeneratePointConfigData. Each one is matched by
            // its description text.
            configData.Load(ConfigurationDataFilePath);

            // If pointConfigData is missing, the method throws and nothing is saved.
            XmlNode pointConfigDataParentNode = AWBCommon.GetXMLNode(configData.ChildNodes, "pointConfigData");
            if (pointConfigDataParentNode != null)
            {
                // Searches the pointData and gainData children in document order. Only the first
                // node whose description matches is updated.
                foreach (XmlNode node in pointConfigDataParentNode.ChildNodes)
                {
                    // The type check runs inside the loop. An input that is neither PointData nor
                    // GainData throws on the first child, and an empty section is saved unchanged
                    // without any check.
                    if (input is PointData)
                    {
                        PointData pointData = input as PointData;
                        XmlNode descriptionNode = AWBCommon.GetXMLNode(node, "description");
                        // Descriptions must match exactly, because a plain string comparison is
                        // used. If no node matches, the loop ends and the file is saved without
                        // changes.
                        if (pointData.Description == descriptionNode.InnerText)
                        {
                            // j counts the indexPoints children in order, so IndexPoints[0] fills
                            // the first one, IndexPoints[1] the second, and so on. IndexPoints
                            // must hold at least as many entries as the node has indexPoints
                            // children.
                            int j = 0;
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                // Only indexPoints children are written. The description and any
                                // other children keep their values.
                                if ("indexPoints" == node2.Name)
                                {
                                    // Each indexPoints element holds the illuminant number as its
                                    // first child and the patch number as its last child.
                                    node2.FirstChild.InnerText = pointData.IndexPoints[j].IlluminantNum.ToString();
                                    node2.LastChild.InnerText = pointData.IndexPoints[j].PatchNum.ToString();
                                    j++;
                                }
                            }
                            // Stops after the first match, so a later node with the same
                            // description is left untouched.
                            break;
                        }
                    }
                    else if (input is GainData)
                    {
                        // Update the gain data
                        GainData gainData = input as GainData;
                        XmlNode descriptionNode = AWBCommon.GetXMLNode(node, "description");
                        // Same matching and filling as for PointData. Point and gain nodes share
                        // this parent, so a description is matched against both kinds.
                        if (gainData.Description == descriptionNode.InnerText)
                        {
                            int j = 0;
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                if ("indexPoints" == node2.Name)
                                {
                                    node2.FirstChild.InnerText = gainData.IndexPoints[j].IlluminantNum.ToString();
                                    node2.LastChild.InnerText = gainData.IndexPoints[j].PatchNum.ToString();
                                    j++;
                                }
                            }
                            // Stops after the first match, as in the PointData branch.
                            break;
                        }
                    }
                    else
                    {
                        // Reached on the first child when the input is neither PointData nor
                        // GainData. The file is not saved.
                        throw new Exception("Invalid input provided for the point config data update");
                    }
                }

                // Save the modified data to the config file
                configData.Save(ConfigurationDataFilePath);
            }
            else
            {
                throw new Exception("The point config data child node was not found in the configuration data file");
            }
        }

        /// <summary>
        /// Updates the base lux index value
        /// </summary>
        /// <param name="input">The lux index</param>
        public virtual void UpdateBaseLuxIndex(object input)
        {
            // Unboxing needs a boxed float. A boxed double or int throws InvalidCastException, and
            // null throws NullReferenceException, both before the file is opened.
            float luxIndex = (float)input;

            // Load the configuration data file
            XmlDocument configData = new XmlDocument();
            configData.Load(ConfigurationDataFilePath);

            XmlNode parentNode = AWBCommon.GetXMLNode(configData.ChildNodes, "luxConfigData");
            if (parentNode != null)
            {
                // baseLuxIdx is searched for only inside luxConfigData, so a node with that name
                // elsewhere is ignored.
                XmlNode baseLuxIndexNode = AWBCommon.GetXMLNode(parentNode, "baseLuxIdx");
                if (baseLuxIndexNode != null)
                {
                    // Written with the invariant culture so that the decimal separator is always a
                    // period.
                    baseLuxIndexNode.InnerText = luxIndex.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // Thrown before the save, so the file keeps its old value when the node is
                    // missing.
                    throw new Exception("The base lux index child node was not found in the configuration data file");
                }

                // Save the modified data to the config file
                configData.Save(ConfigurationDataFilePath);
            }
            else
            {
                // Thrown when the file has no luxConfigData section. Nothing is saved in that
                // case.
                throw new Exception("The lux config data child node was not found in the configuration data file");
            }
        }

        #endregion
    }
}
