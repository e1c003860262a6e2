using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using RalnoZa;

namespace ChromatixFramework
{
    /// <summary>
    /// Base class for a plug-in module. Host events are queued by the public callback methods and
    /// run later on the module's own STA thread, which hands each event to the module, then the
    /// model, then every live view on the WPF dispatcher.
    /// </summary>
    public class ChromatixModule : IChromatixModule, IModuleCallback
    {
        // bit masks to signal callback types
        public virtual uint CallbackMask
        {
            get
            {
                // The result is the union of the module's own mask and the mask rebuilt from the
                // model and live views in GetView and ReleaseView, so the setter alone cannot
                // clear bits that the views still ask for.
                return m_viewCallbackMask | m_callbackMask;
            }
            set
            {
                m_callbackMask = value;
            }
        }

        /// <summary>
        /// Stays 0.0.0 until a non-null ModuleParameter is assigned, and returns to 0.0.0 when the
        /// parameter is set back to null.
        /// </summary>
        public Version ModuleVersion { get; private set; } = m_noVersion;


        /// <summary>
        /// A single shared instance, so every module without a parameter reports the same Version
        /// object.
        /// </summary>
        private static readonly Version m_noVersion = new Version(0, 0, 0);

        /// <summary>
        /// Constructor
        /// </summary>
        public ChromatixModule()
        {
            m_callbackMask = 0;
            m_viewCallbackMask = 0;
            m_terminated = false;
            m_moduleParameter = null;
            m_scenario = null;

            // The queue is only touched under m_callbackMutex, because the host threads enqueue
            // while the callback thread dequeues.
            m_callbacks = new Queue<CallbackEvent>();
            m_callbackMutex = new ChromatixMutex();
            m_viewMutex = new ChromatixMutex();
            // Auto reset, so one Set wakes the thread once; the thread then drains the whole
            // queue, which covers several enqueues that arrived together.
            m_threadEvent = new AutoResetEvent(false);
            // The callback thread holds this mutex for its whole life, and Destroy uses it to tell
            // when the thread has exited.
            m_threadRunning = new Mutex();
            m_thread = null;

            m_views = new List<ChromatixView>();
        }

        // properties associated with this module
        protected ModuleType m_moduleType;
        protected uint m_callbackMask;
        protected uint m_viewCallbackMask;
        protected string m_name;
        protected string m_moduleName;
        protected string[] m_moduleNameList;
        protected string m_description;
        protected ChromatixProject.ProjectScenario m_scenario;
        protected string m_version;
        protected ChromatixModel m_model;
        protected ViewInfo[] m_viewInfo;
        protected Parameter m_moduleParameter;
        protected IChromatixService m_service;

        // threads, synchronization and callback queues
        protected Thread m_thread;
        protected bool m_terminated;
        protected AutoResetEvent m_threadEvent;
        protected AutoResetEvent m_completeEvent;
        protected Mutex m_threadRunning;
        protected Queue<CallbackEvent> m_callbacks;
        protected ChromatixMutex m_callbackMutex;
        protected ChromatixMutex m_viewMutex;

        // list of views currently created
        // access to this list must be inside the view mutex
        private List<ChromatixView> m_views;

        #region IChromatixModule interface definition
        /// <summary>
        /// Property that gets the display name of the module
        /// </summary>
        public string DisplayName
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// Property that gets and sets the unique module name
        /// </summary>
        public string ModuleName
        {
            get
            {
                return m_moduleName;
            }
            set
            {
                m_moduleName = value;
            }
        }

        /// <summary>
        /// Property that gets the unique module name list
        /// </summary>
        public string[] ModuleNameList
        {
            get
            {
                return m_moduleNameList;
            }
        }

        /// <summary>
        /// Human readable description of the module
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
        }

        /// <summary>
        /// Property that gets the type of chromatix module
        /// </summary>
        public ModuleType Type
        {
            get
            {
                return m_moduleType;
            }
        }

        /// <summary>
        /// Access to the chromatix model
        /// </summary>
        public ChromatixModel Model
        {
            get
            {
                return m_model;
            }
        }

