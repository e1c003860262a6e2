/*
 * Keeps the state of one trigger region, which SCEData creates from a parameter's ID and trigger
 * index, looks up by ID and makes current. SaveSession and RestoreSession write and read the two
 * numbers under a module and set name that SCEData gives as the region's list position. The
 * parameter and image are kept only in memory, so they must be set again after a restore.
 */
using System;
using RalnoZa;
using ChromatixFramework;

namespace SCE
{
    /// <summary>
    /// Per-trigger-region state: the region parameter and the image loaded for it. Only RegionIdx
    /// and ID are persisted.
    /// </summary>
    public class RegionData
    {
        protected Parameter m_RegionParameter;
        protected ChromatixImage m_InputImage;
        protected UInt32 m_ID;
        protected int m_RegionIdx;

        public RegionData()
        {
            // Both stay 0 until SCEData.CreateRegionData copies them from a parameter or
            // RestoreSession reads them.
            m_ID = 0;
            m_RegionIdx = 0;
        }

        public Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        public ChromatixImage InputImage
        {
            get { return m_InputImage; }
            set { m_InputImage = value; }
        }

        public UInt32 ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int RegionIdx
        {
            get { return m_RegionIdx; }
            set { m_RegionIdx = value; }
        }

        public void SaveSession(IValueStore session, string moduleName, string setName)
        {
            // The keys are the field names, and RestoreSession reads these same names, so renaming
            // one side breaks restore.
            session.SetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            session.SetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
        }

        public void RestoreSession(IValueStore session, string moduleName, string setName)
        {
            // The current value is the default, so a missing key leaves it unchanged.
            m_RegionIdx = session.GetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            m_ID = session.GetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
        }

        public void PrintDebugInfo()
        {
            ChromatixMain.Log("SCE, PrintDebugInfo.");
            ChromatixMain.Log(String.Format("{0} = {1}, {2} = {3}", "m_RegionIdx", m_RegionIdx, "m_ID", m_ID));
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // A null parameter is ignored, so the region keeps its earlier one.
            if (p != null)
            {
                m_RegionParameter = p;
            }
        }
    }
}
