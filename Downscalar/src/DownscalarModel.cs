/*
 * Model for the downscaler block that owns a DownscalarData. When a trigger parameter arrives, it
 * forwards that parameter with the enable parameter's reserve parameter and the module version. It
 * then copies the current region's bit depths back onto the block. Data is rebuilt lazily after
 * Cleanup nulls it.
 */
using RalnoZa;
using Framework = ChromatixFramework;

namespace Downscalar
{
    public class DownscalarModel : Framework.ChromatixModel
    {

        protected DownscalarData m_data;

        public DownscalarModel() : base()
        {
            m_data = new DownscalarData();
        }

        ~DownscalarModel()
        {
        }

        public override void OnDestroy()
        {
            Cleanup();
        }

        public void Cleanup()
        {
            m_data = null;
        }

        /// <summary>
        /// Nothing happens unless the module has an enable parameter. The casts below require
        /// Module to be a DownscalarBlock.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null && TriggerParameterRoot != null)
            {
                // Afterwards Data.Region is the region for p.Path with new RegionData, so the
                // block receives 10 and 10.
                Data.SetCurrentTriggerParameter(p, TriggerParameterRoot.ReserveParameter, Major, Minor, Patch);

                (Module as DownscalarBlock).InputBpp = Data.Region.RegionDataBase.GetInputBpp();
                (Module as DownscalarBlock).OutputBpp = Data.Region.RegionDataBase.GetOutputBpp();
            }
        }

        public ushort Major
        {
            get
            {
                return this.Module.GetMajorVersion();
            }
        }

        public ushort Minor
        {
            get
            {
                return this.Module.GetMinorVersion();
            }
        }
        public ushort Patch
        {
            get
            {
                return this.Module.GetPatchVersion();
            }
        }

        public Parameter TriggerParameterRoot
        {
            get 
            {
                // This is null when the block has no enable parameter, which stops
                // SetCurrentTriggerParameter.
                if (this.Module.ModuleParameter != null)
                    return this.Module.ModuleParameter.CoreParameter; 
                return null;
            }
        }

        public ChromatixImage InputImage
        {
            // This reads and writes the image of whichever region is current.
            get { return Data.Region.InputImage; }
            set { Data.Region.InputImage = value; }
        }

        public DownscalarData Data
        {
            get
            {
                // After Cleanup, the next access creates an empty DownscalarData, so regions
                // collected earlier are gone.
                if (m_data == null)
                    m_data = new DownscalarData();
                return m_data;
            }
            set { m_data = value; }
        }

    }   // End of class

}   // End of namespace
