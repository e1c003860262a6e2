/*
 * Per-trigger-region state: the region's trigger parameter, a version-specific wrapper over it, a
 * loaded image and an optional parameter window, plus the trigger ID and index used to find it. ID
 * and RegionIdx are the only persisted fields. The parameter and wrapper are set through
 * SetCurrentTriggerParameter when the region is selected.
 */
using System;
using RalnoZa;
using ChromatixFramework;

namespace CSMCE
{
    public class RegionData
    {
        protected ChromatixImage m_Image;
        protected ParameterBase m_ParameterBase;
        protected Parameter m_RegionParameter;
        /// <summary>
        /// Compared with Parameter.ID; CSMCEData finds regions and picks the saved current region
        /// by this value.
        /// </summary>
        protected System.UInt32 m_ID;
        /// <summary>
        /// Trigger index of the region; the view matches on it to re-link IDs after a restore.
        /// </summary>
        int m_RegionIdx;
        protected System.Windows.Window m_DataWindow;

        public RegionData()
        {
            m_Image = null;
            m_ParameterBase = null;
            m_DataWindow = null;
            m_ID = 0;
            m_RegionIdx = 0;
        }

        ~RegionData()
        {
            m_DataWindow = null;
        }

        public ChromatixImage Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
            }
        }

        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set
            {
                m_ParameterBase = value;
            }
        }

        public Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set
            {
                m_RegionParameter = value;
            }
        }

        public UInt32 ID
        {
            get { return m_ID; }
            set
            {
                m_ID = value;
            }
        }

        public int RegionIdx
        {
            get { return m_RegionIdx; }
            set
            {
                m_RegionIdx = value;
            }
        }

        public System.Windows.Window DataWindow
        {
            get { return m_DataWindow; }
            set
            {
                m_DataWindow = value;
            }
        }

        public void SaveSession(IValueStore session, string moduleName, string setName)
        {
            // setName is the region's list position, so keys line up on restore only when the list
            // order is kept.
            session.SetValue(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            session.SetValue(null, null, moduleName, setName, "m_ID", m_ID);
        }

        public void RestoreSession(IValueStore session, string moduleName, string setName)
        {
            // Each field's current value is passed to GetValue as the fallback.
            m_RegionIdx = session.GetValue(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            m_ID = session.GetValue(null, null, moduleName, setName, "m_ID", m_ID);
        }

        public void PrintDebugInfo()
        {
            ChromatixMain.Log("CSMCE, PrintDebugInfo.");
            string s = null;
            s = String.Format("{0} = {1}, {2} = {3}", "m_RegionIdx", m_RegionIdx, "m_ID", m_ID);
            ChromatixMain.Log(s);
            ChromatixMain.Log(s);
        }

        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                this.m_RegionParameter = p;
                // Only version 1.1.0 builds a wrapper. For any other version the parameter is
                // still stored, but m_ParameterBase keeps its earlier value, which is null for a
                // fresh region.
                if (nMajor == 1 && nMinjor == 1 && Patch == 0)
                {
                    m_ParameterBase = new CSMCE110(p, reserve);
                }
            }
        }

    }
}