        /// <summary>
        /// The scenario that this module was loaded for. 
        /// currently must be set after module load and prior to OnCreate, OnGetView
        /// </summary>
        public ChromatixProject.ProjectScenario Scenario
        {
            get
            {
                return m_scenario;
            }
            set
            {
                m_scenario = value;
            }
        }

        /// <summary>
        /// The name of the scenario the module was loaded for
        /// </summary>
        public string ScenarioName
        {
            get
            {
				if(m_scenario!=null)
					return m_scenario.Name;
                return null;
            }
        }

        /// <summary>
        /// The full name of the scenario the module was loaded for
        /// </summary>
        public string ScenarioFullName
        {
            get
            {
				if(m_scenario!=null)
					return m_scenario.FullName;
                return null;
            }
        }

        /// <summary>
        /// The views supported by this module
        /// </summary>
        public ViewInfo[] Views
        {
            get
            {
                return m_viewInfo;
            }
        }

        /// <summary>
        /// When set, the module parameter can not be changed
        /// </summary>
        public bool FreezeModuleParameter { get; set; } = false;

        /// <summary>
        /// the parameter that holds the module wide parameter information
        /// </summary>
        public Parameter ModuleParameter
        {
            get
            {
                return m_moduleParameter;
            }
            set
            {
                // While frozen, assignments are dropped silently: the value, ModuleVersion and the
                // event all stay unchanged.
                if(!FreezeModuleParameter)
                { 
                    m_moduleParameter = value;

                    // Patch is cast to int for System.Version. GetPatchVersion casts the same
                    // value to ushort instead, so a large Patch can read differently through the
                    // two paths.
                    ModuleVersion = m_moduleParameter == null ? m_noVersion :
                                new Version(m_moduleParameter.Version.Major,
                                            m_moduleParameter.Version.Minor,
                                            (int)m_moduleParameter.Version.Patch);

                    // Raised on every unfrozen assignment, including null and a value equal to the
                    // current one.
                    ModuleParameterChanged?.Invoke(this, new EventArgs());
                }
            }

        }

        /// <summary>
        ///  This function retrieves the parameter set major version number.
        /// </summary>
        /// <returns> The parameter set version number</returns>
        public virtual ushort GetMajorVersion()
        {
            if(m_moduleParameter != null)
                return m_moduleParameter.Version.Major;
            else
                return 0;
        }

        /// <summary>
        ///  This function retrieves the parameter set minor version number.
        /// </summary>
        /// <returns> The parameter set version number</returns>
        public virtual ushort GetMinorVersion()
        {
            if(m_moduleParameter != null)
                return m_moduleParameter.Version.Minor;
            else
                return 0;
        }

        /// <summary>
        ///  This function retrieves the parameter set patch version number.
        /// </summary>
        /// <returns> The parameter set version number</returns>
        public virtual ushort GetPatchVersion()
        {
            if (m_moduleParameter != null)
                return (ushort)m_moduleParameter.Version.Patch;
            else
                return 0;
        }

        public event EventHandler ModuleParameterChanged;

        /// <summary>
        /// reference to the chromatix service
        /// </summary>
        public IChromatixService Service
        {
            set
            {
                m_service = value;
            }
            get
            {
                return m_service;
            }
        }

        /// <summary>
        /// the version number of the loaded module
        /// </summary>
        public string Version
        {
            get
            {
                return m_version;
            }
            set
            {
                m_version = value;
            }
        }

