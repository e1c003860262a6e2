/*
 * Ties the Pedestal block to its region data and to the BLS block in the same pipeline. Init must
 * run first: it reads the block version, the trigger tree root and the BLS data.
 * SetCurrentTriggerParameter then builds the version-specific region object for the chosen
 * trigger. SetImage feeds images into it, recomputes the pedestal tables from the running average
 * and pushes the averaged SD to BLS as its offset.
 */
using ChromatixFramework;
using RalnoZa;
using BLS;

namespace Pedestal
{
    public class PedestalModel : ChromatixModel
    {
        Parameter m_SelectedTriggerParameter;
        Parameter m_TriggerParameterRoot;
        Parameter m_BLSSelectedOffetParameter;


        PedestalRegionBase m_PedestalRegionData;

        /// <summary>
        /// Null when the pipeline has no BLS block; every use checks for that.
        /// </summary>
        BLSDataBase m_BLSData;

        ushort m_Major;
        ushort m_Minor;
        ushort m_Patch;

        public PedestalModel()
        {
            m_Major = 0;
            m_Minor = 0;
            m_Patch = 0;
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }
        public PedestalRegionBase PedestalRegionData
        {
            get { return m_PedestalRegionData; }
            set { m_PedestalRegionData = value; }
        }
        public Parameter SelectedTriggerParameter
        {
            get
            {
                return m_SelectedTriggerParameter;
            }
        }

        public Parameter BLSSelectedOffsetParameter
        {
            get
            {
                return m_BLSSelectedOffetParameter;
            }
        }

        public Parameter GetBLSEnableParameter()
        {
            if (m_BLSData == null)
                return null;
            return m_BLSData.GetEnableParameter();
        }
        public void Init()
        {
            PedestalBlock block = this.Module as PedestalBlock;
            Parameter moduleParameter = block.ModuleParameter;
            // Without a module parameter the version stays 0.0.0, so SetCurrentTriggerParameter
            // never creates region data.
            if (moduleParameter != null)
            {
                m_Major = block.GetMajorVersion();
                m_Minor = block.GetMinorVersion();
                m_Patch = block.GetPatchVersion();
                TriggerParameterRoot = moduleParameter.CoreParameter;
            }
            IChromatixModule bls_module = block.GetISPBlock(block.Pipeline, ISPBlockID.BLS);
            m_BLSData = BLSDataBase.GetBLSData(bls_module);
        }

        public void SetCurrentTriggerParameter(Parameter p)
        {
            // The outgoing region is saved before it is replaced.
            if (m_PedestalRegionData != null)
            {
                m_PedestalRegionData.SaveToSession(Service.Session, Module.ModuleName);
            }
            m_SelectedTriggerParameter = p;

            if (p != null)
            {
                if (m_Major == 1 && m_Minor == 3 && m_Patch == 0)
                {
                    // A fresh region starts with no images, so images averaged under the previous
                    // trigger do not carry over.
                    m_PedestalRegionData = new Pedestal130(p);
                    m_PedestalRegionData.LoadFromSession(Service.Session, Module.ModuleName);
                }

                if (m_BLSData == null)
                {
                    m_BLSSelectedOffetParameter = null;
                }
                else
                {
                    // Looks up the BLS offset parameter matching this trigger; the view warns when
                    // none is found.
                    m_BLSSelectedOffetParameter = m_BLSData.GetOffsetParameter(p);
                }
            }
        }

        public void SetImage(ChromatixImage image)
        {
            // Requires region data, which the view checks first. If the image cannot be converted
            // or split, nothing is added and the tables are recomputed from the existing average.
            m_PedestalRegionData.AddImage(image);

            bool isBlS = m_BLSData != null && m_BLSData.IsEnabled();

            m_PedestalRegionData.Calculate(isBlS, m_PedestalRegionData.ImageDataAvg.R, m_PedestalRegionData.ImageDataAvg.GR, m_PedestalRegionData.ImageDataAvg.GB, m_PedestalRegionData.ImageDataAvg.B, m_PedestalRegionData.ImageDataAvg.SD);
            // BLS gets the averaged SD as its offset when enabled, and 0 when present but
            // disabled.
            if ( isBlS == true)
            {
                m_BLSData.SetOffset(m_PedestalRegionData.ImageDataAvg.SD);
            }
            else if (m_BLSData != null)
            {
                m_BLSData.SetOffset(0);
            }



        }

        internal void ClearAll()
        {
            m_PedestalRegionData.ClearAll();
        }

        internal void CalculateAverage()
        {
            m_PedestalRegionData.CalculateAverage();
        }
    }
}
