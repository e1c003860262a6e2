/*
 * Holds the state of one colour-adjustment region and wraps its parameter tree for editing.
 * RegionData keeps the region's images, window, node ranges and a source/target RGB pair, and
 * saves, restores and logs its scalar fields through an IValueStore. SetCurrentTriggerParameter
 * must run before ParameterBase is usable, because it builds the TDL100 wrapper around the region
 * and reserve parameters. TDL100 takes the 1D hue and saturation axis tables from the reserve data
 * and the 2D hue and saturation tables from the region data. Update2dLut writes one cell of a 2D
 * table by saturation row and hue column, and FindIndex looks up a position on a 1D axis.
 */
using System;
using RalnoZa;
using System.Windows;
using System.Windows.Controls;
using ChromatixFramework;

namespace _2DLut
{
    /// <summary>
    /// Per-region container: the scalar fields are persisted, while the images, parameters and
    /// window are only held in memory.
    /// </summary>
    public class RegionData
    {
        protected ChromatixImage m_Image = null;
        protected ChromatixImage m_PreviewImage = null;
        protected ParameterBase m_ParameterBase;
        protected Parameter m_RegionParameter;
        protected uint m_ID;

        // for u-i
        private int m_RegionIdx;
        /// <summary>
        /// Window showing this region's data; the finalizer drops this reference and nothing else.
        /// </summary>
        protected Window m_DataWindow = null;
        protected int m_HueNodeRange;
        protected int m_SatNodeRange;
        // pixel
        protected Double m_SourceR;
        protected Double m_SourceG;
        protected Double m_SourceB;
        protected Double m_TargetR;
        protected Double m_TargetG;
        protected Double m_TargetB;

        public RegionData()
        {
            m_Image = null;
            m_PreviewImage = null;
            m_ParameterBase = null;
            m_DataWindow = null;
            m_ID = 0;
            m_RegionIdx = 0;
            m_HueNodeRange = 0;
            m_SatNodeRange = 0;
            m_SourceR = 0;
            m_SourceG = 0;
            m_SourceB = 0;
            m_TargetR = 0;
            m_TargetG = 0;
            m_TargetB = 0;
        }

        ~RegionData()
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// Writes the ten scalar fields under keys equal to their field names, scoped by moduleName
        /// and setName; images, parameters and the window are not written, so they must be rebuilt
        /// after a restore.
        /// </summary>
        public void SaveSession(IValueStore session, string moduleName, string setName)
        {
            session.SetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            session.SetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
            session.SetValue<int>(null, null, moduleName, setName, "m_HueNodeRange", m_HueNodeRange);
            session.SetValue<int>(null, null, moduleName, setName, "m_SatNodeRange", m_SatNodeRange);
            session.SetValue<Double>(null, null, moduleName, setName, "m_SourceR", m_SourceR);
            session.SetValue<Double>(null, null, moduleName, setName, "m_SourceG", m_SourceG);
            session.SetValue<Double>(null, null, moduleName, setName, "m_SourceB", m_SourceB);
            session.SetValue<Double>(null, null, moduleName, setName, "m_TargetR", m_TargetR);
            session.SetValue<Double>(null, null, moduleName, setName, "m_TargetG", m_TargetG);
            session.SetValue<Double>(null, null, moduleName, setName, "m_TargetB", m_TargetB);
        }

        /// <summary>
        /// Reads back the same ten keys that SaveSession writes, passing each field's current value
        /// as the last argument; renaming a key in one method without the other breaks
        /// round-tripping.
        /// </summary>
        public void RestoreSession(IValueStore session, string moduleName, string setName)
        {
            m_RegionIdx = session.GetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            m_ID = session.GetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
            m_HueNodeRange = session.GetValue<int>(null, null, moduleName, setName, "m_HueNodeRange", m_HueNodeRange);
            m_SatNodeRange = session.GetValue<int>(null, null, moduleName, setName, "m_SatNodeRange", m_SatNodeRange);
            m_SourceR = session.GetValue<Double>(null, null, moduleName, setName, "m_SourceR", m_SourceR);
            m_SourceG = session.GetValue<Double>(null, null, moduleName, setName, "m_SourceG", m_SourceG);
            m_SourceB = session.GetValue<Double>(null, null, moduleName, setName, "m_SourceB", m_SourceB);
            m_TargetR = session.GetValue<Double>(null, null, moduleName, setName, "m_TargetR", m_TargetR);
            m_TargetG = session.GetValue<Double>(null, null, moduleName, setName, "m_TargetG", m_TargetG);
            m_TargetB = session.GetValue<Double>(null, null, moduleName, setName, "m_TargetB", m_TargetB);
        }

