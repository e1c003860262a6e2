/*
 * Loads plug-in modules from assemblies, keeps them in a ModuleCollection, and acts as the service
 * object those modules call back into. Initialize must run first: it stores the host, builds the
 * collection and the pipeline cache, and points logging and settings at folders for the
 * application. Load or LoadDll then find types named EntryPoint, call their GetModule method and
 * register each module returned, giving it the assembly version and this manager as its service.
 * Host events pass through the Send methods, which tell the host first and then each module whose
 * callback mask asks for that event; Terminate sets a flag that silences them until the next Load.
 * Settings, progress and UI requests are forwarded to the Settings singleton or to the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Resources;
using System.Threading;
using RalnoZa;

namespace ChromatixFramework
{
    /// <summary>
    /// One shared object implements all three interfaces, so the same manager is handed to every
    /// module as its Service and serves as its progress sink and value store.
    /// </summary>
    public class ModuleManager : IChromatixService, IProgress, IValueStore
    {
        /// <summary>
        /// Filled on the first read of Instance. The constructor is private, so Instance is the
        /// only way to obtain the manager.
        /// </summary>
        private static ModuleManager m_this = null;

        private string m_applicationName;
        /// <summary>
        /// Set only by SendSessionChanged, so Session returns null until the first session change
        /// has been sent.
        /// </summary>
        private ISessionService m_session;
        /// <summary>
        /// Created on demand by OpenModules or at the end of Load and never replaced once set. ISP
        /// returns null until one of those has run.
        /// </summary>
        private IISPService m_isp;
        /// <summary>
        /// Receives every host notification and UI request. It is set only by Initialize, so the
        /// members that use it need Initialize to have run first; only the UpdateProgress overloads
        /// check it for null.
        /// </summary>
        private IChromatixHost m_host;
        private ConfigManager m_config;
        private ModuleCollection m_modules;
        /// <summary>
        /// Keyed by the exact path string passed to LoadDll and filled only for pipeline
        /// extensions. A later LoadDll of the same path reuses the cached EntryPoint object and
        /// GetModule method instead of loading and scanning the assembly again.
        /// </summary>
        private NameValuePairCollection<ModuleInfo> m_pipelineMI;
        /// <summary>
        /// Lowercased paths of the log files GetFile has already opened during this run, used to
        /// choose between overwriting and appending.
        /// </summary>
        private List<string> m_logFiles;
        /// <summary>
        /// Set by Terminate and cleared again by Load. While it is true, every Send method returns
        /// without telling the host or any module.
        /// </summary>
        private bool m_terminated;
        /// <summary>
        /// Initialize appends a backslash and the application name to form the registry root handed
        /// to Settings.
        /// </summary>
        private readonly string REGISTRY_ROOT = "Software\\Talvavan";
        private readonly string LOG_EXT = ".log";
        private ModuleManager()
        {
            m_session = null;
            m_isp = null;
            m_host = null;
            m_config = null;
            m_modules = null;
            m_terminated = false;
            m_pipelineMI = null;
            m_logFiles = new List<string>();
        }

        /// <summary>
        /// The first read creates the manager, and every later read returns that same object.
        /// </summary>
        public static ModuleManager Instance
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new ModuleManager();
                }

                return m_this;
            }
        }

        /// <summary>
        /// Cache entry for one pipeline DLL: the GetModule method found on its EntryPoint type, the
        /// EntryPoint instance to invoke it on, and the assembly version string taken from the
        /// first load.
        /// </summary>
        private class ModuleInfo
        {
            public ModuleInfo(MethodInfo mi, object obj, string version)
            {
                GetModuleMI = mi;
                Obj = obj;
                Version = version;
            }

            public MethodInfo GetModuleMI
            {
                get; set;
            }

            public object Obj
            {
                get; set;
            }

            public string Version
            {
                get; set;
            }
        }

        /// <summary>
        /// Must run before Load, LoadDll, OpenModules or any Send method, because those use the
        /// collection, the cache or the host set here. Calling it again replaces the collection and
        /// starts an empty pipeline cache, so modules loaded earlier are no longer reachable
        /// through this manager.
        /// </summary>
        public void Initialize(IChromatixHost host, string applicationName)
        {
            // Get Application settings folder
            string sAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Set standard settings
            m_host = host;
            // Initialize modules
            m_modules = new ModuleCollection(m_config);
            // Starts empty, and only LoadDll adds entries to it.
            m_pipelineMI = new NameValuePairCollection<ModuleInfo>(null);

            //Save Parameters 
            m_applicationName = applicationName;
            // Settings live under AppData\Talvavan\<applicationName>, and logs under its Logs
            // subfolder. The ApplicationName property reads the field set just above.
            string sSettingsPath = Path.Combine(Path.Combine(sAppData, "Talvavan"), ApplicationName);
            // Set logging path
            Logging.LogRoot = Path.Combine(sSettingsPath, "Logs");
            // Set settings paths, registry only for compatibility
            Settings.RegistryRoot = REGISTRY_ROOT + "\\" + applicationName;
            // Example: for an application named Demo, the registry root becomes
            // Software\Talvavan\Demo and settings live in AppData\Talvavan\Demo, with logs in its
            // Logs folder.
            Settings.SettingsRoot = sSettingsPath;
        }
        /// <summary>
        /// Clears only the pipeline list inside the collection. m_pipelineMI keeps its entries, so
        /// a later LoadDll of the same pipeline path still takes the cached route.
        /// </summary>
        public void ClearPipelineModules()
        {
            m_modules.ClearPipelineModules();
        }

        /// <summary>
        /// Invokes the parameterless GetModule on obj and offers the result to the collection. Only
        /// when Add returns true are Version and Service set and Create called; a module the
        /// collection rejects is still returned, just without that setup. An exception from the
        /// invoke, the cast, Add or Create makes the method return null.
        /// </summary>
        private IChromatixModule CreateModule(MethodInfo mi, object obj, string version, ModuleType ModuleTypetoLoad)
        {
            IChromatixModule cm = null;
            try
            {
                // A return value that does not implement IChromatixModule throws an
                // InvalidCastException here and ends up in the catch below, giving null.
                cm = (IChromatixModule)mi.Invoke(obj, null);
                if (cm != null)
                {
                    if (m_modules.Add(cm, ModuleTypetoLoad))
                    {
                        cm.Version = version;
                        cm.Service = this;
                        cm.Create();
                    }
                }
            }
            catch (Exception)
            {
                cm = null;
            }
            return cm;
        }

        //code to laod a single dll from path
        public IChromatixModule LoadDll(string dllFile, ModuleType ModuleTypetoLoad)
        {
            // The result is null for a null or missing path and for any assembly that cannot be
            // loaded or reflected. Otherwise it holds the module from the last EntryPoint type
            // handled, or null if none produced one.
            IChromatixModule cm = null;

            try
            {
                if (dllFile != null && File.Exists(dllFile))
                {
                    // Cached pipeline DLLs skip Assembly.LoadFrom and the type scan entirely: the
                    // same EntryPoint object is asked for a fresh module through GetModule, and
                    // the version string stored on the first load is reused.
                    if (ModuleType.PipelineExtension == ModuleTypetoLoad && m_pipelineMI.Contains(dllFile))
                    {
                        ModuleInfo info = (ModuleInfo)m_pipelineMI[dllFile];
                        cm = CreateModule(info.GetModuleMI, info.Obj, info.Version, ModuleTypetoLoad);
                    }

                    else
                    {
                        Assembly asm;
                        try
                        {
                            // Unlike Load, which moves on to its next file, a failed load here
                            // ends the whole call with null.
                            asm = Assembly.LoadFrom(dllFile);
                        }
                        catch (FileNotFoundException)
                        {
                            return null;
                        }
                        catch (BadImageFormatException)
                        {
                            return null;
                        }
                        catch (FileLoadException)
                        {
                            return null;
                        }

                        Type[] types;
                        try
                        {
                            // ReflectionTypeLoadException means that some types in the assembly
                            // could not be loaded; the assembly is then rejected rather than
                            // working with the partial list.
                            types = asm.GetTypes();
                        }
                        catch (ReflectionTypeLoadException)
                        {
                            return null;
                        }

                        foreach (Type T in types)
                        {
                            // Matching is on the simple type name, so an EntryPoint in any
                            // namespace qualifies. If several exist, each is tried in turn and cm
                            // ends up holding the result of the last one.
                            if (T.Name == "EntryPoint")
                            {
                                // This assumes EntryPoint has a default Constructor
                                object obj = null;
                                try
                                {
                                    obj = asm.CreateInstance(T.FullName);
                                }
                                catch (Exception)
                                {
                                    /*Catch any exceptipon, but do not crash*/
                                    obj = null;
                                }
                                // An EntryPoint that cannot be created stops the scan of this
                                // assembly here, so any EntryPoint type later in the array is
                                // never tried.
                                if (obj == null)
                                {
                                    break;
                                }
                                /*Use Reflection to Get Object Method(Execute Method)*/
                                MethodInfo getModuleMI = T.GetMethod("GetModule");
                                // Without a public GetModule, cm is left as it was and the loop
                                // moves on to the next type.
                                if (getModuleMI != null)
                                {
                                    //Create main Object of DLL and check Version and other config parameters
                                    AssemblyName aName = asm.GetName();
                                    cm = CreateModule(getModuleMI, obj, aName.Version.ToString(), ModuleTypetoLoad);
                                    // An entry is added only after a successful creation and only
                                    // once per path, so a pipeline DLL whose first attempt failed
                                    // is loaded and scanned in full again on the next call.
                                    if (cm != null && ModuleType.PipelineExtension == ModuleTypetoLoad && !m_pipelineMI.Contains(dllFile))
                                    {
                                        m_pipelineMI.Add(dllFile, new ModuleInfo(getModuleMI, obj, aName.Version.ToString()));
                                    }
                                }
                            }
                        }

                    }

                }

            }
            catch (DirectoryNotFoundException)
            {
                // A DirectoryNotFoundException from any step of the load returns null instead of
                // reaching the caller.
                return null;
            }
            return cm;
        }

        /// <summary>
        /// The ISP service is created before the collection opens its modules, so ISP is already
        /// non-null while Open runs.
        /// </summary>
        public void OpenModules()
        {
            if (m_isp == null)
            {
                m_isp = new ISPService(this);
            }

            m_modules.Open();
        }

        /// <summary>
        /// Each path may be a single file, used whatever its extension, or a directory whose
        /// top-level *.dll files are scanned; a path that is neither is passed over. Unlike
        /// LoadDll, this neither reads nor fills the pipeline cache and returns nothing. It also
        /// sets Version and Service before Add, so rejected modules carry them too, while Create
        /// still runs only for accepted ones.
        /// </summary>
        public void Load(string[] modulePaths, ModuleType ModuleTypetoLoad)
        {
            IEnumerable<string> dlls;

            //Load Modules from given locations
            foreach (string path in modulePaths)
            {
                try
                {
                    dlls = null;

                    if (File.Exists(path))
                    {
                        dlls = new string[] { path };
                    }
                    else if (Directory.Exists(path))
                    {
                        //Check to see what all dll exists in the directory
                        dlls = Directory.EnumerateFiles(path, "*.dll", SearchOption.TopDirectoryOnly);
                    }
                    // dlls stays null when the path is neither an existing file nor an existing
                    // directory, and nothing is loaded for it.
                    if (dlls != null)
                    {
                        foreach (string dllFile in dlls)
                        {
                            Assembly asm;

                            try
                            {
                                // A file that cannot be loaded is skipped, and the next DLL in the
                                // list is still tried.
                                asm = Assembly.LoadFrom(dllFile);
                            }
                            catch (FileNotFoundException)
                            {
                                continue;
                            }
                            catch (BadImageFormatException)
                            {
                                continue;
                            }
                            catch (FileLoadException)
                            {
                                continue;
                            }

                            Type[] types;
                            try
                            {
                                // As in LoadDll, an assembly whose types fail to load is skipped
                                // as a whole instead of using the partial list.
                                types = asm.GetTypes();
                            }
                            catch (ReflectionTypeLoadException)
                            {
                                continue;
                            }

                            foreach (Type T in types)
                            {
                                if (T.Name == "EntryPoint")
                                {
                                    // This assumes EntryPoint has a default Constructor
                                    object obj = null;
                                    try
                                    {
                                        obj = asm.CreateInstance(T.FullName);
                                    }
                                    catch (Exception)
                                    {
                                        /*Catch any exceptipon, but do not crash*/
                                        obj = null;
                                    }
                                    // A failed EntryPoint ends the type scan of this assembly
                                    // only; the remaining DLLs in this path are still processed.
                                    if (obj == null)
                                    {
                                        break;
                                    }
                                    /*Use Reflection to Get Object Method(Execute Method)*/
                                    MethodInfo getModuleMI = T.GetMethod("GetModule");
                                    IChromatixModule cm = null;
                                    if (getModuleMI != null)
                                    {
                                        try
                                        {
                                            // Exceptions from the invoke, the cast, Add or Create
                                            // are caught below, so one failing module does not
                                            // stop the other types and files from loading.
                                            cm = (IChromatixModule)getModuleMI.Invoke(obj, null);
                                            if (cm != null)
                                            {
                                                //Create main Object of DLL and check Version and other config parameters
                                                AssemblyName aName = asm.GetName();
                                                cm.Version = aName.Version.ToString();
                                                cm.Service = this;
                                                // Create runs only for modules the collection
                                                // accepted for the requested type.
                                                if (m_modules.Add(cm, ModuleTypetoLoad))
                                                {
                                                    cm.Create();
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            /*Catch any exceptipon, but do not crash*/
                                            cm = null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The terminated flag is cleared after each path whose processing completes,
                    // so notifications work again after a Terminate. A DirectoryNotFoundException
                    // for a path skips this line for that path.
                    m_terminated = false;
                }
                catch (DirectoryNotFoundException)
                {
                }
            }
            // Created once, after all paths are processed, so a later OpenModules finds the ISP
            // service already in place.
            if (m_isp == null)
            {
                m_isp = new ISPService(this);
            }

       }

        /// <summary>
        /// Stores the session for the Session property, tells the host, then starts SessionChanged
        /// on every module whose mask includes SESSION and does not return until every one of them
        /// has signalled its event.
        /// </summary>
        public void SendSessionChanged(ISessionService session)
        {
            if (!m_terminated)
            {
                m_session = session;
                m_host.OnSessionChanged(session);
                List<IChromatixModule>[] modArray = m_modules.AllModules;

                List<ManualResetEvent> events = new List<ManualResetEvent>();

                foreach (List<IChromatixModule> mods in modArray)
                {
                    foreach(IChromatixModule mod in mods)
                    {
                        if((mod.CallbackMask & CallbackFlags.SESSION) > 0)
                        {
                            // Each subscribing module gets its own unsignalled event and must Set
                            // it when it is finished. The wait below has no timeout, so a module
                            // that never signals keeps this call from returning.
                            ManualResetEvent sessionChangedFinished = new ManualResetEvent(false);
                            events.Add(sessionChangedFinished);

                            mod.SessionChanged(session, sessionChangedFinished);
                        }
                    }
                }

                // Events are awaited in list order, polling every millisecond and pumping WPF
                // messages between polls, so work a module does on the UI thread can still run
                // while the caller waits. Example: with three subscribed modules, the call returns
                // only after all three events are set, whatever order they finish in.
                foreach(ManualResetEvent resetEvent in events)
                {
                    while (!resetEvent.WaitOne(1))
                    {
                        WPFUtilities.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same wait pattern and the same SESSION flag as SendSessionChanged, but leaves
        /// m_session unchanged.
        /// </summary>
        public void SendSessionSaved(ISessionService session)
        {
            if (!m_terminated)
            {
                m_host.OnSessionSaved(session);
                List<IChromatixModule>[] modArray = m_modules.AllModules;

                List<ManualResetEvent> events = new List<ManualResetEvent>();

                foreach (List<IChromatixModule> mods in modArray)
                {
                    foreach (IChromatixModule mod in mods)
                    {
                        if ((mod.CallbackMask & CallbackFlags.SESSION) > 0)
                        {
                            ManualResetEvent sessionChangedFinished = new ManualResetEvent(false);
                            events.Add(sessionChangedFinished);

                            mod.SessionSaved(session, sessionChangedFinished);
                        }
                    }
                }

                foreach (ManualResetEvent resetEvent in events)
                {
                    while (!resetEvent.WaitOne(1))
                    {
                        WPFUtilities.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Synchronous: each module's ImageSelected returns before the next module is called, and
        /// there are no events to wait for.
        /// </summary>
        public void SendImageSelected(IImageViewer imageView)
        {
            if (!m_terminated)
            {
                m_host.OnImageSelected(imageView);
                foreach (List<IChromatixModule> mods in m_modules.AllModules)
                {
                    foreach (IChromatixModule mod in mods)
                    {
                        if ((mod.CallbackMask & CallbackFlags.SELECTED_IMAGE) > 0)
                        {
                            mod.ImageSelected(imageView);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delivered only to modules whose mask includes the IMAGE flag, after the host has been
        /// told.
        /// </summary>
        public void SendImageClosed(ChromatixImageData imageData)
        {
            if (!m_terminated)
            {
                m_host.OnImageClosed(imageData);
                foreach (List<IChromatixModule> mods in m_modules.AllModules)
                {
                    foreach (IChromatixModule mod in mods)
                    {
                        if ((mod.CallbackMask & CallbackFlags.IMAGE) > 0)
                        {
                            mod.ImageClosed(imageData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same order as the other synchronous senders: host first, then modules with
        /// CONTROL_SELECTED.
        /// </summary>
        public void SendControlSelected(Control control)
        {
            if (!m_terminated)
            {
                m_host.OnControlSelected(control);
                foreach (List<IChromatixModule> mods in m_modules.AllModules)
                {
                    foreach (IChromatixModule mod in mods)
                    {
                        if ((mod.CallbackMask & CallbackFlags.CONTROL_SELECTED) > 0)
                        {
                            mod.ControlSelected(control);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same order, using the CONTROL_CLOSED flag.
        /// </summary>
        public void SendControlClosed(Control control)
        {
            if (!m_terminated)
            {
                m_host.OnControlClosed(control);
                foreach (List<IChromatixModule> mods in m_modules.AllModules)
                {
                    foreach (IChromatixModule mod in mods)
                    {
                        if ((mod.CallbackMask & CallbackFlags.CONTROL_CLOSED) > 0)
                        {
                            mod.ControlClosed(control);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sender module is passed on unchanged, so it receives its own RegionSelected call if
        /// its mask includes REGION_SELECTED.
        /// </summary>
        public void SendRegionSelected(IChromatixModule sender, Parameter parameter, int region)
        {
            if (!m_terminated)
            {
                m_host.OnRegionSelected(sender, parameter, region);
                foreach (List<IChromatixModule> mods in m_modules.AllModules)
                {
                    foreach (IChromatixModule mod in mods)
                    {
                        if ((mod.CallbackMask & CallbackFlags.REGION_SELECTED) > 0)
                        {
                            mod.RegionSelected(sender, parameter, region);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// create only decides which host method runs. Every module with RESTORE_POINT receives the
        /// same point and flag and must signal its own event, awaited exactly as in
        /// SendSessionChanged.
        /// </summary>
        public void SendRestorePoint(ValueStore point, bool create)
        {
            if (!m_terminated)
            {
                if (create)
                {
                    m_host.OnCreateRestorePoint(point);
                }
                else
                {
                    m_host.OnLoadRestorePoint(point);
                }

                List<IChromatixModule>[] modArray = m_modules.AllModules;
                List<ManualResetEvent> events = new List<ManualResetEvent>();

                foreach (List<IChromatixModule> mods in modArray)
                {
                    foreach (IChromatixModule mod in mods)
                    {
                        if ((mod.CallbackMask & CallbackFlags.RESTORE_POINT) > 0)
                        {
                            ManualResetEvent restorePointFinished = new ManualResetEvent(false);
                            events.Add(restorePointFinished);

                            mod.RestorePoint(point, create, restorePointFinished);
                        }
                    }
                }

                foreach (ManualResetEvent resetEvent in events)
                {
                    while (!resetEvent.WaitOne(1))
                    {
                        WPFUtilities.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Lookup is left entirely to the collection.
        /// </summary>
        public IChromatixModule FindModule(string moduleName, ParameterConfig.SelectorGroup pipeline)
        {
            return m_modules.Find(moduleName, pipeline);
        }

        public IChromatixModule FindModule(string moduleName, ParameterConfig.SelectorGroup pipeline, string scenarioFullName)
        {
            return m_modules.Find(moduleName, pipeline, scenarioFullName);
        }

        /// <summary>
        /// Each call builds a new array from the list for the requested type, so callers cannot
        /// change the collection through it. A ModuleType not named in the switch gives null.
        /// </summary>
        public IChromatixModule[] GetModules(ModuleType type, bool bFiltered)
        {
            IChromatixModule[] arr = null;

            switch (type)
            {
                case ModuleType.PipelineExtension:
                    arr = m_modules.PipelineModules.ToArray();
                    break;

                case ModuleType.TuningExtension:
                    arr = m_modules.TuningModules.ToArray();
                    break;

                case ModuleType.UtilityExtension:
                    arr = m_modules.UtilityModules.ToArray();
                    break;

                case ModuleType.TabExtension:
                    arr = m_modules.TabModules.ToArray();
                    break;
            }
            return arr;
        }

        /// <summary>
        /// The flag is set first, so Send calls made while modules shut down are dropped. The
        /// collection and ISP fields stay set afterwards; Load clears the flag again.
        /// </summary>
        public void Terminate()
        {
            m_terminated = true;
            if (m_modules != null)
            {
                m_modules.Terminate();
            }
            if (m_isp != null)
            {
                m_isp.Terminate();
            }
        }

        #region IChromatixService Members
        public ISessionService Session
        {
            get
            {
                return m_session;
            }
        }

        public IISPService ISP
        {
            get
            {
                return m_isp;
            }
        }

        /// <summary>
        /// A null module is logged with type Framework and no name; any other module as Extension
        /// with its ModuleName.
        /// </summary>
        public void WriteLog(IChromatixModule module, string category, string text)
        {
            string sType, name;
            GetModuleStrings(module, out sType, out name);
            Logging.Write(sType,name, category, text);
        }

        public string ApplicationName
        {
            get
            {
                return m_applicationName;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the host, so this needs Initialize to have run.
        /// </summary>
        public bool UILocked
        {
            get
            {
                return m_host.UILocked;
            }
            set
            {
                m_host.UILocked = value;
            }
        }

        public ConfigManager Config
        {
            get
            {
                return m_config;
            }
        }

        /// <summary>
        /// Forwarded to the host unchanged, including whether the worker runs modally.
        /// </summary>
        public void WorkerStart(IWorkerCallback callback, uint intParam, object objectParam, bool modal)
        {
            m_host.WorkerStart(callback, intParam, objectParam, modal);
        }

        /// <summary>
        /// Looks up name in the resource set with base name Chromatix.Resource embedded in the
        /// assembly containing this class. A new ResourceManager is built on every call.
        /// </summary>
        public object GetResourceObject(string name)
        {
            object retval = null;
            ResourceManager rm = new ResourceManager("Chromatix.Resource", Assembly.GetExecutingAssembly());
            if (rm != null)
            {
                retval = rm.GetObject(name);
            }
            return retval;
        }

        public Image GetResourceImage(string name)
        {
            object retval = GetResourceObject(name);
            Image img = null;
            // The comparison is on the exact runtime type, so a resource of a type derived from
            // Image is not returned and the result is null instead.
            if (retval != null && retval.GetType() == typeof(Image))
            {
                img = (Image)retval;
            }
            return img;
        }

        public System.Windows.Input.Cursor GetResourceCursor(string name)
        {
            object retval = GetResourceObject(name);
            System.Windows.Input.Cursor cur = null;
            // Exact type comparison as in GetResourceImage; any other resource type gives null.
            if (retval != null && retval.GetType() == typeof(System.Windows.Input.Cursor))
            {
                cur = (System.Windows.Input.Cursor)retval;
            }
            return cur;
        }

        /// <summary>
        /// By default the image is shown as a popup, with no marker, and added to the host's image
        /// list.
        /// </summary>
        public IImageViewer[] ShowImage(ChromatixModule module, ChromatixImage image, ImageMarkerType marker = ImageMarkerType.NoMarker, bool? popup = true, bool addToImageList = true)
        {
            return m_host.ShowImage(module, image, marker, popup, addToImageList);
        }

        public void ShowControl(ChromatixModule module, string title, Control content, bool popup = true)
        {
            m_host.ShowControl(module, title, content, popup);
        }

        public void RemoveControl(ChromatixModule module, Control content)
        {
            m_host.RemoveControl(module, content);
        }

        public void ShowView(ChromatixModule module, ViewInfo vi, bool popup = true)
        {
            m_host.ShowView(module, vi, popup);
        }

        public bool ShowHelp(string helpFile)
        {
            return m_host.ShowHelp(helpFile);
        }

        public ChromatixImageData[] GetImageList()
        {
            return m_host.GetImageList();
        }

        /// <summary>
        /// Both overloads go to Message.Show rather than to the host, so they work without
        /// Initialize.
        /// </summary>
        public void MessageBox(string message)
        {
            Message.Show(message);
        }

        public MessageResultType MessageBox(string message, string title,
                                            MessageButtonTypes buttons, MessageType type)
        {
            return Message.Show(message, title, buttons, type);
        }

        /// <summary>
        /// With an event, the wait ends early once another thread sets it, and because it is an
        /// AutoResetEvent that signal is consumed by this wait. Without one, the thread sleeps the
        /// full time.
        /// </summary>
        public void Sleep(AutoResetEvent cancelSleep, int milliseconds)
        {
            if (cancelSleep != null)
            {
                cancelSleep.WaitOne(milliseconds);
            }
            else
            {
                Thread.Sleep(milliseconds);
            }
        }
        public void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// These overloads drop progress silently when no host is set, for example before
        /// Initialize.
        /// </summary>
        public void UpdateProgress(string[] messages, int progress)
        {
            if (m_host != null)
            {
                m_host.UpdateProgress(messages, progress);
            }
        }

        public void UpdateProgress(string message, int progress)
        {
            if (m_host != null)
            {
                m_host.UpdateProgress(message, progress);
            }
        }

        public void UpdateProgress(int progress)
        {
            if (m_host != null)
            {
                m_host.UpdateProgress(progress);
            }
        }

        public void UpdateProgress(string message, IProgressMessageType type = IProgressMessageType.Text)
        {
            if (m_host != null)
            {
                m_host.UpdateProgress(message, type);
            }
        }


        #endregion

        #region IValueStore Members
        /// <summary>
        /// The IValueStore members all forward to the Settings singleton, whose settings and
        /// registry roots Initialize sets, so values read before Initialize do not use this
        /// application's folders.
        /// </summary>
        public string[] GetCategories(string scenario, string pipeline, string module)
        {
            return Settings.Instance.GetCategories(scenario, pipeline, module);
        }

        public NameValuePairCollection<object> GetValues(string scenario, string pipeline, string module, string category)
        {
            return Settings.Instance.GetValues(scenario, pipeline, module, category);
        }

        public T GetValue<T>(string scenario, string pipeline, string module, string category, string name, T defaultValue)
        {
            return Settings.Instance.GetValue<T>(scenario, pipeline, module, category, name, defaultValue);
        }

        public bool SetValue<T>(string scenario, string pipeline, string module, string category, string name, T value)
        {
            return Settings.Instance.SetValue<T>(scenario, pipeline, module, category, name, value);
        }

        public bool ValueExists(string scenario, string pipeline, string module, string category, string name)
        {
            return Settings.Instance.ValueExists(scenario, pipeline, module, category, name);
        }

        public int GetCount(string scenario, string pipeline, string module, string category, string name)
        {
            return Settings.Instance.GetCount(scenario, pipeline, module, category, name);
        }

        public object[] GetValueArray(string scenario, string pipeline, string module, string category, string name)
        {
            return Settings.Instance.GetValueArray(scenario, pipeline, module, category, name);
        }

        public T[] GetValueArray<T>(string scenario, string pipeline, string module, string category, string name)
        {
            return Settings.Instance.GetValueArray<T>(scenario, pipeline, module, category, name);
        }

        public bool SetValueArray(string scenario, string pipeline, string module, string category, string name, object[] values)
        {
            return Settings.Instance.SetValueArray(scenario, pipeline, module, category, name, values);
        }

        public bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, T[] values)
        {
            return Settings.Instance.SetValueArray<T>(scenario, pipeline, module, category, name, values);
        }

        public bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, List<T> values)
        {
            return Settings.Instance.SetValueArray<T>(scenario, pipeline, module, category, name, values);
        }

        /// <summary>
        /// These read-only properties report the current state of the Settings singleton, not
        /// anything stored in this manager.
        /// </summary>
        public string FileName
        {
            get
            {
                return Settings.Instance.FileName;
            }
        }

        public string Scenario
        {
            get
            {
                return Settings.Instance.Scenario;
            }
        }

        public string Pipeline
        {
            get
            {
                return Settings.Instance.Pipeline;
            }
        }

        public string Module
        {
            get
            {
                return Settings.Instance.Module;
            }
        }

        public string Name
        {
            get
            {
                return Settings.Instance.Name;
            }
        }

        public DateTimeOffset Date
        {
            get
            {
                return Settings.Instance.Date;
            }
        }

        public bool IsGlobal
        {
            get
            {
                return Settings.Instance.IsGlobal;
            }
        }

        public bool VSModified
        {
            get
            {
                return Settings.Instance.VSModified;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Returns Framework with a null name when module is null, and otherwise Extension with the
        /// module's ModuleName.
        /// </summary>
        private void GetModuleStrings(IChromatixModule module, out string sType, out string name)
        {
            name = null;

            //Frameworkclass will never write to the log, only extensions.
            sType = "Framework";
            if(module != null)
            {
                name = module.ModuleName;
                sType = "Extension";
            }
        }

        /// <summary>
        /// Builds AppData\Talvavan\&lt;app&gt;\&lt;Type&gt; Logs\&lt;module&gt;\&lt;Type&gt;.log.
        /// The first open of a path in this run truncates the file, and later opens append. Paths
        /// are tracked in lowercase, so a difference only in case does not start a new file.
        /// </summary>
        private StreamWriter GetFile(IChromatixModule module, string category)
        {
            StreamWriter sw = null;
            string sType, name;

            GetModuleStrings(module, out sType, out name);
            /* Open the file. Create if not existing, otherwise append */
            try
            {
                // This path is built here independently of Logging.LogRoot, which Initialize
                // points at the plain Logs folder.
                string sFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                sFilePath = Path.Combine(sFilePath, "Talvavan");
                /* Create this directory if needed: Application Settings*/
                sFilePath = Path.Combine(sFilePath, ApplicationName);
                /* Create this directory if needed: Logs */
                sFilePath = Path.Combine(sFilePath, sType + " Logs");
                // The type folder is created first, so the module folder below can be created
                // inside it.
                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }
                /* Create this directory if needed: Path (Moved from valueFile) */
                if (!String.IsNullOrWhiteSpace(name))
                {
                    // A blank module name leaves the file directly in the type folder, for example
                    // ...\Framework Logs\Framework.log for framework entries.
                    sFilePath = Path.Combine(sFilePath, name);
                }
                if (!Directory.Exists(sFilePath))
                {
                    Directory.CreateDirectory(sFilePath);
                }
                /* Create File: Path (Moved from valueFile) */
                if (!String.IsNullOrWhiteSpace(sType))
                {
                    // GetModuleStrings always sets sType to Framework or Extension, so the file is
                    // named after the type; Default is reached only for a blank type.
                    sFilePath = Path.Combine(sFilePath, sType);
                }
                else
                {
                    sFilePath = Path.Combine(sFilePath, "Default");
                }
                sFilePath += LOG_EXT;

                // Example: the first call for a module named Denoise overwrites ...\Extension
                // Logs\Denoise\Extension.log, and later calls in the same run append to it.
                bool bCreate = (m_logFiles.Find(x => x == sFilePath.ToLower()) == null);
                /* First Check, if we need to start a new file. Append the File if Needed*/
                sw = new StreamWriter(sFilePath, !bCreate);

                if (bCreate)
                {
                    m_logFiles.Add(sFilePath.ToLower());
                }

            }
            catch (Exception)
            {
            }
            // Any IO or path error is swallowed and gives null, so a caller must check the result;
            // the writer is not kept here, so the caller has to dispose it.
            return sw;
        }
        #endregion

        /// <summary>
        /// Returns the live collection itself, so changes made through it affect what the Send
        /// methods notify.
        /// </summary>
        public ModuleCollection AllModules
        {
            get { return m_modules; }
        }
    }
}
