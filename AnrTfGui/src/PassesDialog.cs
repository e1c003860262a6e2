using System;
using DataViewModel.Controls;
using DataViewModel.Modules;

namespace AnrTfGui
{
    /// <summary>
    /// Base dialog holding a passes view model
    /// </summary>
    public class PassesDialog : SingletonDialog
    {
        protected PassesVM m_passesVM;

        public PassesDialog() : base(System.Windows.SizeToContent.Manual) { }

        // Methods

        protected override void OnClosed(EventArgs e)
        {
            // The view model is disposed only after the base close has run, and only once a
            // subclass has set it.
            base.OnClosed(e);
            //Dispose everything
            m_passesVM?.Dispose();
        }
    }
}
