using RalnoZa;
using ChromatixFramework;
using System.Windows;

namespace _2DLut
{
    // Model class for 2DLut Block
    public class _2DLutModel : ChromatixModel
    {
        public _2DLutModel()
        {
            //Allocate memory in the constructor for all your reference variables

            m_data = new _2DLutData();
        }

        ~_2DLutModel()
        {
        }

        public override void OnDestroy()
        {
            Cleanup();
        }

        // Cleanup the reference counted objects so that they are not leaked when module is cleaned up
        public void Cleanup()
        {
            // The Data getter rebuilds an empty _2DLutData on its next access, so any use after
            // OnDestroy sees fresh, empty data instead of null.
            m_data = null;
        }

        public override void OnCreate()
        {
        }

        #region Methods

        // Set the Chromatix structure that is being tuned across all views
        public void SetCurrentTriggerParameter(Parameter p)
        {
            // Does nothing when the parameter is null or the module has no core parameter. The
            // reserve parameter always comes from that core parameter.
            if (p != null && TriggerParameterRoot != null)
            {
                Data.SetCurrentTriggerParameter(p, TriggerParameterRoot.ReserveParameter, Module.ModuleName);
            }
        }

        #endregion Methods

        #region Properties
        public ushort Major
        {
            get
            {
                return Module.GetMajorVersion();
            }
        }
        public ushort Minor
        {
            get
            {
                return Module.GetMinorVersion();
            }
        }
        public ushort Patch
        {
            get
            {
                return Module.GetPatchVersion();
            }
        }

        // Get the main structure from the core parameter
        public Parameter TriggerParameterRoot
        {
            get
            {
                // Returns null when the module has no ModuleParameter.
                return Module.ModuleParameter?.CoreParameter;
            }
        }

        // Get/Set Data
        public _2DLutData Data
        {
            get
            {
                // Created lazily here, so callers never get a null Data.
                if (m_data == null)
                    m_data = new _2DLutData();
                return m_data;
            }

            set { m_data = value; }
        }

        #endregion Properties

        // Data
        protected _2DLutData m_data;
    }
}
