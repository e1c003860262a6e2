using RalnoZa;

namespace BLS
{
    using ChromatixModel = ChromatixFramework.ChromatixModel;
    using ChromatixImage = RalnoZa.ChromatixImage;

    using ImageFileFormat = RalnoZa.ImageFileFormat;
    using ImageType = RalnoZa.ImageType;
    using ImageMarkerType = RalnoZa.ImageMarkerType;
    using ImageDataFormat = RalnoZa.ImageDataFormat;

    /// <summary>
    /// A model temporary datastore for BLS chromatix data
    /// </summary>
    public class BLSModel : ChromatixModel
    {
        /// <summary>
        /// Per-region state. The Data property recreates it on the next access after Cleanup.
        /// </summary>
        protected BLSData m_data;

        public BLSModel()
        {
            m_data = new BLSData();
        }

        public override void OnDestroy()
        {
            this.Cleanup();
        }

        ~BLSModel()
        {
        }

        /// <summary>
        /// Drops all region data, so loaded images and selections are lost. The next access to Data
        /// starts from an empty state.
        /// </summary>
        public void Cleanup()
        {
            m_data = null;
        }



        /// <summary>
        /// Set the currently selected trigger parameter
        /// Will perform reinitialise of structures if required
        /// </summary>
        /// <param name="p">the currently selected trigger parameter, otherwise null</param>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            // Without a core parameter there is no reserve parameter to pass, so the selection is
            // ignored.
            if (p != null && this.TriggerParameterRoot != null)
            {
                // This must run before the bit depths are read, because it makes the region
                // current and builds its database.
                Data.SetCurrentTriggerParameter(p, this.TriggerParameterRoot.ReserveParameter, this.Major, this.Minor, this.Patch);

                (Module as BLSBlock).InputBpp = Data.Region.BLSDataBase.GetInputBpp();
                (Module as BLSBlock).OutputBpp = Data.Region.BLSDataBase.GetOutputBpp();
            }
        }




        #region Properties

        public ushort Major
        {
            get { return Module.GetMajorVersion(); }
        }

        public ushort Minor
        {
            get { return Module.GetMinorVersion(); }
        }

        public ushort Patch
        {
            get { return Module.GetPatchVersion(); }
        }

        public Parameter TriggerParameterRoot
        {
            get
            {
                // Null when the module has no parameter, which makes the view skip editor setup.
                if (Module.ModuleParameter != null)
                    return Module.ModuleParameter.CoreParameter;
                else
                    return null;
            }
        }

        /// <summary>
        /// Input image currently displayed by the view
        /// </summary>
        public ChromatixImage InputImage
        {
            // The image belongs to the current region, so changing the selection changes which
            // image is seen here.
            get { return Data.Region.InputImage; }
            set { Data.Region.InputImage = value; }
        }

        /// <summary>
        /// Reference to the model temporary data structure
        /// </summary>
        public BLSData Data
        {
            get
            {
                if (m_data == null)
                    m_data = new BLSData();

                return m_data;
            }

            set { m_data = value; }
        }

        #endregion
    }
}
