using System.Linq;

using RalnoZa;
using ChromatixFramework;
using System.Windows.Media;

namespace ColorCorrection
{
    /// <summary> ColorCorrection ISPBlock
    /// ColorCorrection Block (1.0) tunes ColorCorrection of all pipelines
    /// </summary>
	public class ColorCorrectionBlock : ISPBlockModule
	{
        /// <summary>
        /// constructor of colorCorrection
        /// </summary>
		public ColorCorrectionBlock() 
			:base(ModuleType.PipelineExtension, 						// ISP color Category
                "CC", 										// Block Shortname
                "CC", 										// Block Acronym
                ISPBlockID.CC, 				// BlockID
                ISPBlockFunction.None,
				ImageDataFormat.ISPYCbCr, 						// Input image data format . 
                ImageDataFormat.ISPYCbCr, 						// Output image data format
				false, 										// Needs to trigger on both luma(1) and bg stats (2)?
				false, 										// Can it run when there is no 3A stats? (e.g. video snap)
				true, 										// To specify whether module provides gain to HW pipeline.
				new ColorCorrectionModel(), 					// Model
				new ViewInfo[]								// ViewInfo array . ViewInfo first param is default view and second one is Datagrid view
				{ 										    // We can tune the colorcorrect in region specific view now
					new ViewInfo("ColorCorrection", "ColorCorrection",					   ViewType.Settings, null, true, false, "CC", true)
				},
                "Color Correction")							    // this defines the display name as shown in the Plugin manager																
		{ 
            // Default bit depth for every pipeline. Model.Init may raise it to 14 for some
            // pipeline and version pairs.
            InputBpp = 12; 
            OutputBpp = 12;
        }
		      
		/// <summary>
		/// Called by the application to initialise, after constructing an instance of the ColorCorrection module
		/// </summary>
		public override void Init()
		{
            Parameter parameter = this.ModuleParameter;
            if (parameter != null)
            {
                // Rebuilds the model from the module parameter. This has to happen before the
                // session restore, because SyncRegions calls model.Init, which resets the version
                // and trigger state that the restored data works with.
                SyncRegions(); //important for sync/rebuilding the trigger parameters
            }
            ColorCorrectionModel model = this.Model as ColorCorrectionModel;
            if (model != null && model.cc_data != null)
                model.cc_data.RestoreSession(ChromatixMain.Instance.Project, this.ModuleName);

			// The base Init runs last, once the model holds both the synced regions and the
			// restored session data.
			base.Init();		
		}

        /// <summary>
        /// To save the colorCorrection settings in the session
        /// </summary>
        /// <param name="service"></param>
        public override void OnSessionSaved(ISessionService service)
        {
            (this.Model as ColorCorrectionModel).cc_data.SaveSession(service, this.ModuleName);
        }

        /// <summary>
        /// Syncs the list of regions with the GUI from the ModuleParameter
        /// </summary>
        public void SyncRegions()
        {
            // Assumes Model is a ColorCorrectionModel. Any other type gives null here, and the
            // next line throws.
            ColorCorrectionModel m = this.Model as ColorCorrectionModel;
            m.Init();

            int major = this.GetMajorVersion();
            int minor = this.GetMinorVersion();
            int patch = this.GetPatchVersion();

            Parameter parameter = this.ModuleParameter;
            if (parameter != null)
            {
                Parameter[] trigRegions = parameter.TriggerRegions;
                // Each trigger region in turn becomes the current one, so the last region in the
                // array stays current when the loop ends.
                foreach (Parameter trig in trigRegions)
                {
                    m.SetCurrentTriggerParameter(trig);
                }
            }
        }

        public override void Save()
        {
            ColorCorrectionModel m = this.Model as ColorCorrectionModel;
            ColorCorrectionData data = m.cc_data;

            if (data != null)
            {
            }
        }

        /// <summary>
		/// Returns the display of the ColorCorrection GUI
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override ChromatixView OnGetView(int index)
		{
			ColorCorrectionView v = null;

			v = new ColorCorrectionView();

			// The view handles session changes and restore points.
			this.CallbackMask = CallbackFlags.SESSION | CallbackFlags.RESTORE_POINT;
			return v;
        }
	}
}
