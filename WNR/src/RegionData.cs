/*
 * Holds the state of one trigger region of the WNR block: the trigger parameter it was bound to, a
 * version-specific wrapper built from that parameter, an image, a window and two identifying
 * numbers. WNRData creates one per region, matching regions by ID, and calls
 * SetCurrentTriggerParameter to attach the wrapper. Only the region index and ID go through the
 * session store. After RestoreSession, the region parameter and wrapper stay null until the region
 * is bound again.
 */
using System.Windows;

using RalnoZa;
using ChromatixFramework;

namespace WNR
{
    public class RegionData
    {
               
        protected ChromatixImage m_Image;
        protected ParameterBase m_ParameterBase;
        protected Parameter m_RegionParameter;
        /// <summary>
        /// WNRData matches this against Parameter.ID to find the region for a trigger, and copies
        /// it from the parameter when the region is created.
        /// </summary>
        protected uint m_ID;
        /// <summary>
        /// Copied from Parameter.TriggerIndex when WNRData creates the region, and compared by
        /// WNRData's index lookup.
        /// </summary>
        private int m_RegionIdx;

        protected Window m_DataWindow;
        
        public RegionData ()
        {
            m_Image = null;
            m_ParameterBase = null;
            m_DataWindow = null;
            m_ID = 0;
            m_RegionIdx = 0;
        }

        ~RegionData ()
        {
            m_DataWindow = null;
        }

        #region Chromatix Session Save/Restore

        #region Public methods

        /// <summary>
        /// Save the Chromatix settings to the session data.
        /// </summary>
        /// <param name="session">An IValueStore handle to write the 
        /// Chromatix configuration to.</param>
        public void SaveSession (IValueStore session, string moduleName, string setName)
        {
            // Each value is keyed by module name, set name and field name. WNRData passes the
            // region's list position as the set name, so regions are read back in the same order
            // they were written.
            session.SetValue(null, null, moduleName, setName, "m_RegionIdx",         m_RegionIdx);
            session.SetValue(null, null, moduleName, setName, "m_ID",                m_ID);
        }

        /// <summary>
        /// Restore the Chromatix settings from the session data.
        /// </summary>
        /// <param name="session">An IValueStore handle to read the 
        /// Chromatix configuration from.</param>
        public void RestoreSession (IValueStore session, string moduleName, string setName)
        {
            m_RegionIdx = session.GetValue (null, null, moduleName, setName, "m_RegionIdx",    m_RegionIdx);
            m_ID        = session.GetValue (null, null, moduleName, setName, "m_ID",           m_ID);
        }

        #endregion
        #endregion



        public void PrintDebugInfo ()
        {
            ChromatixFramework.ChromatixMain.Log ("WNR, PrintDebugInfo.");
            string s = null;

            s = string.Format ("{0} = {1}, {2} = {3}",
                "m_RegionIdx", m_RegionIdx,
                "m_ID", m_ID);

            ChromatixFramework.ChromatixMain.Log (s);

            ChromatixFramework.ChromatixMain.Log (s);
        }

        public void SetCurrentTriggerParameter(Parameter p, Parameter reserve, string blockName)
        {
            if (p != null)
            {
                m_RegionParameter = p;

                // The trigger parameter is stored before the block name is checked, so an
                // unsupported name still leaves m_RegionParameter set when the exception is
                // thrown. The comparison ignores case, so "WNR24_OPE" also selects the WNR_240
                // wrapper.
                if (blockName.Equals ("wnr24_ope", System.StringComparison.OrdinalIgnoreCase))
                {
                    m_ParameterBase = new WNR_240(p);
                }
                else
                {
                    throw new System.NotSupportedException ();
                }
            }
        }


        public ChromatixImage Image
        {
            get { return m_Image; }
            set { m_Image = value; }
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

    }
}
