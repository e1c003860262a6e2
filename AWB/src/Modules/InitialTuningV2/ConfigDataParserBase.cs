/*
 * Reads a configuration XmlDocument into in-memory models and checks it against a parameter tree.
 * Each protected Parse method finds one named section of the document, replaces its backing
 * property with a fresh object and fills it by reading child elements, mostly by position, so a
 * parse can be rerun without appending duplicates. Subclasses choose the parse order in
 * ParseConfigDataFile; ParsePlottablePointsConfigData must follow ParsePointsConfigData because it
 * filters that list. Schema events, index checks and description-path checks add messages to
 * ConfigDataFileParsingErrors instead of throwing, while malformed structure inside the parse
 * methods throws at once.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// Implements IAWBInitialTuningV2Config with getters that return whatever the last parse
    /// produced; the base ParseConfigDataFile and ValidateConfigDataFile do nothing, so a version
    /// subclass must supply them.
    /// </summary>
    public class ConfigDataParserBase : IAWBInitialTuningV2Config
    {
        private SourceData SourceData { get; set; } = new SourceData();
        private DistanceConfigData DistanceConfigData { get; set; } = new DistanceConfigData();
        private LuxConfigData LuxConfigData { get; set; } = new LuxConfigData();
        /// <summary>
        /// Holds a mix of PointData and GainData entries in file order; consumers test each
        /// element's type, and AreIndexPointsValid and ValidateAllDescriptions throw on any other
        /// type.
        /// </summary>
        private List<object> PointsConfigData { get; set; } = new List<object>();
        /// <summary>
        /// Subset of PointsConfigData rebuilt by ParsePlottablePointsConfigData: every gain entry
        /// plus the point entries whose ratios pass its filter.
        /// </summary>
        private List<object> PlottablePointsConfigData { get; set; } = new List<object>();
        /// <summary>
        /// Shared error sink written by ValidationEventHandler, AreIndexPointsValid and
        /// ValidateDescription; subclasses may replace it before a validation run.
        /// </summary>
        protected List<string> ConfigDataFileParsingErrors { get; set; } = new List<string>();

        public ConfigDataParserBase(XmlDocument doc, Parameter parameter)
        {
            // A null document is rejected here because every parse method reads Doc without its
            // own null check.
            if (doc != null)
            {
                Doc = doc;
                AWBParameter = parameter;
            }
            else
            {
                throw new Exception("No valid config file was specified");
            }
        }

        /// <summary>
        /// Root of the parameter tree that ValidateDescription walks to confirm each description
        /// path resolves.
        /// </summary>
        protected Parameter AWBParameter { get; set; }

        private XmlDocument Doc { get; set; }
        /// <summary>
        /// Stays null until ParseProjectPath finds a projectPath node; GetProjectPath returns it
        /// unchanged.
        /// </summary>
        private string ProjectPath { get; set; }

        #region Config Data File Parsing Methods

        public virtual Version GetVersion()
        {
            // The base reports 0.0; a version subclass overrides this with the format it parses.
            return new Version() { Major = 0, Minor = 0 };
        }

        public virtual object GetSourceData()
        {
            return SourceData;
        }

        public virtual object GetProjectPath()
        {
            return ProjectPath;
        }

        public virtual object GetDistanceConfigData()
        {
            return DistanceConfigData;
        }

        public virtual object GetLuxConfigData()
        {
            return LuxConfigData;
        }

        public virtual object GetPointsConfigData()
        {
            return PointsConfigData;
        }

        public virtual object GetPlottablePointsConfigData()
        {
            return PlottablePointsConfigData;
        }

        /// <summary>
        /// Left empty so each version subclass sets which sections are parsed and in what order.
        /// </summary>
        public virtual void ParseConfigDataFile(){ }

        /// <summary>
        /// Returns the value from the latest ParseLuxConfigData run; before any run it reads the
        /// LuxConfigData created with the object.
        /// </summary>
        public virtual float GetBaseLuxIndex()
        {
            var baseLuxIndex = 0.0f;
            if (LuxConfigData != null)
            {
                baseLuxIndex = LuxConfigData.BaseLuxIndex;
            }
            else
            {
                throw new Exception("The lux config data value has not been parsed yet");
            }
            return baseLuxIndex;
        }

        /// <summary>
        /// Re-parses the point section first so the check sees the current document, then returns
        /// false if any entry fails, recording one message per problem found.
        /// </summary>
        public virtual bool AreIndexPointsValid()
        {
            bool areIndexPointsValid = true;
            ParsePointsConfigData();
            foreach (var pointsConfigData in PointsConfigData)
            {
                if (pointsConfigData is PointData)
                {
                    var pointData = pointsConfigData as PointData;
                    // Entries with a valid point must have all three index points valid.
                    if (pointData.IsPointValid())
                    {
                        if (!pointData.IndexPoints[0].IsValid() || !pointData.IndexPoints[1].IsValid() || !pointData.IndexPoints[2].IsValid())
                        {
                            areIndexPointsValid = false;
                            ConfigDataFileParsingErrors?.Add(string.Format("Invalid index values detected inside {0}", pointData.Description));
                        }
                    }
                    else if(pointData.Description.Contains("triglGAV1"))
                    {
                        // An invalid point is reported only when its description contains
                        // triglGAV1; other entries with invalid points are passed over with no
                        // index check. For a reported entry the index points are also checked and
                        // a second message is added if any is invalid.
                        areIndexPointsValid = false;
                        ConfigDataFileParsingErrors?.Add(string.Format("Invalid point value(s) detected inside {0}", pointData.Description));
                        if (!pointData.IndexPoints[0].IsValid() || !pointData.IndexPoints[1].IsValid() || !pointData.IndexPoints[2].IsValid())
                        {
                            ConfigDataFileParsingErrors?.Add(string.Format("Invalid index values detected inside {0}", pointData.Description));
                        }
                    }
                }
                else if (pointsConfigData is GainData)
                {
                    var gainData = pointsConfigData as GainData;
                    // Gain entries are index-checked only when their gains are valid; entries with
                    // invalid gains are passed over without a message.
                    if(gainData.AreGainsValid() && (!gainData.IndexPoints[0].IsValid() || !gainData.IndexPoints[1].IsValid() || !gainData.IndexPoints[2].IsValid()))
                    {
                        areIndexPointsValid = false;
                        ConfigDataFileParsingErrors?.Add(string.Format("Invalid index values detected inside {0}", gainData.Description));
                    }
                }
                else
                {
                    // Only PointData and GainData are expected, matching what
                    // ParsePointsConfigData adds.
                    throw new Exception("Unknown type encountered while parsing the point config data information");
                }
            }
            return areIndexPointsValid;
        }

        public virtual void ValidateConfigDataFile(){ }

        protected void ValidationEventHandler(object sender, ValidationEventArgs args)
        {
            var error = args.Severity + ": " + "Line " + args.Exception.LineNumber + " Position " + args.Exception.LinePosition + " - " + args.Exception.Message;
            ConfigDataFileParsingErrors.Add(error);
        }

        protected virtual void ParseProjectPath()
        {
            // A missing projectPath node leaves ProjectPath as it was.
            var projectPathNode = AWBCommon.GetXMLNode(Doc.ChildNodes, "projectPath");
            if (projectPathNode != null)
            {
                ProjectPath = projectPathNode.InnerText;
            }
        }

        protected virtual void ParseSourceData()
        {
            // Reset first so a repeated parse replaces rather than extends the illuminant list;
            // with no sourceData node the result is empty.
            SourceData = new SourceData();
            var sourceDataNode = AWBCommon.GetXMLNode(Doc.ChildNodes, "sourceData");
            if (sourceDataNode != null)
            {
                // Every child node of sourceData is treated as an illuminant and every grandchild
                // as a patch, whatever the element name.
                for (var illNum = 0; illNum < sourceDataNode.ChildNodes.Count; illNum++)
                {
                    var illuminant = new Illuminant();
                    for (var patchNum = 0; patchNum < sourceDataNode.ChildNodes[illNum].ChildNodes.Count; patchNum++)
                    {
                        var patchData = new PatchData();
                        // Within a patch the first child holds the ratio pair (RG from its first
                        // child, BG from its last) and the last child holds the channel counts in
                        // red, green, blue order by position; floats use the invariant culture so
                        // a decimal point parses the same in any locale.
                        patchData.Point.RG = float.Parse(sourceDataNode.ChildNodes[illNum].ChildNodes[patchNum]
                            .FirstChild.FirstChild.InnerText, CultureInfo.InvariantCulture);
                        patchData.Point.BG = float.Parse(sourceDataNode.ChildNodes[illNum].ChildNodes[patchNum]
                            .FirstChild.LastChild.InnerText, CultureInfo.InvariantCulture);
                        patchData.ChannelData.Red = int.Parse(sourceDataNode.ChildNodes[illNum].ChildNodes[patchNum]
                            .LastChild.ChildNodes[0].InnerText);
                        patchData.ChannelData.Green = int.Parse(sourceDataNode.ChildNodes[illNum].ChildNodes[patchNum]
                            .LastChild.ChildNodes[1].InnerText);
                        patchData.ChannelData.Blue = int.Parse(sourceDataNode.ChildNodes[illNum].ChildNodes[patchNum]
                            .LastChild.ChildNodes[2].InnerText);
                        illuminant.Patch.Add(patchData);
                    }
                    SourceData.Illuminant.Add(illuminant);
                }
            }
        }

        protected virtual void ParseDistanceConfigData()
        {
            // Replaced on every call so earlier distance entries do not survive a reparse.
            DistanceConfigData = new DistanceConfigData();
            var distConfigDataNode = AWBCommon.GetXMLNode(Doc.ChildNodes, "distConfigData");
            if (distConfigDataNode != null)
            {
                // Delta comes from whatever the first child is, before the loop below skips
                // non-distData children by name.
                DistanceConfigData.Delta = float.Parse(distConfigDataNode.FirstChild.InnerText, CultureInfo.InvariantCulture);
                for (var count = 0; count < distConfigDataNode.ChildNodes.Count; count++)
                {
                    if ("distData" == distConfigDataNode.ChildNodes[count].Name)
                    {
                        var distanceData = new DistanceData();
                        var index = 0;
                        // The description is the first child of distData, while only children
                        // named point are counted as trigger points.
                        distanceData.Description = distConfigDataNode.ChildNodes[count].FirstChild.InnerText;
                        for (var count1 = 0; count1 < distConfigDataNode.ChildNodes[count].ChildNodes.Count; count1++)
                        {
                            if ("point" == distConfigDataNode.ChildNodes[count].ChildNodes[count1].Name)
                            {
                                var triggerPoint = new TriggerPoint();
                                // Start comes from the point's first child and End from its last.
                                triggerPoint.Start = float.Parse(distConfigDataNode.ChildNodes[count].ChildNodes[count1].FirstChild.InnerText, CultureInfo.InvariantCulture);
                                triggerPoint.End = float.Parse(distConfigDataNode.ChildNodes[count].ChildNodes[count1].LastChild.InnerText, CultureInfo.InvariantCulture);
                                distanceData.Point[index] = triggerPoint;
                                index++;
                            }
                        }

                        // Each distData must yield exactly five points; for example four point
                        // elements throw "Only 4 points were extracted..." and abort the whole
                        // parse.
                        if (5 != index)
                        {
                            throw new Exception($"Only {index} points were extracted while parsing distance config data (expected 5)");
                        }

                        DistanceConfigData.DistanceData.Add(distanceData);
                    }
                }
            }
        }

        protected virtual void ParseLuxConfigData()
        {
            // Reset before reading so a reparse starts empty; children are dispatched by element
            // name and unrecognised names are ignored.
            LuxConfigData = new LuxConfigData();
            var luxConfigDataNode = AWBCommon.GetXMLNode(Doc.ChildNodes, "luxConfigData");
            if (luxConfigDataNode != null)
            {
                for (var count = 0; count < luxConfigDataNode.ChildNodes.Count; count++)
                {
                    if ("baseLuxIdx" == luxConfigDataNode.ChildNodes[count].Name)
                    {
                        // If baseLuxIdx appears more than once, the last occurrence wins.
                        LuxConfigData.BaseLuxIndex = float.Parse(luxConfigDataNode.ChildNodes[count].InnerText, CultureInfo.InvariantCulture);
                    }
                    else if ("luxData" == luxConfigDataNode.ChildNodes[count].Name)
                    {
                        var luxData = new LuxData();
                        // A luxData holds its description as first child and its trigger point as
                        // last child, whose first and last children give Start and End.
                        luxData.Description = luxConfigDataNode.ChildNodes[count].FirstChild.InnerText;
                        luxData.LuxTriggerPoint.Start =
                            float.Parse(luxConfigDataNode.ChildNodes[count].LastChild.FirstChild.InnerText, CultureInfo.InvariantCulture);
                        luxData.LuxTriggerPoint.End =
                            float.Parse(luxConfigDataNode.ChildNodes[count].LastChild.LastChild.InnerText, CultureInfo.InvariantCulture);
                        LuxConfigData.LuxData.Add(luxData);
                    }
                    else if ("luxLevel" == luxConfigDataNode.ChildNodes[count].Name)
                    {
                        var luxLevel = new LuxLevel();
                        luxLevel.Description = luxConfigDataNode.ChildNodes[count].FirstChild.InnerText;
                        // LuxIndex is parsed as an integer, so a value such as 1.5 here throws a
                        // FormatException.
                        luxLevel.LuxIndex =
                            int.Parse(luxConfigDataNode.ChildNodes[count].LastChild.InnerText);
                        LuxConfigData.LuxLevel.Add(luxLevel);
                    }
                }
            }
        }

        protected virtual void ParsePointsConfigData()
        {
            // Rebuilt from scratch on each call; AreIndexPointsValid relies on this when it parses
            // again.
            PointsConfigData = new List<object>();
            var pointsConfigDataNode = AWBCommon.GetXMLNode(Doc.ChildNodes, "pointConfigData");
            if (pointsConfigDataNode != null)
            {
                // Counts indexPoints elements in the current entry; shared by both entry types and
                // reset to zero after each entry is stored.
                var count = 0;
                for (var count1 = 0; count1 < pointsConfigDataNode.ChildNodes.Count; count1++)
                {
                    // Only pointData and gainData children are read; other elements inside
                    // pointConfigData are skipped.
                    if ("pointData" == pointsConfigDataNode.ChildNodes[count1].Name)
                    {
                        var pointData = new PointData();
                        for (var count2 = 0; count2 < pointsConfigDataNode.ChildNodes[count1].ChildNodes.Count; count2++)
                        {
                            // Children of an entry are matched by name, so description,
                            // indexPoints and point may come in any order and unknown children are
                            // ignored.
                            if ("description" == pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].Name)
                            {
                                pointData.Description = pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].InnerText;
                            }
                            else if ("indexPoints" == pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].Name)
                            {
                                var indexPoints = new IndexPoints();
                                try
                                {
                                    // IlluminantNum comes from the first child and PatchNum from
                                    // the last; -1 is accepted, anything below it is rejected.
                                    indexPoints.IlluminantNum = int.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].FirstChild.InnerText);
                                    indexPoints.PatchNum = int.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].LastChild.InnerText);

                                    if ((indexPoints.IlluminantNum < -1) || (indexPoints.PatchNum < -1))
                                    {
                                        // Thrown only to reach the catch below, which reports
                                        // parse failures and out-of-range values with the same
                                        // message.
                                        throw new Exception();
                                    }
                                }
                                catch
                                {
                                    // The description is looked up through the parent node because
                                    // it may come after indexPoints in the entry.
                                    throw new Exception($"Error encountered while attempting to parse index points for {AWBCommon.GetXMLNode(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].ParentNode, "description").InnerText}");
                                }
                                // Index points fill slots in document order, so the first
                                // indexPoints element lands in slot 0.
                                pointData.IndexPoints[count] = indexPoints;
                                count++;
                            }
                            else if ("point" == pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].Name)
                            {
                                // RG is read from the point's first child and BG from its last.
                                pointData.Point.RG = float.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].FirstChild.InnerText, CultureInfo.InvariantCulture);
                                pointData.Point.BG = float.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].LastChild.InnerText, CultureInfo.InvariantCulture);
                            }
                        }

                        // Each entry needs exactly three indexPoints; for example two give "Only 2
                        // index points were extracted...".
                        if (3 != count)
                        {
                            throw new Exception($"Only {count} index points were extracted while parsing points config data (expected 3)");
                        }
                        PointsConfigData.Add(pointData);
                        count = 0;
                    }
                    else if ("gainData" == pointsConfigDataNode.ChildNodes[count1].Name)
                    {
                        // Gain entries follow the same rules as point entries, with a gain element
                        // in place of point.
                        var gainData = new GainData();
                        for (var count2 = 0; count2 < pointsConfigDataNode.ChildNodes[count1].ChildNodes.Count; count2++)
                        {
                            if ("description" == pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].Name)
                            {
                                gainData.Description = pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].InnerText;
                            }
                            else if ("indexPoints" == pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].Name)
                            {
                                var indexPoints = new IndexPoints();
                                try
                                {
                                    indexPoints.IlluminantNum = int.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].FirstChild.InnerText);
                                    indexPoints.PatchNum = int.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].LastChild.InnerText);
                                    if ((indexPoints.IlluminantNum < -1) || (indexPoints.PatchNum < -1))
                                        throw new Exception();
                                }
                                catch
                                {
                                    throw new Exception($"Error encountered while attempting to parse index points for '{AWBCommon.GetXMLNode(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].ParentNode, "description").InnerText}'");
                                }
                                gainData.IndexPoints[count] = indexPoints;
                                count++;
                            }
                            else if ("gain" == pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].Name)
                            {
                                // Gain channels are read by position: first red, second green,
                                // third blue.
                                gainData.Gain.Red = float.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].ChildNodes[0].InnerText, CultureInfo.InvariantCulture);
                                gainData.Gain.Green = float.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].ChildNodes[1].InnerText, CultureInfo.InvariantCulture);
                                gainData.Gain.Blue = float.Parse(pointsConfigDataNode.ChildNodes[count1].ChildNodes[count2].ChildNodes[2].InnerText, CultureInfo.InvariantCulture);
                            }
                        }

                        if (3 != count)
                        {
                            throw new Exception($"Only {count} index points were extracted while parsing points config data (expected 3)");
                        }
                        PointsConfigData.Add(gainData);
                        count = 0;
                    }
                }
            }
        }

        protected virtual void ParsePlottablePointsConfigData()
        {
            // Depends on PointsConfigData already being parsed; rebuilt on each call, it holds the
            // same entry objects as that list.
            PlottablePointsConfigData = new List<object>();
            foreach (var pointsConfigData in PointsConfigData)
            {
                if (pointsConfigData is PointData)
                {
                    var point = (pointsConfigData as PointData).Point;
                    // A point is plotted only when both ratios are positive and it is not exactly
                    // (1.0, 1.0): (1.0, 0.8) is kept, while (1.0, 1.0) and (0.0, 0.5) are dropped.
                    if (point.RG > 0.0f && point.BG > 0.0f && ((point.RG != 1.0f) || (point.BG != 1.0f)))
                    {
                        PlottablePointsConfigData.Add(pointsConfigData);
                    }
                }
                else
                {
                    // Gain entries have no point to test and are always kept.
                    PlottablePointsConfigData.Add(pointsConfigData);
                }
            }
        }

        protected virtual void ValidateAllDescriptions()
        {
            // Calls the virtual ParseConfigDataFile so the lists below reflect the current
            // document; in the base class that call does nothing and the existing data is used.
            ParseConfigDataFile();
            foreach (var distData in DistanceConfigData.DistanceData)
            {
                ValidateDescription(distData.Description);
            }

            foreach (var luxData in LuxConfigData.LuxData)
            {
                ValidateDescription(luxData.Description);
            }

            foreach (var luxLevel in LuxConfigData.LuxLevel)
            {
                ValidateDescription(luxLevel.Description);
            }

            foreach (var pointData in PointsConfigData)
            {
                if (pointData is PointData)
                {
                    ValidateDescription((pointData as PointData).Description);
                }
                else if (pointData is GainData)
                {
                    ValidateDescription((pointData as GainData).Description);
                }
                else
                {
                    // Unknown entry types stop validation with an exception rather than an error
                    // message.
                    throw new Exception("Unable to handle new vertex type");
                }
            }
        }

        /// <summary>
        /// Walks the parameter tree along a description path and records one error if any step
        /// throws; the method itself does not throw.
        /// </summary>
        protected virtual void ValidateDescription(string description)
        {
            var awbParam = AWBParameter;
            try
            {
                // Splits on dots and brackets, dropping empty parts: "a.b[2].c" gives a, b, 2, c.
                var array = description.Split(new char[] { '.', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
                if (array != null)
                {
                    foreach (var item in array)
                    {
                        // For an array parameter the next part must parse as an unsigned integer,
                        // and the walk then continues from element 0 whatever number was given;
                        // with b as an array, a.b[2].c resolves through b[0] to c, and a name in
                        // that position fails the parse.
                        if (awbParam.IsArray)
                        {
                            uint.Parse(item);
                            awbParam = awbParam[0];
                        }
                        else
                        {
                            // For any other parameter the part is used as a child name.
                            awbParam = awbParam[item];
                        }
                    }
                }
            }
            catch
            {
                // Any exception during the walk, including one from a null description, becomes
                // this single message.
                ConfigDataFileParsingErrors.Add(string.Format("Invalid path specified - {0}", description));
            }
        }

        #endregion
    }
}
