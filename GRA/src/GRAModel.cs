/*
 * Holds the GRA tuning state that the view works on: the shared GRAData, the root and the selected
 * trigger parameter, and the block's version numbers. Init must run before a trigger parameter is
 * selected, because it reads the major, minor and patch values that SetCurrentTriggerParameter
 * passes on to pick the region layout. If the block has no module parameter, the versions keep
 * their previous values, 0.0.0 on first use, and no region layout is built.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using System.Windows.Controls;
using System.Xml.Xsl;
using System.Windows.Threading;
using RalnoZa;
using ChromatixFramework;

namespace GRA
{
    public class GRAModel : ChromatixModel
    {
/********************************************************************
 *                         Protected Members
 ********************************************************************/
        protected GRAData m_data;
        private Parameter m_TriggerParameterRoot;
        private Parameter m_SelectedTriggerParameter;

        private UInt16 m_Major;
        private UInt16 m_Minor;
        private UInt16 m_Patch;

        
/********************************************************************
 *                         Public methods
 ********************************************************************/
        public GRAModel()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;

            m_data = null;
            m_data = new GRAData();
        }

        ~GRAModel()
        {
            m_data = null;
        }

        public void Init()
        {
            GRABlock blkMod = Module as GRABlock;
            Parameter triggerParameterRoot = blkMod.ModuleParameter;

            if (triggerParameterRoot != null)
            {
                m_Major = blkMod.GetMajorVersion();
                m_Minor = blkMod.GetMinorVersion();
                m_Patch = blkMod.GetPatchVersion();

                // The root used by the view is the module parameter's CoreParameter, not the
                // module parameter itself.
                m_TriggerParameterRoot = triggerParameterRoot.CoreParameter;
            }
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }
        public Parameter SelectedTrigerParameter
        {
            get { return m_SelectedTriggerParameter; }
            set { m_SelectedTriggerParameter = value; }
        }


        public RegionData RegionData
        {
            get { return m_data.RegionData; }
            set { m_data.RegionData = value; }
        }


        /// <summary>
        /// The selection is recorded even when p is null, but only a non-null p reaches the data
        /// layer.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            m_SelectedTriggerParameter = p;
            if (p != null)
            {
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }

        /// <summary>
        /// Stores the image on whichever region is current at the time of the call.
        /// </summary>
        public void SetImage(ChromatixImage image)
        {
            this.RegionData.Image = image;
        }

        public GRAData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
       
    }
}
