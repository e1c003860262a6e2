/*
 * Registers an autotune window module with the Chromatix framework. The constructor sets it up as
 * a window block that takes and produces Bayer data, is backed by an AutotuneU1Model, and
 * describes one docked view that loads AutotuneU1.html. EntryPoint gives the host a new block each
 * time it is asked. A view is created only for index 0, and only when the user configuration has
 * autotune enabled.
 */
using System.ComponentModel.Composition;


using ChromatixFramework;

namespace AutotuneU1
{
    public class AutotuneU1Block : ChromatixFramework.ISPBlockModule
    {
        public AutotuneU1Block()
        {
            Setup(ModuleType.Window, "Autotune", "AutotuneU1", ISPBlockID.AutotuneU1, ISPBlockFunction.None,
                 RalnoZa.ImageDataFormat.Bayer, RalnoZa.ImageDataFormat.Bayer,
                 false, false, true, 
                 new AutotuneU1Model(), new ViewInfo[] { new ViewInfo("Autotune", "AutotuneU1", ChromatixFramework.ViewType.Dock, null, true, false, "AutotuneU1.html", true) }, null);
        }
        ~AutotuneU1Block()
        {

        }


        /// <summary>
        /// Returns null for any index other than 0, or when autotune is disabled, so the caller
        /// must handle a missing view.
        /// </summary>
        public override ChromatixFramework.ChromatixView OnGetView(int index)
        {
            AutotuneU1View view = null;

            

            bool enabeled = ChromatixFramework.ChromatixMain.Instance.UserConfig.AutoTuneEnabled;
            if (index == 0 && enabeled)
            {
                view = new AutotuneU1View();
                // The session (settings load) and control-closed callbacks are requested only
                // when a view is actually created.
                CallbackMask = CallbackFlags.SESSION | CallbackFlags.CONTROL_CLOSED;
            }

            return view;
        }

    }


    public class EntryPoint
    {
        /// <summary>
        /// Each call builds a new block with its own model, so repeated calls do not share state.
        /// </summary>
        public ChromatixFramework.IChromatixModule GetModule()
        {
            return new AutotuneU1Block();

        }
        public EntryPoint()
        {

        }
        
    }

}