        /// <summary>
        /// Setup  the Chromatix Module
        /// </summary>
        /// <param name="type">The type of this module</param>
        /// <param name="displayName">The name of this module</param>
        /// <param name="uniqueName">The unique module name</param>
        /// <param name="chromatixModel">The model used by this module</param>
        /// <param name="views">The view hosts supported by this module</param>
        /// <param name="description">The description of this module</param>
        public void Setup(ModuleType type,
               string displayName,
               string uniqueName,
               ChromatixModel chromatixModel,
               ViewInfo[] views,
               string description = null)
        {
            m_moduleType = type;
            m_name = displayName;
            m_moduleName = uniqueName;
            m_moduleNameList = null;
            m_description = description != null ?  description : displayName;
            m_model = chromatixModel;
            m_viewInfo = views;
            if(m_model != null )
            {
                // Service is copied at Setup time, so a Service assigned later only reaches the
                // model through Create, which copies it again.
                m_model.Service = Service;
                m_model.Module = this;
            }

            // set the back reference for views 
            if (m_viewInfo != null && m_viewInfo.Length > 0)
            {
                int nCount = 0;
                if (m_viewInfo != null)
                {
                    foreach (ViewInfo info in m_viewInfo)
                    {
                        // Index follows array order, 0..n-1, and GetView later uses the same value
                        // to look up Views[index].
                        info.Index = nCount++;
                        info.Module = this;
                    }
                }
            }
        }

        /// <summary>
        /// Setup  the Chromatix Module
        /// </summary>
        /// <param name="type">The type of this module</param>
        /// <param name="displayName">The name of this module</param>
        /// <param name="uniqueName">The list of unique module names that support this IspModule</param>
        /// <param name="chromatixModel">The model used by this module</param>
        /// <param name="views">The view hosts supported by this module</param>
        /// <param name="description">The description of this module</param>
        public void Setup(ModuleType type,
                  string displayName,
                  string[] uniqueName,
                  ChromatixModel chromatixModel,
                  ViewInfo[] views,
                  string description = null)
        {
            m_moduleType = type;
            m_name = displayName;
            // The two Setup overloads are mutually exclusive: this one clears ModuleName and the
            // other clears ModuleNameList, so exactly one of the two is set.
            m_moduleName = null;
            m_moduleNameList = uniqueName;
            m_description = description != null ? description : displayName;
            m_model = chromatixModel;
            m_viewInfo = views;
            if (m_model != null)
            {
                m_model.Service = Service;
                m_model.Module = this;
            }

            // set the back reference for views 
            if (m_viewInfo != null && m_viewInfo.Length > 0)
            {
                int nCount = 0;
                if (m_viewInfo != null)
                {
                    foreach (ViewInfo info in m_viewInfo)
                    {
                        info.Index = nCount++;
                        info.Module = this;
                    }
                }
            }
        }


        /// <summary>
        /// Should relavent GUI elements be displayed.
        /// This lets the host ignore GUI callbacks but still 
        /// perform model operations
        /// </summary>
        public virtual bool Visible { get { return true; } }

        /// <summary>
        /// assumes that the calling function has the mutex
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public virtual ChromatixView OnGetView(int nIndex)
        {
            return null;
        }

        /// <summary>
        /// assumes that the calling function has the mutex
        /// </summary>
        /// <param name="view"></param>
        public virtual void OnReleaseView(ChromatixView view)
        {
        }

        /// <summary>
        /// This is the first call back to the module, Init() will be called afterwards
        /// This may be called on a non GUI thread so everything that happens in OnCreate 
        /// should be dispatched to other threads that need it. 
        /// </summary>
        public virtual void OnCreate()
        {
        }

        /// <summary>
        /// This will be called when Chromatix is terminating, storing should be performed here. 
        /// This may be called on a non GUI thread so everything that happends in OnDestroy should
        /// be dispatched to other threads that need it.
        /// </summary>
        public virtual void OnDestroy()
        {
        }

        /// <summary>
        /// This function is called after OnCreate. 
        /// This may be called on a non GUI thread so everything that happends in OnInit should
        /// be dispatched to other threads that need it. check Visible == true if you are doing 
        /// GUI stuff
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// The module should save its state. No parameters are passed as configuration of the 
        /// module with the useful information at save time is not known at module creation time.
        /// This will be called when a view is destroyed as its possibly last possibility to see
        /// what is happening. This may be called on a non GUI thread so everything that 
        /// happends in OnDestroy should be dispatched to other threads that need it
        /// </summary>
        public virtual void Save()
        {
        }

