/*
 * Shared types and static helpers for the AWB extension. Point holds an R/G and B/G ratio pair,
 * and AutoTunePoint and AutoTuneLux group points and three lux limits. TupleList lets pairs be
 * added with two arguments. AWBCommon holds configurable constants and name tables, depth-first
 * searches over Parameter trees and XML nodes, shape checks for trigger parameters, linear
 * interpolation, and reading the AWB lux index from an image's Spectra metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows;
using System.Xml;
using RalnoZa;
using System.Windows.Input;
using AWBSimulationWrapper;

namespace ChromatixExtension
{
    #region Helper Classes
    /// <summary>
    /// The two-argument Add lets a collection initializer list pairs as { a, b } instead of
    /// building each Tuple.
    /// </summary>
    public class TupleList<T1, T2> : List<Tuple<T1, T2>>
    {
        public void Add(T1 item, T2 item2)
        {
            Add(new Tuple<T1, T2>(item, item2));
        }
    }

    /// <summary>
    /// Points starts as an empty list, not null, so callers can add to it at once.
    /// </summary>
    public class AutoTunePoint
    {
        public AutoTunePoint()
        {
            // Inside this namespace Point resolves to the class declared below, not the
            // System.Drawing or System.Windows Point, because types in the enclosing namespace
            // take precedence over using directives.
            Points = new List<Point>();
        }

        public List<Point> Points
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds three lux values that are all zero by default. No ordering between them is enforced.
    /// </summary>
    public class AutoTuneLux
    {
        private Int32 m_outdoor;
        private Int32 m_indoor;
        private Int32 m_max;

        public AutoTuneLux()
        {
            m_outdoor = 0;
            m_indoor = 0;
            m_max = 0;
        }

        public AutoTuneLux(Int32 outdoorLux, Int32 indoorLux, Int32 maxLux)
        {
            m_outdoor = outdoorLux;
            m_indoor = indoorLux;
            m_max = maxLux;
        }

        #region Properties
        public Int32 Outdoor
        {
            get { return m_outdoor; }
            set { m_outdoor = value; }
        }
        public Int32 Indoor
        {
            get { return m_indoor; }
            set { m_indoor = value; }
        }
        public Int32 Max
        {
            get { return m_max; }
            set { m_max = value; }
        }
        #endregion
    }

    /// <summary>
    /// Coordinates are the R/G and B/G color ratios, both 0.0 by default.
    /// </summary>
    public class Point
    {
        private double m_rg;
        private double m_bg;

        public Point()
        {
            RG = 0.0;
            BG = 0.0;
        }

        public Point(double rg, double bg)
        {
            RG = rg;
            BG = bg;
        }

        #region Properties
        public double RG
        {
            get { return m_rg; }
            set { m_rg = value; }
        }
        public double BG
        {
            get { return m_bg; }
            set { m_bg = value; }
        }
        #endregion
    }
    #endregion

    public static class AWBCommon
    {
        #region Enums
        public enum AWBModuleType
        {
            General = 0,
            TriangleGainAdjust = 1,
        }
        public enum AWBNodeType
        {
            Trigger = 0,
            Data = 1,
            Vertex = 2
        }
        #endregion

        #region Static Constant Data

        /// <summary>
        /// These are mutable static fields, not constants, so any code may change them at run time.
        /// </summary>
        public static Int32 CCT_TOLERANCE = 300;
        public static String AWB_APPDATA_FOLDER_PATH = "\\Talvavan\\Chromatix7\\Logs\\Extension\\AWB\\";
        public static String AWB_MULTI_IMAGE_SIMULATION_FILE_NAME = "Multi-Image Simulation.csv";
        public static String CORE_AWB_LOG_FILE_NAME = "Core AWB Logs.txt";
        public static Int32 NUM_OF_DISTANCE_TRIGGERS = 5;

        /// <summary>
        /// Looked up by PrettyPrint with case-sensitive keys. "R\\G" in source is the text R\G.
        /// </summary>
        public static Dictionary<String, String> dictPrettyPrint = new Dictionary<String, String>()
        {
            {"start", "Start"},
            {"end", "End"},
            {"rg", "R\\G"},
            {"bg", "B\\G"},
            {"red", "Red"},
            {"green", "Green"},
            {"blue", "Blue"},
            {"data", "Data"},
        };

        public static String[] ReferencePoints = new String[] { "High", "D75", "D65", "D50", "CW", "F", "TL84", "A", "H", "Low" };
        public static String[] FaceAssistAWBModules = new String[] { "Basic Tuning", "Dark\\Saturation Pixel Threshold", "Light Skin WB Target", "Dark Skin WB Target" };
        public static String[] DualCamSyncModules = new String[] { "Basic Tuning", "Custom Reference Point", "Outlier Distance", "Weight FCM" };
        public static String[] SceneAnalyzerVersions = new String[] { "Scene Analyzer v1", "Scene Analyzer v2" };

        #endregion
        #region Find Methods

        /// <summary>
        /// Searches depth-first, checking a node before its children, and returns the first node
        /// whose Name matches. Once a match is found the loop stops, so later siblings are not
        /// searched. A null parameter or no match gives null.
        /// </summary>
        public static Parameter Find(Parameter parameter, String name)
        {
            Parameter foundNode = null;

            if (parameter != null)
            {
                if (name == parameter.Name)
                {
                    foundNode = parameter;
                }
                else
                {
                    foreach (Parameter child in parameter.Children)
                    {
                        if (foundNode == null)
                        {
                            foundNode = Find(child, name);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            return foundNode;
        }

        /// <summary>
        /// Collects every node in pre-order whose TypeName matches, and keeps searching below a
        /// match, so nested matches are added too. Nothing happens when output is null.
        /// </summary>
        public static void Find(Parameter parameter, String typename, List<Parameter> output)
        {
            if (output != null)
            {
                if (parameter != null)
                {
                    if (typename == parameter.TypeName)
                    {
                        output.Add(parameter);
                    }

                    foreach (Parameter child in parameter.Children)
                    {
                        Find(child, typename, output);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the TypeName search but adds only array elements. It still descends through
        /// non-matching nodes to reach deeper elements.
        /// </summary>
        public static void FindArrayElements(Parameter parameter, String typename, List<Parameter> output)
        {
            if (output != null)
            {
                if (parameter != null)
                {
                    if (typename == parameter.TypeName &&
                        parameter.IsArrayElement)
                    {
                        output.Add(parameter);
                    }

                    foreach (Parameter child in parameter.Children)
                    {
                        FindArrayElements(child, typename, output);
                    }
                }
            }
        }
        #endregion

        #region Miscellaneous Methods

        /// <summary>
        /// Unknown or null keys come back unchanged. For example, "rg" becomes R\G, but "RG" stays
        /// "RG".
        /// </summary>
        public static String PrettyPrint(String key)
        {
            String data = key;

            if (key != null && dictPrettyPrint.ContainsKey(key))
            {
                data = dictPrettyPrint[key];
            }

            return data;
        }

        /// <summary>
        /// A trigger structure is an array whose first element has exactly two children. Only that
        /// first element is examined.
        /// </summary>
        public static Boolean IsAWBTriggerStructure(Parameter parameter)
        {
            Boolean isTrigger = false;

            if (parameter != null &&
                parameter.IsArray &&
                parameter.Children != null)
            {
                Parameter firstArrayElement = parameter.Children[0];

                if (2 == firstArrayElement.Children.Count())
                {
                    isTrigger = true;
                }
            }

            return isTrigger;
        }

        /// <summary>
        /// Requires the name "triggerPt" or "vertexPt" and exactly two children, which can be read
        /// as a pair such as R/G and B/G.
        /// </summary>
        public static Boolean IsAWBTriggerPoint(Parameter parameter)
        {
            Boolean isPoint = false;

            if (parameter != null)
            {
                if ("triggerPt" == parameter.Name ||
                    "vertexPt" == parameter.Name)
                {
                    if (2 == parameter.Children.Count())
                    {
                        isPoint = true;
                    }
                }
            }

            return isPoint;
        }

        /// <summary>
        /// Matches only a "triggerData" node that is not itself an array.
        /// </summary>
        public static Boolean IsAWBTriggerData(Parameter parameter)
        {
            Boolean isData = false;

            if (parameter != null)
            {
                if ("triggerData" == parameter.Name &&
                    parameter.IsArray == false)
                {
                    isData = true;
                }
            }

            return isData;
        }

        /// <summary>
        /// Evaluates the straight line through (x1, y1) and (x2, y2) at input, with no clamping, so
        /// it also extrapolates. For example, (0, 10) and (10, 20) give 15 at input 5 and 30 at
        /// input 20. When x1 equals x2 the slope is undefined and -1 is returned.
        /// </summary>
        public static float Interpolate(float x1, float y1, float x2, float y2, float input)
        {
            float output = (float)-1;

            if (x1 != x2)
            {
                float slope = (y2 - y1) / (x2 - x1);
                output = y1 + (slope * (input - x1));
            }

            return output;
        }

        /// <summary>
        /// Walks the list in order, testing each node and then its whole subtree, and returns the
        /// first depth-first match or null.
        /// </summary>
        public static XmlNode GetXMLNode(XmlNodeList list, String name)
        {
            foreach (XmlNode child in list)
            {
                if (child.Name == name)
                {
                    return child;
                }

                XmlNode node = GetXMLNode(child, name);
                if (node != null)
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// parent must be non-null. The node itself is tested before its children.
        /// </summary>
        public static XmlNode GetXMLNode(XmlNode parent, String name)
        {
            if (name == parent.Name)
            {
                return parent;
            }

            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlNode foundNode = GetXMLNode(node, name);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Only direct children are removed, and deeper descendants are left in place.
        /// </summary>
        public static void DeleteAllChildNodesWithName(XmlNode parent, String name)
        {
            int count = parent.ChildNodes.Count;
            if (count > 0)
            {
                XmlNode current = parent.FirstChild;
                // The next sibling is captured before any removal, because a removed node no
                // longer links to its former siblings and the walk would stop there.
                XmlNode next = current.NextSibling;
                while (current != null)
                {
                    if (name == current.Name)
                    {
                        parent.RemoveChild(current);
                    }

                    current = next;
                    if (current != null)
                    {
                        next = current.NextSibling;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the "AWB LuxIndex" section from an image's Spectra metadata and shows a wait
        /// cursor while loading. It returns 0.0 when the image fails to load or the metadata is in
        /// a format other than Spectra or Legacy. Each error path restores the saved cursor before
        /// throwing.
        /// </summary>
        public static float GetAWBLuxIndexFromJPEGImage(string filePath)
        {
            float awbLuxIndex = (float)0.0;

            // Show Wait cursor while loading images
            Cursor defaultCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;

            ChromatixImage scene = ChromatixImage.Load(filePath, null, ImageDataFormat.BayerJPEG, true);
            if (scene != null)
            {
                ChromatixImageData chromatixImageData = scene.GetFirstChromatixImageData();
                if (chromatixImageData.Metadata != null)
                {
                    IMetadata metadata = chromatixImageData.Metadata;
                    if (MetadataFormat.Spectra == metadata.Format)
                    {
                        if (metadata.Sections != null)
                        {
                            MetadataObject section = Array.Find(metadata.Sections, x => x.Name == "AWB LuxIndex");
                            if (section != null)
                            {
                                // FloatValue is used directly here, so no text parsing is involved
                                // for this value.
                                awbLuxIndex = section.FloatValue;
                            }
                            else
                            {
                                Mouse.OverrideCursor = defaultCursor;
                                throw new Exception("'AWB LuxIndex' section is missing in the metadata");
                            }
                        }
                        else
                        {
                            Mouse.OverrideCursor = defaultCursor;
                            throw new Exception("No sections were detected in the image metadata");
                        }
                    }
                    else if (metadata.Format == MetadataFormat.Legacy)
                    {
                        Mouse.OverrideCursor = defaultCursor;
                        // Legacy metadata is rejected outright rather than read.
                        throw new Exception("Images containing old metadata versions (5.X and earlier) are not supported");
                    }
                }
                else
                {
                    Mouse.OverrideCursor = defaultCursor;
                    throw new Exception("No metadata information was found in the image");
                }
            }

            // Restore cursors
            Mouse.OverrideCursor = defaultCursor;

            return awbLuxIndex;
        }
        #endregion

    }
}
