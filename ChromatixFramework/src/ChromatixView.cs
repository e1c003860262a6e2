using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using RalnoZa;

namespace ChromatixFramework
{
    /// <summary>
    /// Base class for a module's on-screen view. Every callback here is invoked on the UI thread
    /// through the dispatcher.
    /// </summary>
    public abstract class ChromatixView : UserControl, IModuleCallback
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected ChromatixView()
        {
            Info = null;
            Model = null;
            Module = null;
            Service = null;
            Host = null;
        }

        // back references to the container window/view/module
        public ViewInfo Info;
        // bit masks to signal callback types
        public uint CallbackMask;
        /// <summary>
        /// Public field that backs Model; the Model property reads and writes it with no extra
        /// logic.
        /// </summary>
        public ChromatixModel m_Model;
        public ChromatixModule Module;
        public IChromatixService Service;
        public Window Host;

        /// <summary>
        /// Property that gets and sets the chromatix model
        /// </summary>
        public ChromatixModel Model
        {
            get
            {
                return m_Model;
            }

            set
            {
                m_Model = value;
            }
        }

        public void Create()
        {
            OnCreate();
        }

        /// <summary>
        /// This is the first thing called on window creation. 
        /// Most of the back references are set up when this is called.
        /// GUI thread
        /// </summary>
        public virtual void OnCreate()
        { }

        /// <summary>
        /// Called when this view has either been shut down or destroyed. Tide up any 
        /// state that this view is expecting to be there, unsubscribe from 
        /// messages
        /// GUI thread
        /// </summary>
        public virtual void OnDestroy()
        { }

        /// <summary>
        /// Called when the current session has changed
        /// GUI thread
        /// </summary>
        /// <param name="session">The change to session</param>
        public virtual void OnSessionChanged(ISessionService session)
        { }


        /// <summary>
        /// Called when the current session has been saved
        /// GUI thread
        /// </summary>
        /// <param name="session">The session that was saved</param>
        public virtual void OnSessionSaved(ISessionService session)
        { }

        /// <summary>
        /// An image has been selected in the Image Browser
        /// GUI thread
        /// </summary>
        /// <param name="imageView">The interface to the image view</param>
        public virtual void OnImageSelected(IImageViewer imageView)
        { }

        /// <summary>
        /// An image has been closed in the Image Browser
        /// GUI thread
        /// </summary> 
        /// <param name="imageData">The closed image data</param>
        public virtual void OnImageClosed(ChromatixImageData imageData)
        { }


        /// <summary>
        /// A Parameter control has been created and selected
        /// GUI thread
        /// </summary>
        /// <param name="control">The parameter control</param>
        public virtual void OnControlSelected(Control control)
        { }

        /// <summary>
        /// A Parameter control has been closed
        /// GUI thread
        /// </summary>
        /// <param name="control">The parameter control</param>
        public virtual void OnControlClosed(Control control)
        { }

        /// <summary>
        /// A region has been selected in the image browser
        /// GUI thread
        /// </summary>
        /// <param name="module">The module that sent the event</param>
        /// <param name="parameter">The parameter the control represents</param>
        /// <param name="region">The region number selected</param>
        public virtual void OnRegionSelected(IChromatixModule module, Parameter parameter, int region)
        { }


        /// <summary> 
        /// The chromatix is about to be saved. Create and 
        /// store a view of the previous state.
        /// </summary>
        /// <param name="createPoint">The view into the restore point</param>
        public virtual void OnCreateRestorePoint(IValueStore createPoint)
        { }

        /// <summary>
        /// The chromatix has loaded a restore point. update 
        /// views to reflect the previous state 
        /// </summary>
        /// <param name="loadPoint">The restore point</param>
        public virtual void OnLoadRestorePoint(IValueStore loadPoint)
        { }

        /// <summary>
        /// Limits the text box input to integers only
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            // allow only digits on the text input
            Regex regex = new Regex("^[0-9]+$");
            // Checks each text input event on its own, so pasted text and the Delete and Backspace
            // keys do not pass through here.
            e.Handled = !regex.IsMatch(e.Text);
        }
    }
}