        /// <summary>
        /// Logs a header line, then the scalar fields in four lines grouped as index/ID, node
        /// ranges, source RGB and target RGB.
        /// </summary>
        public void PrintDebugInfo()
        {
            ChromatixMain.Log("TDL, PrintDebugInfo.");
            String msg = null;
            msg = String.Format("{0} = {1}, {2} = {3}", "m_RegionIdx", m_RegionIdx, "m_ID", m_ID);
            ChromatixMain.Log(msg);
            msg = String.Format("{0} = {1}, {2} = {3}", "m_HueNodeRange", m_HueNodeRange, "m_SatNodeRange", m_SatNodeRange);
            ChromatixMain.Log(msg);
            msg = String.Format("{0} = {1}, {2} = {3}, {4} = {5}", "m_SourceR", m_SourceR, "m_SourceG", m_SourceG, "m_SourceB", m_SourceB);
            ChromatixMain.Log(msg);
            msg = String.Format("{0} = {1}, {2} = {3}, {4} = {5}", "m_TargetR", m_TargetR, "m_TargetG", m_TargetG, "m_TargetB", m_TargetB);
            ChromatixMain.Log(msg);
        }

        /// <summary>
        /// A null p returns at once and keeps the previous parameter and wrapper. For any other p,
        /// m_RegionParameter is replaced before the block name is checked. The check ignores case,
        /// so "TDL10" also builds a TDL100, while any other name throws NotImplementedException
        /// with the new parameter already stored.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, string blockName)
        {
            if ( null != p )
            {
                m_RegionParameter = p;
                
                if ( blockName.Equals("tdl10", StringComparison.OrdinalIgnoreCase) )
                {
                    m_ParameterBase = new TDL100(p, reserve);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
        }

        public ChromatixImage Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }
        public ChromatixImage PreviewImage
        {
            get { return m_PreviewImage; }
            set { m_PreviewImage = value; }
        }
        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
        }
        public Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }
        public uint ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public int RegionIdx
        {
            get { return m_RegionIdx; }
            set { m_RegionIdx = value; }
        }
        public Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }
        public int HueNodeRange
        {
            get { return m_HueNodeRange; }
            set { m_HueNodeRange = value; }
        }
        public int SatNodeRange
        {
            get { return m_SatNodeRange; }
            set { m_SatNodeRange = value; }
        }

        public Double SourceR
        {
            get { return m_SourceR; }
            set { m_SourceR = value; }
        }
        public Double SourceG
        {
            get { return m_SourceG; }
            set { m_SourceG = value; }
        }
        public Double SourceB
        {
            get { return m_SourceB; }
            set { m_SourceB = value; }
        }
        public Double TargetR
        {
            get { return m_TargetR; }
            set { m_TargetR = value; }
        }
        public Double TargetG
        {
            get { return m_TargetG; }
            set { m_TargetG = value; }
        }
        public Double TargetB
        {
            get { return m_TargetB; }
            set { m_TargetB = value; }
        }
    }

    /// <summary>
    /// Typed view over the region parameter and the shared reserve parameter, exposing the LUTs,
    /// the L boundaries and the Y blend factor as Parameter nodes.
    /// </summary>
    class TDL100 : ParameterBase
    {
        /// <summary>
        /// Generated wrappers: region data holds the 2D tables and boundaries, and reserve data
        /// holds the 1D axis tables.
        /// </summary>
        private tdl_1_0_0.tdl10_rgn_dataTypeClass m_rgn_data;
        private tdl_1_0_0.chromatix_tdl10_reserveTypeClass m_resrve_data;
        private int m_InputBpp;
        private int m_OutputBpp;

        public TDL100(Parameter p, Parameter Reserve) : base()
        {
            // Both bit depths are fixed at 10 and never change after construction.
            m_InputBpp = 10;
            m_OutputBpp = 10;
            m_rgn_data = new tdl_1_0_0.tdl10_rgn_dataTypeClass(p);
            m_resrve_data = new tdl_1_0_0.chromatix_tdl10_reserveTypeClass(Reserve);
        }

        public int GetInputBpp()
        {
            return m_InputBpp;
        }

        public int GetOutputBpp()
        {
            return m_OutputBpp;
        }

        public Parameter GetRegionParameter()
        {
            return m_rgn_data.Parameter;
        }

        /// <summary>
        /// Routes 1D types to the reserve data and 2D types to the region data; a 2D type passes
        /// through the first switch unmatched. An unknown type returns 0. The hue axis count is one
        /// less than its list, so a 17-entry lut_1d_h gives 16, while the saturation axis returns
        /// its full count.
        /// </summary>
        public uint GetLutCount(hue_sat_lut_type type)
        {
            // for 1d lut, return from m_resrve_data
            if (null != m_resrve_data)
            {
                switch (type)
                {
                    case hue_sat_lut_type.hue_1d:
                        return m_resrve_data.lut_1d_h_tab.lut_1d_h.Count - 1;

                    case hue_sat_lut_type.sat_1d:
                        return m_resrve_data.lut_1d_s_tab.lut_1d_s.Count;
                }
            }

            if (null != m_rgn_data)
            {
                switch (type)
                {
                    case hue_sat_lut_type.hue_2d:
                        return m_rgn_data.lut_2d_h_tab.lut_2d_h.Count;

                    case hue_sat_lut_type.sat_2d:
                        return m_rgn_data.lut_2d_s_tab.lut_2d_s.Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same routing as GetLutCount and returns the table's Parameter node, or null for
        /// a type neither switch handles.
        /// </summary>
        public Parameter GetLut(hue_sat_lut_type type)
        {
            // hue and sat 1d lut are in multiple rgn_data, but single reserve data
            if (null != m_resrve_data)
            {
                switch (type)
                {
                    case hue_sat_lut_type.hue_1d:
                        return m_resrve_data.lut_1d_h_tab.lut_1d_h.Parameter;

                    case hue_sat_lut_type.sat_1d:
                        return m_resrve_data.lut_1d_s_tab.lut_1d_s.Parameter;
                }
            }

            // 2d luts are in rgn_data
            if (null != m_rgn_data)
            {
                switch (type)
                {
                    case hue_sat_lut_type.hue_2d:
                        return m_rgn_data.lut_2d_h_tab.lut_2d_h.Parameter;

                    case hue_sat_lut_type.sat_2d:
                        return m_rgn_data.lut_2d_s_tab.lut_2d_s.Parameter;
                }
            }
            return null;
        }

        public float[] Get2DSatLut(int satIdx)
        {
            float[] list = new float[16];
            
            return list;
        }

        /// <summary>
        /// These five accessors return the region-data nodes themselves rather than their values,
        /// so callers read and write the underlying parameters.
        /// </summary>
        public Parameter LStartA()
        {
            return m_rgn_data.l_boundary_start_aParameter;
        }

        public Parameter LEndA()
        {
            return m_rgn_data.l_boundary_end_aParameter;
        }

        public Parameter LStartB()
        {
            return m_rgn_data.l_boundary_start_bParameter;
        }

        public Parameter LEndB()
        {
            return m_rgn_data.l_boundary_end_bParameter;
        }

        public Parameter YBlendFactor()
        {
            return m_rgn_data.y_blend_factor_integerParameter;
        }

        /// <summary>
        /// Treats a 2D table as row-major, with saturation as the row and hue as the column. The
        /// row width is taken from the hue_1d count. For example, with hueCount 16, satIdx 2 and
        /// hueIdx 5, targetIdx is 2*16+5 = 37, written only if 37 &lt; LutCount. deltaValue
        /// replaces the cell and is not added to it.
        /// </summary>
        public void Update2dLut(hue_sat_lut_type type, int satIdx, int hueIdx, float deltaValue)
        {
            Parameter lut = null;
            int LutCount = 0;

            // The row width comes from the hue axis even when type is sat_2d, so both 2D tables
            // must share the same layout.
            int hueCount = (int)this.GetLutCount(hue_sat_lut_type.hue_1d);
            lut = this.GetLut(type);
            LutCount = (int)this.GetLutCount(type);

            if (hueCount > 0 && null != lut)
            {
                // Only the upper bound is checked; a hueIdx of hueCount or more lands in the next
                // row instead of being rejected.
                int targetIdx = satIdx * hueCount + hueIdx;
                if (targetIdx < LutCount)
                {
                    lut[targetIdx].Value = deltaValue;
                }
            }
        }

        /// <summary>
        /// Both the 1D and 2D types search the 1D axis table, because the 2D tables are indexed by
        /// axis position. It returns the first exact match, or logs and returns -1 when there is no
        /// match or the type is unknown.
        /// </summary>
        public int FindIndex(hue_sat_lut_type type, float refValue)
        {
            switch (type)
            {
                case hue_sat_lut_type.hue_1d:
                case hue_sat_lut_type.hue_2d:
                    uint hueCount = this.GetLutCount(hue_sat_lut_type.hue_1d);
                    Parameter hueLut = this.GetLut(hue_sat_lut_type.hue_1d);
                    // Scans hueCount entries, which is one less than the hue list, so its last
                    // entry is never compared.
                    for (int i = 0; i < hueCount; i++)
                    {
                        // Exact float equality: 30f matches a stored 30, but 30.0001 does not, so
                        // refValue must come from the same table.
                        if ( (float)hueLut[i].Value == refValue ) return i;
                    }
                    break;

                case hue_sat_lut_type.sat_1d:
                case hue_sat_lut_type.sat_2d:
                    // Uses the full saturation list count, unlike the hue branch.
                    uint satCount = this.GetLutCount(hue_sat_lut_type.sat_1d);
                    Parameter satLut = this.GetLut(hue_sat_lut_type.sat_1d);
                    for (int i = 0; i < satCount; i++)
                    {
                        if ( (float)satLut[i].Value == refValue ) return i;
                    }
                    break;

                default:
                    ChromatixMain.Log("Error, calling on Update2dLut with incorrect type.");
                    break;
            }

            // Reached for every miss, including unknown types, which log twice before returning
            // -1.
            ChromatixMain.Log("Error, not able to find hue index.");
            return -1;
        }
    }
}
