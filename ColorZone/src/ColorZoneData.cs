using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace RalnoZa
{
    /// <summary>
    /// A class that encapsulates AWB XYZ, Fluorescent, and CCT zone data
    /// </summary>
    public class ColorZoneData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorZoneData" /> class.
        /// </summary>
        /// <param name="count">Number of zones to add</param>
        /// <param name="zoneArray">Zone array from Chromatix</param>
        /// <param name="dist">Distance weight vector</param>
        public ColorZoneData(int count, MetadataDisplayValue zoneArray, DistanceWeightVector dist)
        {
            m_dist = dist;
            m_zoneType = null;
            // A null metadata object adds no zones, because AddZones stops its loop when the
            // object is null.
            AddZones(count, zoneArray.GetMetadataObject());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorZoneData" /> class.
        /// </summary>
        /// <param name="count">Number of zones to add</param>
        /// <param name="zones">Metadata object from Chromatix</param>
        /// <param name="dist">Distance weight vector</param>
        [SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1501", Justification = "Reviewed.")]
        public ColorZoneData(int count, MetadataObject zones, DistanceWeightVector dist)
        {
            m_dist = dist;
            m_zoneType = null;
            AddZones(count, zones);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorZoneData" /> class.
        /// </summary>
        /// <param name="parameter">Parameter to parse</param>
        /// <param name="dist">Distance weight vector</param>
        /// <param name="type">Type to check for</param>
        [SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1501", Justification = "Reviewed.")]
        public ColorZoneData(Parameter parameter, DistanceWeightVector dist, ColorZone.ZoneType? type = null)
        {
            // At this point, we've already ensured that the 'zoneConfigData' exists
            // Notice the modifications to the Parameter's content
            Parameter zoneConfigData = parameter.Find("zoneConfigData");
            // This constructor needs both "triggerData" and "zoneConfigData" to exist; the
            // subscription on the next lines fails if triggerData is missing.
            m_triggersParameter = parameter.Find("triggerData");
            m_dist = dist;
            m_zoneType = type;
            m_zones = new List<ColorZone>();
            // The list is rebuilt whenever the number of trigger blocks changes, so it stays in
            // step with the parameter array.
            m_triggersParameter.ArrayCountChanged += Triggers_ArrayCountChanged;
            AddZones(m_triggersParameter, type);
        }

        /// <summary>
        /// Event handler for when this object is modified
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Gets the XYZ data
        /// </summary>
        public ColorZone[] Zones
        {
            // This returns a copy of the list, so callers cannot add or remove zones, but the
            // ColorZone objects themselves are shared.
            get { return m_zones.ToArray(); }
        }

        /// <summary>
        /// Gets or sets a tag object
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Adds the specified <see cref="MetadataObject" /> to the zone configuration data
        /// </summary>
        /// <param name="count">Number of zones to add</param>
        /// <param name="zones">Metadata object from Chromatix</param>
        [SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1501", Justification = "Reviewed.")]
        private void AddZones(int count, MetadataObject zones)
        {
            // Zones built from metadata are never linked to parameters, so there is nothing to
            // rebuild later, and they are not subscribed to Zone_Modified.
            m_triggersParameter = null;
            m_zones = new List<ColorZone>();
            // The loop stops at whichever is smaller, count or the number of entries.
            for (int i = 0; i < count && zones != null && i < zones.Count; ++i)
            {
                // Get the properties to check
                MetadataObject type = zones[i].Find("Zone Type");
                MetadataObject description = zones[i].Find("Description");
                MetadataObject rg0 = null, rg1 = null, rg2 = null;
                MetadataObject bg0 = null, bg1 = null, bg2 = null;

                // Some metadata layouts nest the vertices one level deeper under a second "Zone
                // Data" node; both layouts are accepted.
                if (zones[i].Find("Zone Data.Zone Data") != null)
                {
                    rg0 = zones[i].Find("Zone Data.Zone Data.Vertices[0].R/G Ratio");
                    bg0 = zones[i].Find("Zone Data.Zone Data.Vertices[0].B/G Ratio");
                    rg1 = zones[i].Find("Zone Data.Zone Data.Vertices[1].R/G Ratio");
                    bg1 = zones[i].Find("Zone Data.Zone Data.Vertices[1].B/G Ratio");
                    rg2 = zones[i].Find("Zone Data.Zone Data.Vertices[2].R/G Ratio");
                    bg2 = zones[i].Find("Zone Data.Zone Data.Vertices[2].B/G Ratio");
                }
                else
                {
                    rg0 = zones[i].Find("Zone Data.Vertices[0].R/G Ratio");
                    bg0 = zones[i].Find("Zone Data.Vertices[0].B/G Ratio");
                    rg1 = zones[i].Find("Zone Data.Vertices[1].R/G Ratio");
                    bg1 = zones[i].Find("Zone Data.Vertices[1].B/G Ratio");
                    rg2 = zones[i].Find("Zone Data.Vertices[2].R/G Ratio");
                    bg2 = zones[i].Find("Zone Data.Vertices[2].B/G Ratio");
                }

                // Verify we have two coordinates at least
                if (null != rg0 && null != bg0 && Utilities.ConvertToFloat(rg0.Value) > 0 && Utilities.ConvertToFloat(bg0.Value) > 0)
                {
                    string desc = null != description && null != description.Value ? description.Value.ToString() : null;
                    ColorPoint pt0 = new ColorPoint(Utilities.ConvertToFloat(rg0.Value), Utilities.ConvertToFloat(bg0.Value));
                    // Each entry must have a "Zone Type" node. An unknown value skips the entry
                    // through the default case.
                    int typeValue = Utilities.ConvertToInt(type.Value);
                    switch (typeValue)
                    {
                        default:
                            continue;
                        case (int)ColorZone.ZoneType.Rectangle:
                            ColorPoint pt1 = new ColorPoint(Utilities.ConvertToFloat(rg1.Value), Utilities.ConvertToFloat(bg1.Value));
                            m_zones.Add(new ColorZone(pt0, pt1, desc));
                            break;
                        case (int)ColorZone.ZoneType.Triangle:
                            ColorPoint pt2 = new ColorPoint(Utilities.ConvertToFloat(rg1.Value), Utilities.ConvertToFloat(bg1.Value));
                            ColorPoint pt3 = new ColorPoint(Utilities.ConvertToFloat(rg2.Value), Utilities.ConvertToFloat(bg2.Value));
                            m_zones.Add(new ColorZone(pt0, pt2, pt3, desc));
                            break;
                        case (int)ColorZone.ZoneType.CCT:
                            m_zones.Add(new ColorZone(pt0, desc, m_dist));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the specified <see cref="Parameter" /> to the zone configuration data
        /// </summary>
        /// <param name="parameter">Parameter to parse</param>
        /// <param name="type">Indicates which triggers to parse</param>
        [SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1501", Justification = "Reviewed.")]
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1117", Justification = "Reviewed.")]
        private void AddZones(Parameter parameter, ColorZone.ZoneType? type)
        {
            if (null != parameter)
            {
                if (parameter.IsArray)
                {
                    // Each element of an array is searched again for its own nested "triggerData",
                    // and the recursion ends at a non-array block.
                    foreach (Parameter triggersParameter in parameter)
                    {
                        AddZones(triggersParameter.Find("triggerData"), type);
                    }
                }
                else
                {
                    // A block's points are read from its "vertex" child when it has one, and from
                    // the block itself otherwise.
                    Parameter vertex = parameter.Find("vertex");
                    ColorZone zone = null;
                    if (null != vertex)
                    {
                        zone = new ColorZone(vertex, m_dist, type);
                    }
                    else
                    {
                        zone = new ColorZone(parameter, m_dist, type);
                    }

                    if (null != zone)
                    {
                        zone.Modified += Zone_Modified;
                        m_zones.Add(zone);
                    }
                }
            }
        }

        /// <summary>
        /// Moves a point within a zone
        /// </summary>
        /// <param name="zone">Zone to move</param>
        /// <param name="pointIndex">Index of point to move (base 0)</param>
        /// <param name="x">X-coordinate of new point position</param>
        /// <param name="y">Y-coordinate of new point position</param>
        /// <param name="final">Indicates this is the final move</param>
        public void MovePoint(ColorZone zone, int pointIndex, double x, double y, bool final)
        {
            // Moves that don't fit the zone type, or that use an index out of range, are ignored
            // without any signal. The final flag is not used.
            switch (zone.Type)
            {
                default:
                    {
                        break;
                    }

                case ColorZone.ZoneType.CCT:
                    {
                        if (0 == pointIndex)
                        {
                            zone.Point1.RG = x;
                            zone.Point1.BG = y;
                        }

                        break;
                    }

                case ColorZone.ZoneType.Triangle:
                    {
                        switch (pointIndex)
                        {
                            default:
                                {
                                    break;
                                }

                            case 0:
                                {
                                    zone.Point1.RG = x;
                                    zone.Point1.BG = y;
                                    break;
                                }

                            case 1:
                                {
                                    zone.Point2.RG = x;
                                    zone.Point2.BG = y;
                                    break;
                                }

                            case 2:
                                {
                                    zone.Point3.RG = x;
                                    zone.Point3.BG = y;
                                    break;
                                }
                        }

                        break;
                    }

                // Rectangle indexes 0 to 3 are the corners upper-left, upper-right, lower-right
                // and lower-left, all stored in the two points. A move is accepted only if it
                // keeps the Point1/Point2 order.
                case ColorZone.ZoneType.Rectangle:
                    {
                        switch (pointIndex)
                        {
                            default:
                                {
                                    break;
                                }

                            case 0:
                                {
                                    if (x <= zone.Point2.RG && y >= zone.Point2.BG)
                                    {
                                        zone.Point1.RG = x;
                                        zone.Point1.BG = y;
                                    }

                                    break;
                                }

                            case 1:
                                {
                                    if (x >= zone.Point1.RG && y >= zone.Point2.BG)
                                    {
                                        zone.Point2.RG = x;
                                        zone.Point1.BG = y;
                                    }

                                    break;
                                }

                            case 2:
                                {
                                    if (x >= zone.Point1.RG && y <= zone.Point1.BG)
                                    {
                                        zone.Point2.RG = x;
                                        zone.Point2.BG = y;
                                    }
                                    break;
                                }

                            case 3:
                                {
                                    if (x <= zone.Point2.RG && y <= zone.Point1.BG)
                                    {
                                        zone.Point1.RG = x;
                                        zone.Point2.BG = y;
                                    }

                                    break;
                                }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Event handler for when one of the ColorZones are modified
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event argument</param>
        private void Zone_Modified(object sender, System.EventArgs e)
        {
            this.Modified?.Invoke(this, new System.EventArgs());
        }

        /// <summary>
        /// Event handler for when a triggers block is added
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="parameter">Parameter that was added</param>
        /// <param name="index">Index (base 0) into the Parameter</param>
        /// <param name="add">Indicates if the Parameter was added or removed</param>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1117", Justification = "Reviewed.")]
        private void Triggers_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            // The old zones are unhooked before the list is rebuilt, so discarded zones can no
            // longer raise Modified on this object.
            foreach (ColorZone zone in m_zones)
            {
                zone.Modified -= Zone_Modified;
            }

            m_zones.Clear();
            // The rebuild uses the stored type, so zones keep the same type after the array
            // changes.
            AddZones(m_triggersParameter, m_zoneType);

            this.Modified?.Invoke(this, new System.EventArgs());
        }

        // Zones in CT order
        private List<ColorZone> m_zones;
        private Parameter m_triggersParameter;
        private DistanceWeightVector m_dist;
        private ColorZone.ZoneType? m_zoneType;
    }
}