        /// <summary>
        /// Called when the current session has changed, but before the data needed by 
        /// the session has been read.
        /// Run on the context of the module thread.
        /// Gui thread blocks until this function exits
        /// This may be called on a non GUI thread so everything that 
        /// happends in OnSessionChanged should be dispatched to other 
        /// threads that need it. check Visible == true
        /// if you are doing GUI stuff
        /// </summary>
        /// <param name="session">The change to session</param>
        public virtual void OnSessionChanged(ISessionService session)
        {
        }


        /// <summary>
        /// Called when the current session has been saved.
        /// Run on the context of the module thread.
        /// Gui thread blocks until this function exits
        /// This may be called on a non GUI thread so everything that 
        /// happends in OnSessionSaved should be dispatched to other 
        /// threads that need it. check Visible == true
        /// if you are doing GUI stuff
        /// </summary>
        /// <param name="session">The session that was saved</param>
        public virtual void OnSessionSaved(ISessionService session)
        { }

        /// <summary>
        /// An image has been selected in the Image Browser.
        /// Run on the context of the module thread.
        /// Gui thread blocks until this function exits
        /// This may be called on a non GUI thread so everything that 
        /// happends in OnImageSelected should be dispatched to other 
        /// threads that need it. check Visible == true
        /// if you are doing GUI stuff
        /// </summary>
        /// <param name="imageView">The interface to the image view</param>
        public virtual void OnImageSelected(IImageViewer imageView)
        { }

        /// <summary>
        /// An image has been closed in the Image Browser.
        /// Run on the context of the module thread.
        /// Gui thread blocks until this function exits
        /// This may be called on a non GUI thread so everything that 
        /// happends in OnImageClosed should be dispatched to other
        /// threads that need it. check Visible == true
        /// if you are doing GUI stuff.
        /// </summary>
        /// <param name="imageData">The closed image data</param>
        public virtual void OnImageClosed(ChromatixImageData imageData)
        { }

        /// <summary>
        /// A Parameter control has been created and selected.
        /// Run on the context of the module thread.
        /// Gui thread blocks until this function exits
        /// This may be called on a non GUI thread so everything that 
        /// happends in OnControlSelected should be dispatched to other 
        /// threads that need it. check Visible == true
        /// if you are doing GUI stuff.
        /// </summary>
        /// <param name="control">The parameter control</param>
        public virtual void OnControlSelected(Control control)
        { }

        /// <summary>
        /// A Parameter control has been closed.
        /// Run on the context of the module thread.
        /// Gui thread blocks until this function exits
        /// This may be called on a non GUI thread so everything that 
        /// happends in OnControlClosed should be dispatched to other 
        /// threads that need it. check Visible == true
        /// if you are doing GUI stuff.
        /// </summary>
        /// <param name="control">The parameter control</param>
        public virtual void OnControlClosed(Control control)
        { }

        /// <summary>
        /// A region has been selected in the image browser. 
        /// Run on the context of the module thread.
        /// Gui thread blocks until this function exits. 
        /// This may be called on a non GUI thread so everything that 
        /// happends in OnRegionSelected should be dispatched to other 
        /// threads that need it. check Visible == true
        /// if you are doing GUI stuff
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
        #endregion

