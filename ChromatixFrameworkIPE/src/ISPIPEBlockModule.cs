/*
 * Gives IPE blocks their shared save and view behaviour. Save goes to the IPE model passed to the
 * constructor. Only view index 0 is built, by the subclass's CreateView.
 */
using ChromatixFramework;

namespace ChromatixFrameworkIPE
{
    public abstract class ISPIPEBlockModule : ISPBlockModule
    {
        #region Constant, Read Only


        #endregion
        #region Data
        /// <summary>
        /// Holds the same model object given to the base constructor, kept under its IPE type so
        /// Save can call ChromatixIPEModel.Save.
        /// </summary>
        protected readonly ChromatixIPEModel m_ipeModel = null;
        #endregion
        #region Properties
        #endregion Properties
        #region Construction
        protected abstract ChromatixView CreateView();
        public ISPIPEBlockModule(ISPBlockID blockID, ChromatixIPEModel model, string description = null)
            : base(blockID, model, description)
        {
            m_ipeModel = model;
        }
        #endregion Construction
        #region IModule
        public override void Save()
        {
            m_ipeModel.Save();
        }
        #endregion IModule
        #region IViewHandler
        public override ChromatixView OnGetView(int index)
        {
            ChromatixView view = null;
            // Any index other than 0 returns null, and CallbackMask is left unchanged.
            if (index == 0)
            {
                view = CreateView();
                CallbackMask = 49;
            }
            return view;
        }
        #endregion IViewHandler
    }
}
