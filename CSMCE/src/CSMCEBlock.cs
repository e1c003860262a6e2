using System;
using ChromatixFramework;
using RalnoZa;
using System.Windows;
using System.Windows.Media;

namespace CSMCE
{
    /// <summary>
    /// Block registration: names, 10-bit ARGB input and output, and the model are handed to Setup
    /// in the constructor.
    /// </summary>
    public class CSMCEBlock : ISPBlockModule
    {
        public CSMCEBlock()
        {
            String checkListName = "CSMCE";// checkList name shown in Chromatix as block name
            String baseName = "CSMCE";// base name of block
            String groupName = "CSMCE";// name of catagory e.g.color, sharpen, saturation
            String hasId = "CSMCE";// name for block ID
            ViewType viewType = ViewType.Main;// the block's main view
            String viewInfo = "CSMCE";// name of block in View (i.e. Profile) choose dropdown list
            ImageSource icon = null;
            bool autoExtractModuleRegions = true;// true if trigger point comes from Chromatix
            bool bState = false;
            ImageDataFormat iOutput = ImageDataFormat.ARGB10;
            ImageDataFormat iInput = ImageDataFormat.ARGB10;

            InputBpp = 10;
            OutputBpp = 10;

            ChromatixModel model = new CSMCEModel();
            ViewInfo[] viewInfoList = new ViewInfo[] { new ViewInfo(baseName, hasId, viewType, icon, autoExtractModuleRegions, bState, viewInfo, true) };

            //ISPBlockID.CSMCE/* is defined in ChormatixFramework.*/ 
            Setup(ModuleType.PipelineExtension, checkListName, groupName, ISPBlockID.CSMCE, ISPBlockFunction.MCE, iInput, iOutput, false, false, true, model, viewInfoList, hasId);
        }

        ~CSMCEBlock()
        {

        }
        /// <summary>
        /// Order matters. Regions are first created from the live trigger parameters, then the
        /// saved session overwrites their index and ID. base.Init runs last.
        /// </summary>
        public override void Init()
        {
            CSMCEModel model = this.Model as CSMCEModel;
            model.Init();
            Parameter para = ModuleParameter;
            if (para != null)
            {
                Parameter[] triggerParams = para.TriggerRegions;
                foreach (Parameter p in triggerParams)
                {
                    model.SetCurrentTriggerParameter(p);
                }
            }
            // RestoreSession clears the list and rebuilds it from the store, replacing what the
            // loop above created.
            if (model != null && model.Data != null)
                model.Data.RestoreSession(ChromatixMain.Instance.Project, this.ModuleName);
            base.Init();
        }

        /// <summary>
        /// Saves under ModuleName, the same key that Init restores from.
        /// </summary>
        public override void OnSessionSaved(ISessionService service)
        {
            ((this.Model as CSMCEModel).Data as CSMCEData).SaveSession(service, this.ModuleName);
        }

        /// <summary>
        /// Only view index 0 exists; any other index returns null.
        /// </summary>
        public override ChromatixView OnGetView(int index)
        {
            CSMCEView view = null;
            if (index == 0)
            {
                view = new CSMCEView();
                this.CallbackMask = 35u;
            }
            return view;
        }

    }
}