        #region call backs from chromatix.
        public ChromatixView GetView(int index)
        {
            // OnGetView is called outside the view mutex, even though its summary says the caller
            // holds it.
            ChromatixView view = OnGetView(index);

            // add the view to the list currently active so that it can 
            // receive notification.
            if (view != null)
            {
                // The list is changed under the view mutex because the callback thread walks
                // m_views while it holds this same mutex. Without it the foreach on that thread
                // could throw on a modified collection.
                m_viewMutex.WaitOne();
                m_views.Add(view);

                // reacc the call back mask
                m_viewCallbackMask = 0;
                if (Model != null)
                    m_viewCallbackMask |= Model.CallbackMask;

                foreach (ChromatixView v in m_views)
                {
                    if (v != null)
                        m_viewCallbackMask |= v.CallbackMask;
                }
                m_viewMutex.ReleaseMutex();

                // Back references are set after the view is visible to the callback thread, so an
                // event dispatched in between can reach a view whose Model and Module are still
                // null.
                view.Service = Service;
                // Throws if index is outside Views, even though OnGetView already returned a view
                // for it.
                view.Info = Views[index];
                view.Model = Model;
                view.Module = this;

                // Invoke is synchronous, so GetView only returns after the view and the model have
                // finished their create handlers on the UI thread.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    view.OnCreate();
                    if (Model != null)
                        Model.OnCreateView(view);
                }));
            }
            return view;
        }

        public void ReleaseView(ChromatixView view)
        {
            m_viewMutex.WaitOne();
            // Removing a view that is not in the list does nothing, but the view is still
            // destroyed and its back references cleared below.
            m_views.Remove(view);

            // recalculate the calback mask
            m_viewCallbackMask = 0;
            if (Model != null)
                m_viewCallbackMask |= Model.CallbackMask;

            foreach (ChromatixView v in m_views)
            {
                if (v != null)
                    m_viewCallbackMask |= v.CallbackMask;
            }
            m_viewMutex.ReleaseMutex();

            // The view is first taken out of the list so no further events reach it; only then is
            // it released and destroyed.
            OnReleaseView(view);
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                view.OnDestroy();
            }));

            // The back references are cleared after OnDestroy so that the view can still use them
            // during teardown.
            view.Info = null;
            view.Model = null; 
            view.Module = null;
            view.Service = null;
            view.Host = null;
        }

        /// <summary>
        /// This creates the calback thread
        /// CALL BACK CODE !!
        /// </summary>
        public void Create()
        {
            // Calling Create a second time throws. Destroy never resets m_thread, so a destroyed
            // module cannot be created again.
            if (m_thread == null)
            {
                m_terminated = false;
                m_thread = new Thread(CallbackThread);
                // STA so that the callbacks on this thread may create or touch COM and WPF objects
                // that require a single-threaded apartment.
                m_thread.SetApartmentState(ApartmentState.STA);
                m_thread.Name = ModuleName;
                m_thread.Start();

                // OnCreate runs on the caller's thread, not on the callback thread, and possibly
                // while the thread is already waiting for events.
                OnCreate();

                if (Model != null)
                {
                    Model.Service = Service;
                    Model.OnCreate();
                }
            }
            else
            {
                throw new InvalidOperationException("Module " + ModuleName + " already created.");
            }
        }

        /// <summary>
        /// This terminates the calback thread
        /// CALL BACK CODE !!
        /// </summary>
        public void Destroy()
        {
            // The parameter is unfrozen first so that the null assignment is not ignored; this
            // also raises ModuleParameterChanged.
            FreezeModuleParameter = false;
            ModuleParameter = null;

            if (m_terminated == false)
            {
                // stop the call back thread
                m_terminated = true;
                // Wakes the thread so it sees m_terminated. Any events still queued are dropped,
                // and their wait events are never set.
                m_threadEvent.Set();

                // wait for the thread to terminate 
                do
                {
                    // Messages are pumped while waiting, so a callback blocked in a
                    // Dispatcher.Invoke to this UI thread can finish. Without this the shutdown
                    // would deadlock.
                    WPFUtilities.DoEvents();
                } while (m_threadRunning.WaitOne(1) == false);
                // The mutex is acquired only to detect that the thread has exited, so it is
                // released again straight away.
                m_threadRunning.ReleaseMutex();

                // cleanup model and views
                OnDestroy();
                Model?.OnDestroy();

                m_viewMutex.WaitOne();
                // Each view's OnDestroy is isolated by the try/catch below, so one failing view
                // cannot stop the others from being destroyed.
                foreach (ChromatixView view in m_views)
                {
                    if (view != null)
                    {
                        try
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                try
                                {
                                    view.OnDestroy();
                                }
                                catch
                                {
                                    // catch all exception in Ondestroy callback so 
                                    // the one module doesn't hose the rest of chromatix
                                }
                            }));
                        }
                        catch
                        {
                            // catch all exception around Application destroy so 
                            // the one module doesn't hose the rest of chromatix
                        }
                    }
                }
                m_viewMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="session"></param>
        public void SessionChanged(ISessionService session, ManualResetEvent waitEvent)
        {
            // Only queues the event. waitEvent, if not null, is set once the handlers have run,
            // which lets the host block until they finish.
            EnqueueCallack(new CallbackEvent(session, false, waitEvent));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="session"></param>
        void DoSessionChanged(ISessionService session)
        {
            // call the registered callbacks
            OnSessionChanged(session);
            Model?.OnSessionChanged(session);

            // Runs on the callback thread, which already holds the view mutex, so m_views cannot
            // change during this loop.
            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    // Each view is invoked synchronously on the UI thread, one after the other, in
                    // list order.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        view.OnSessionChanged(session);
                    }));
                }
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="session"></param>
        public void SessionSaved(ISessionService session, ManualResetEvent waitEvent)
        {
            EnqueueCallack(new CallbackEvent(session, true, waitEvent));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="session"></param>
        void DoSessionSaved(ISessionService session)
        {
            // call the registered callbacks
            OnSessionSaved(session);
            Model?.OnSessionSaved(session);

            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        view.OnSessionSaved(session);
                    }));
                }
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="imageView"></param>
        public void ImageSelected(IImageViewer imageView)
        {
            EnqueueCallack(new CallbackEvent(imageView));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="imageView"></param>
        void DoImageSelected(IImageViewer imageView)
        {
            // call the registered callbacks
            OnImageSelected(imageView);
            Model?.OnImageSelected(imageView);

            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        view.OnImageSelected(imageView);
                    }));
                }
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="imageData"></param>
        public void ImageClosed(ChromatixImageData imageData)
        {
            EnqueueCallack(new CallbackEvent(imageData));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="imageData"></param>
        void DoImageClosed(ChromatixImageData imageData)
        {
            // call the registered callbacks
            OnImageClosed(imageData);

            // perform the model callbacks
            Model?.OnImageClosed(imageData);

            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        view.OnImageClosed(imageData);
                    }));
                }
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="control"></param>
        public void ControlSelected(Control control)
        {
            EnqueueCallack(new CallbackEvent(control, false));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="control"></param>
        void DoControlSelected(Control control)
        {
            // call the registered callbacks
            OnControlSelected(control);

            // perform the model callbacks
            Model?.OnControlSelected(control);

            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        view.OnControlSelected(control);
                    }));
                }
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="control"></param>
        public void ControlClosed(Control control)
        {
            EnqueueCallack(new CallbackEvent(control, true));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="control"></param>
        void DoControlClosed(Control control)
        {
            // call the registered callbacks
            OnControlClosed(control);

            // perform the model callbacks
            Model?.OnControlClosed(control);

            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        view.OnControlClosed(control);
                    }));
                }
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="module"></param>
        /// <param name="parameter"></param>
        /// <param name="region"></param>
        public void RegionSelected(IChromatixModule module, Parameter parameter, int region)
        {
            EnqueueCallack(new CallbackEvent(module, parameter, region));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="module"></param>
        /// <param name="parameter"></param>
        /// <param name="region"></param>
        void DoRegionSelected(IChromatixModule module, Parameter parameter, int region)
        {
            // call the registered callbacks
            OnRegionSelected(module, parameter, region);

            // perform the model callbacks
            Model?.OnRegionSelected(module, parameter, region);

            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        view.OnRegionSelected(module, parameter, region);
                    }));
                }
            }
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="rp"></param>
        public void RestorePoint(IValueStore rp, bool create, ManualResetEvent waitEvent)
        {
            // create picks OnCreateRestorePoint or OnLoadRestorePoint when the event is handled;
            // waitEvent behaves as for SessionChanged.
            EnqueueCallack(new CallbackEvent(rp, create, waitEvent));
        }

        /// <summary>
        /// CALL BACK CODE !!
        /// </summary>
        /// <param name="rp"></param>
        void DoRestorePoint(IValueStore rp, bool create)
        {
            // call the registered callbacks
            if(create)
            {
                OnCreateRestorePoint(rp);

                // perform the model callbacks
                Model?.OnCreateRestorePoint(rp);
            }
            else
            {
                OnLoadRestorePoint(rp);

                // perform the model callbacks
                Model?.OnLoadRestorePoint(rp);
            }

            foreach (ChromatixView view in m_views)
            {
                if (view != null)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        if (create)
                            view.OnCreateRestorePoint(rp);
                        else
                            view.OnLoadRestorePoint(rp);
                    }));
                }
            }
        }
        #endregion

        #region Call back handling
        /// <summary>
        /// This thread monitors the call back queue and 
        /// performs the callbacks
        /// </summary>
        protected void CallbackThread()
        {
            // Held until the loop ends, so that Destroy can wait for the thread to exit.
            m_threadRunning.WaitOne();
            while (m_terminated == false)
            {
                m_threadEvent.WaitOne();
                if ((m_terminated == false) && (m_callbacks != null))
                {
                    // The count is read without the callback mutex. DequeueCallack checks it again
                    // under the lock, but evt can still be null if the queue empties in between.
                    while (m_callbacks.Count > 0)
                    {
                        CallbackEvent evt = DequeueCallack();
                        // Stops mid-queue on shutdown; the remaining events are never dispatched.
                        if (m_terminated == true)
                            break;
                        // Held for the whole dispatch, which blocks GetView and ReleaseView until
                        // the model and all views have handled the event.
                        m_viewMutex.WaitOne();
                        try
                        {
                        switch (evt.Type)
                        {
                            case CallbackEvent.Callback.SessionChanged:
                                DoSessionChanged(evt.O1 as ISessionService);
                                break;
                            case CallbackEvent.Callback.SessionSaved:
                                DoSessionSaved(evt.O1 as ISessionService);
                                break;
                            case CallbackEvent.Callback.ImageSelected:
                                DoImageSelected(evt.O1 as IImageViewer);
                                break;
                            case CallbackEvent.Callback.ImageClosed:
                                DoImageClosed(evt.O1 as ChromatixImageData);
                                break;
                            case CallbackEvent.Callback.ControlSelected:
                                DoControlSelected(evt.O1 as Control);
                                break;
                            case CallbackEvent.Callback.ControlClosed:
                                DoControlClosed(evt.O1 as Control);
                                break;
                            case CallbackEvent.Callback.RegionSelected:
                                DoRegionSelected(evt.O1 as IChromatixModule,
                                                 evt.O2 as Parameter, (int)evt.O3);
                                break;
                            case CallbackEvent.Callback.RestorePoint:
                                DoRestorePoint(evt.O1 as IValueStore, (bool)evt.O2);
                                break;
                        }
                        }
                        catch
                        {
                            // catch all exception in the callbacks so 
                            // the one module doesn't hose the rest of chromatix
                        }
                        m_viewMutex.ReleaseMutex();

                        // Set after the mutex is released, so a host waiting on it may add or
                        // remove views straight away.
                        if (evt.WaitEvent != null)
                            evt.WaitEvent.Set();

                    }
                }
            }
            m_threadRunning.ReleaseMutex();
        }

        /// <summary>
        /// queue a callback
        /// </summary>
        /// <param name="callback"></param>
        void EnqueueCallack(CallbackEvent callback)
        {
            // Events that arrive after Destroy has started are dropped and their wait events are
            // never set, so a host waiting on one would wait forever.
            if (m_terminated == false)
            {
                m_callbackMutex.WaitOne();
                m_callbacks.Enqueue(callback);
                m_callbackMutex.ReleaseMutex();
                // Signalled outside the lock; the auto-reset event merges several Sets into one
                // wake-up.
                m_threadEvent.Set();
            }
        }

        /// <summary>
        /// dequeu the callback
        /// </summary>        
        CallbackEvent DequeueCallack()
        {
            CallbackEvent callback = null;
            m_callbackMutex.WaitOne();
            if (m_callbacks.Count > 0)
            {
                callback = m_callbacks.Dequeue();
            }
            m_callbackMutex.ReleaseMutex();
            return callback;
        }
        #endregion
    }
}
