/*
 * Keeps a Chromatix module's parameter tree in step with its ISP data model, and runs test images
 * through the simulator. InitCore looks up the module's model and view model, hooks model events
 * and configuration callbacks, and LoadData restores history files and saved DC viewer folders.
 * Edits flow both ways between Module.ModuleParameter and IspCore.ModuleData: child-index paths
 * map a parameter to its XML wrapper and back, and the shared m_modifiedListener flag stops an
 * update on one side from echoing back. Test images are read as YUV or converted from JPG to
 * planar or semi-planar 4:2:0. SetupAndRunSimulation saves the scenario, runs the simulator and
 * passes its output to ResultsGenerator.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;
using comm = RalnoZa;
using dm = DataModel;
using vm = DataViewModel;
using fm = ChromatixFramework;
using dsf = ChromatixFrameworkIPE.DCImages;
using System.Xml.Linq;
using System.Linq;
using ChromatixFrameworkIPE.SimulatorResults;

namespace ChromatixFrameworkIPE
{
    /// <summary>
    /// Base for modules whose model and view model come from the ModelManager scenario. Most
    /// members need IspCore, which InitCore assigns, so Init (or a restore-point call) must run
    /// before anything that reads IspCore.
    /// </summary>
    public abstract class ChromatixIPEModel : fm.ChromatixISPModel
    {
        /// <summary>
        /// Null whenever the DC viewer item is not a DCImageVM, so ProcessImage and TargetFolder
        /// use null-conditional access and give null instead of throwing.
        /// </summary>
        public dsf.DCImageVM DCImageViewModel { get { return IspCore.DCData.DCViewerItem as dsf.DCImageVM; } }
        public comm.ChromatixYuvImage ProcessImage { get { return DCImageViewModel?.ProcessImage; } }
        /// <summary>
        /// Full path of the current processed results' target folder, or null if any link in the
        /// chain is missing.
        /// </summary>
        public string TargetFolder { get { return DCImageViewModel?.CurrentProcessedResults?.TargetFolder?.FullName; } }

        /// <summary>
        /// Supplied once by the derived class through the constructor, and used at the end of
        /// SetupAndRunSimulation to turn raw simulator output into ProcessedResults.
        /// </summary>
        public SimulatorResultsBase ResultsGenerator { get; }

        /// <summary>
        /// The overload with a dump mode also passes IspCore to the results. The folder-only
        /// overload builds results from the folder alone.
        /// </summary>
        public virtual ProcessedResults CreateProcessedResults(DirectoryInfo targetFolder, string dumpMode)
        {
            return new ProcessedResults(targetFolder, IspCore, dumpMode);
        }
        public virtual ProcessedResults CreateProcessedResults(DirectoryInfo targetFolder)
        {
            return new ProcessedResults(targetFolder);
        }
        /// <summary>
        /// Builds reader info from the module configuration. YuvType and InputType are strings
        /// parsed into the ImageDataFormat and LayoutFormat enums, and Enum.Parse throws if either
        /// string is not a member name.
        /// </summary>
        public comm.YCbCrDCImageReaderInfo GetInfo()
        {
            return new comm.YCbCrDCImageReaderInfo(
                (comm.ImageDataFormat)Enum.Parse(typeof(comm.ImageDataFormat), IspCore.Configuration.YuvType.Value),
                (comm.YCbCrImageReaderInfo.LayoutFormat)Enum.Parse(typeof(comm.YCbCrImageReaderInfo.LayoutFormat), IspCore.Configuration.InputType.Value),
                IspCore.Configuration.Width,
                IspCore.Configuration.Height,
                IspCore.Configuration.BPP, 0, 0, 0);
        }
        /// <summary>
        /// Both flags have protected setters, so only derived classes turn these options on.
        /// </summary>
        public bool ShowSaveAsVideoYUV { get; protected set; }
        public bool ShowSaveForPost { get; protected set; }

        /// <summary>
        /// DataModel
        /// </summary>
        public dm.ISPCode.ISPBaseModel IspCore { get; private set; }
        /// <summary>
        /// Assigned with IspCore in InitCore. It is used to refresh history after a simulation.
        /// </summary>
        public vm.Modules.ISPViewModel IspVM { get; private set; }

        public comm.Parameter ReservedParameter { get { return Module.ModuleParameter?.ReserveParameter; } }
        public comm.Parameter TriggerParameterRoot { get { return Module.ModuleParameter?.CoreParameter; } }
        /// <summary>
        /// The parameter that matches the model's current trigger region. It is refreshed whenever
        /// module data is reloaded or the core index changes, and it is passed to the simulator
        /// run.
        /// </summary>
        public comm.Parameter RegionParameter { get; internal set; }

        /// <summary>
        /// Each open viewer is kept once per ImageData reference, so selecting the same image again
        /// does not add a duplicate.
        /// </summary>
        public List<comm.IImageViewer> ImageViewers { get; } = new List<comm.IImageViewer>();
        public comm.IImageViewer SelectedViewer { get; private set; }
        public delegate void ImageHandler(comm.ChromatixImageData image);
        public event ImageHandler ImageSelected;

        /// <summary>
        /// Makes the viewer the current selection, registers it when no viewer for the same image
        /// data is listed, then raises ImageSelected with that data. A null viewer is ignored and
        /// leaves the selection unchanged.
        /// </summary>
        public override void OnImageSelected(comm.IImageViewer imageView)
        {
            if (imageView == null) { return; }
            SelectedViewer = imageView;
            if (!ImageViewers.Exists(viewer => viewer.ImageData == imageView.ImageData)) { ImageViewers.Add(imageView); }

            ImageSelected?.Invoke(imageView.ImageData);
        }
        /// <summary>
        /// Drops every viewer showing this image data. The selection is cleared whichever viewer
        /// was selected, so SelectedViewer can be null until the next selection.
        /// </summary>
        public override void OnImageClosed(comm.ChromatixImageData imageData)
        {
            if (imageData == null) { return; }
            ImageViewers.RemoveAll(viewer => viewer.ImageData == imageData);
            SelectedViewer = null;
        }

        /// <summary>
        /// Module Initialization
        /// </summary>
        protected int m_minFiles = 1;

        /// <summary>
        /// Passed by LoadTestImage to AddSourceImage, which decides whether a JPG is converted
        /// alone or as the first of a frame sequence.
        /// </summary>
        protected bool m_isSingleFile = false;
        /// <summary>
        /// Re-entrancy guard shared by the sync handlers. It is false while one side is writing
        /// into the other, so the change events that write raises are ignored instead of being
        /// copied back. Each handler restores it in a finally block.
        /// </summary>
        private bool m_modifiedListener = true;

        protected ChromatixIPEModel(SimulatorResultsBase resultsGenerator)
        {
            ResultsGenerator = resultsGenerator;
        }
        /// <summary>
        /// Runs once per process before the type is first used, so ModelManager log output goes to
        /// the main window's messages for all derived modules.
        /// </summary>
        static ChromatixIPEModel()
        {
            dm.ModelManager.SetLogDelegate(ModuleDataLog);
        }
        private static void ModuleDataLog(string message)
        {
            fm.ChromatixMain.Instance.UpdateMessage(message);
        }
        /// <summary>
        /// The base initialization runs first because InitCore reads Module and Block.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitCore();
        }
        /// <summary>
        /// Locks on the concrete runtime type, so instances of one derived class are serialized
        /// while different module classes do not block each other. The IspCore null check makes the
        /// body run once. If the lookup fails, IspCore stays null and a later call tries again.
        /// </summary>
        public void InitCore()
        {
            lock (GetType())
            {
                if (IspCore == null)
                {
                    var prjItem = dm.ModelManager.SetScenario(fm.ChromatixMain.Instance.Project.ProjectRoot, fm.ChromatixMain.Instance.Project.ISPName, Module.Scenario.FullName);
                    // The pipeline and module names are parsed case-insensitively from
                    // Block.Pipeline and Module.ModuleName. A null pipeline gives a null item,
                    // which the check below catches.
                    var item = prjItem.GetPipeline((dm.ISPCode.IspPipelines)Enum.Parse(typeof(dm.ISPCode.IspPipelines), Block.Pipeline.ToString(), true))?.GetModule((dm.ISPCode.IspModules)Enum.Parse(typeof(dm.ISPCode.IspModules), Module.ModuleName, true));
                    IspCore = item?.Model;
                    IspVM = item?.ViewModel as vm.Modules.ISPViewModel;

                    if (IspCore == null || IspVM == null)
                    {
                        dm.ModelManager.PrintLog($"Unable to create {Module.ModuleName} Model");
                        return;
                    }

                    // Copies the current model data into the parameter tree before any handlers
                    // are attached, so this first fill raises no sync events back into the model.
                    PostDataUpdate();

                    item.CoreIndexChanged += ModuleItem_CoreIndexChanged;
                    IspCore.ModuleDataUpdated += PostDataUpdate;
                    IspCore.ItemDataUpdated += PostItemUpdate;
                    // The model reads sensor and ROI sizes through these delegates, which ask the
                    // current sensor at each call instead of caching a value. The ROI getters
                    // return the full sensor width and height.
                    IspCore.Configuration.SensorWidth = GetSensorWidth;
                    IspCore.Configuration.SensorHeight = GetSensorHeight;
                    IspCore.Configuration.ROIWidth = GetROIWidth;
                    IspCore.Configuration.ROIHeight = GetROIHeight;
                    // The model invokes these delegates for its load-image and simulate commands,
                    // which lands in the virtual methods below so derived classes can override
                    // them.
                    IspCore.LoadTestImage = LoadTestImage;
                    IspCore.Simulate = Simulate;
                    Module.ModuleParameter.ValueChanged += ModuleParameter_ValueChanged;
                    Module.ModuleParameter.ArrayCountChanged += ModuleParameter_ArrayCountChanged;

                    // LoadData runs after all handlers are attached. PostInit is the last step and
                    // is the hook derived classes override.
                    LoadData();
                    PostInit();
                }
            }
        }
        /// <summary>
        /// InitCore comes first because a restore point may be taken before Init. The configuration
        /// value tree is stored under the module name, the ISPBaseModel type name and the "Config"
        /// key.
        /// </summary>
        public override void OnCreateRestorePoint(comm.IValueStore createPoint)
        {
            InitCore();

            base.OnCreateRestorePoint(createPoint);

            createPoint.SetValue(null, null, Module.ModuleName, nameof(dm.ISPCode.ISPBaseModel), "Config", IspCore.Configuration.Node.ValueTree);
        }
        /// <summary>
        /// Reads the stored configuration XML with the current value tree as the last argument,
        /// then parses it and applies its root element to the configuration node. A string that is
        /// not valid XML makes XDocument.Parse throw.
        /// </summary>
        public override void OnLoadRestorePoint(comm.IValueStore loadPoint)
        {
            InitCore();

            base.OnLoadRestorePoint(loadPoint);

            string cfg = loadPoint.GetValue(null, null, Module.ModuleName, nameof(dm.ISPCode.ISPBaseModel), "Config", IspCore.Configuration.Node.ValueTree);
            IspCore.Configuration.Node.SetElements(XDocument.Parse(cfg).Root);
        }
        /// <summary>
        /// Detaches the two model handlers attached in InitCore and disposes the model. The same
        /// per-type lock as InitCore is taken.
        /// </summary>
        public override void OnDestroy()
        {
            lock (GetType())
            {
                if (IspCore != null)
                {
                    IspCore.ModuleDataUpdated -= PostDataUpdate;
                    IspCore.ItemDataUpdated -= PostItemUpdate;
                    IspCore.Dispose();
                }
            }
        }

        private int GetSensorWidth()
        {
            var sensor = fm.ChromatixMain.Instance.GetCurrentSensor();
            return sensor.Width;
        }
        private int GetSensorHeight()
        {
            var sensor = fm.ChromatixMain.Instance.GetCurrentSensor();
            return sensor.Height;
        }

        private int GetROIWidth()
        {
            var sensor = fm.ChromatixMain.Instance.GetCurrentSensor();
            return sensor.Width;
        }
        private int GetROIHeight()
        {
            var sensor = fm.ChromatixMain.Instance.GetCurrentSensor();
            return sensor.Height;
        }

        /// <summary>
        /// Opens the image picker via AddSourceImage and logs completion whether or not the user
        /// picked a file.
        /// </summary>
        protected virtual void LoadTestImage()
        {
            AddSourceImage(m_isSingleFile);
            dm.ModelManager.PrintLog($"{IspCore.ModuleName} Load Test Image finished");
        }
        /// <summary>
        /// Runs the simulator on the current DC image, then refreshes the view model's history.
        /// </summary>
        protected virtual void Simulate()
        {
            RunSimulator(DCImageViewModel);
            IspVM.HistoryUpdate();
            dm.ModelManager.PrintLog($"{IspCore.ModuleName} Simulate finished");
        }

        /// <summary>
        /// Rebuilds all DC data from disk. History files are read into HistoryFiles and HistoryData
        /// in the same order, so an index in one list matches the other.
        /// </summary>
        private void LoadData()
        {
            //History
            IspCore.DCData.HistoryFiles.Clear();
            IspCore.DCData.HistoryData.Clear();
            if (Directory.Exists(IspCore.DCData.History.FullName))
            {
                foreach (string file in Directory.GetFiles(IspCore.DCData.History.FullName))
                {
                    IspCore.DCData.HistoryFiles.Add(file);
                    IspCore.DCData.HistoryData.Add(File.ReadAllText(file));
                }
            }

            //_DCViewer(s)
            IspCore.DCData.DCImageViewModels.Clear();
            // Viewer folders end in "_DCViewer" and are sorted by name, so they load in a stable
            // order.
            if (Directory.Exists(IspCore.SaveFolder.FullName))
            {
                List<DirectoryInfo> dcViewerFolders = new List<DirectoryInfo>(IspCore.SaveFolder.GetDirectories("*_DCViewer"));
                dcViewerFolders.Sort((d1, d2) => d1.Name.CompareTo(d2.Name));
                foreach (DirectoryInfo directory in dcViewerFolders)
                {
                    try
                    {
                        // A folder without DCViewer.xml is deleted, unless its name equals the
                        // History folder's name, and then skipped.
                        FileInfo file = new FileInfo(Path.Combine(directory.FullName, "DCViewer.xml"));
                        if (!file.Exists)
                        {
                            if (directory.Name != IspCore.DCData.History.Name)
                            {
                                dm.Utils.IOUtils.DeleteRecursive(file.Directory);
                            }
                            continue;
                        }
                        // A view model is kept only when its file yields at least one processed
                        // result. Any exception is logged for that folder and loading goes on with
                        // the next one.
                        dsf.DCImageVM dcImageViewModel = new dsf.DCImageVM(this, file);
                        if (dcImageViewModel.ProcessedResultsList.Count > 0)
                        {
                            IspCore.DCData.AddDCImageViewModels(dcImageViewModel);
                        }
                    }
                    catch (Exception ex)
                    {
                        dm.ModelManager.PrintLog(ex.Message, false);
                    }
                }
            }

            //ChromatixConfiguration
            ModuleItem_CoreIndexChanged(null);

            // ModuleItem_CoreIndexChanged(null) is called for its side effect of refreshing
            // RegionParameter from the current core. OnDataChanged then signals that all data has
            // been reloaded.
            IspCore.OnDataChanged();
        }

        public virtual void PostInit() { }

        /// <summary>
        /// With saveScenario the model of every module in every pipeline of the scenario is saved,
        /// skipping ISPOrphanModel entries. Otherwise only this module's model is saved.
        /// </summary>
        public void Save(bool saveScenario = false)
        {
            if (saveScenario)
            {
                foreach (var pipeline in IspCore.Scenario.GetPipelines())
                {
                    foreach (var module in pipeline.GetModules())
                    {
                        if (module.Model is dm.ISPCode.ISPOrphanModel) { continue; }
                        module.Model.Save();
                    }
                }
            }
            else
            {
                IspCore.Save();
            }
        }

        /// <summary>
        /// Reports a message on every call where the parameter tree is null, so callers can use it
        /// as a guard without writing their own message.
        /// </summary>
        private bool VerifyModuleParameter()
        {
            if (Module.ModuleParameter == null)
            {
                fm.ChromatixMain.Instance.UpdateMessage($"Error: Module.ModuleParameter value is null at {Module.ModuleName}");
            }
            return Module.ModuleParameter != null;
        }
        /// <summary>
        /// Copies the whole model into the parameter tree. The reserve and core value trees are
        /// each turned into ASCII bytes and read back through ReadXML. A missing tree leaves that
        /// parameter branch unchanged, and RegionParameter is refreshed only when core data exists.
        /// The flag keeps parameter change events raised by ReadXML from writing back into the
        /// model.
        /// </summary>
        private void PostDataUpdate()
        {
            if (VerifyModuleParameter() && m_modifiedListener && IspCore.ModuleData != null)
            {
                try
                {
                    m_modifiedListener = false;

                    Block.Enabled = IspCore.Enabled;
                    string reserveData = IspCore.ModuleData.Reserve?.ValueTree;
                    string triggerData = IspCore.ModuleData.Core?.Node?.ValueTree;

                    if (reserveData != null)
                    {
                        using (var stream = new MemoryStream(System.Text.Encoding.ASCII.GetBytes(reserveData)))
                        {
                            using (var sr = new StreamReader(stream))
                            {
                                Module.ModuleParameter.ReserveParameter.ReadXML(sr);
                            }
                        }
                    }
                    if (triggerData != null)
                    {
                        using (var stream = new MemoryStream(System.Text.Encoding.ASCII.GetBytes(triggerData)))
                        {
                            using (var sr = new StreamReader(stream))
                            {
                                Module.ModuleParameter.CoreParameter.ReadXML(sr);
                            }
                        }
                        RegionParameter = GetParalelParameter(IspCore.ModuleData.Core.Region);
                    }
                }
                finally
                {
                    m_modifiedListener = true;
                }
            }
        }
        /// <summary>
        /// Maps the model's current region wrapper to its parameter. It is null when there is no
        /// core or region.
        /// </summary>
        private void ModuleItem_CoreIndexChanged(dm.Modules.TriggerData obj)
        {
            RegionParameter = GetParalelParameter(IspCore.ModuleData?.Core?.Region);
        }

        /// <summary>
        /// Builds the child-index path from the module root parameter down to sender. It walks up
        /// through parents and stops at the module parameter's ID or at the root. A level whose
        /// name starts with "mod_" and whose parent's first child name ends in "_data" adds no
        /// index. The list is built leaf first, then reversed. For example, a parameter that is
        /// child 2 of child 1 of the root gives [1, 2]. A child not found by ID counts as index 0.
        /// </summary>
        private int[] GetParalelTree(comm.Parameter sender)
        {
            List<int> path = new List<int>();
            if (VerifyModuleParameter() && sender != null)
            {
                for (var par = sender; par?.Parent != null; par = par.Parent)
                {
                    if (par.ID == Module.ModuleParameter.ID) { break; }
                    var children = par.Parent.Children;
                    int index = 0;
                    for (int i = 0; i < children.Length; i++)
                    {
                        if (children[i].ID == par.ID) { index = i; break; }
                    }
                    if (par.Name.StartsWith("mod_") && par.Parent[0].Name.EndsWith("_data"))
                    {
                        continue;
                    }
                    else
                    {
                        path.Add(index);
                    }
                }
                path.Reverse();
            }
            return path.ToArray();
        }
        /// <summary>
        /// Follows the path through the model's XML tree from ModuleData.Node. The node reached by
        /// the last step is kept only if its name matches the parameter or the parameter's parent.
        /// This second match covers array elements, whose parent parameter corresponds to an array
        /// wrapper. If a step has no child, the walk stops at the current node, which is kept only
        /// when its name equals the parent parameter's name. Otherwise the result is null.
        /// </summary>
        private dm.Xml.XmlWrapper GetParalelXml(int[] tree, comm.Parameter sender)
        {
            dm.Xml.XmlWrapper data = IspCore.ModuleData.Node;
            for (int i = 0; i < tree.Length; i++)
            {
                if (data[tree[i]] != null)
                {
                    data = data[tree[i]];
                    if (i == (tree.Length - 1))
                    {
                        if (data.Name != sender.Name && data.Name != sender.Parent.Name)
                        {
                            data = null;
                        }
                    }
                }
                else
                {
                    if (data.Name != sender.Parent.Name)
                    {
                        data = null;
                    }
                    break;
                }
            }
            return data;
        }
        /// <summary>
        /// Reverse of the two methods above. It collects the wrapper's child indices up to the XML
        /// root, matching children by Key. After the index of a "mod_" node whose parent's first
        /// child ends in "_data", an extra 0 is added, which after the reversal lands just before
        /// that index. The path is then applied from Module.ModuleParameter downward. A result
        /// whose name differs from the wrapper's name is treated as no match and gives null.
        /// </summary>
        private comm.Parameter GetParalelParameter(dm.Xml.XmlWrapper sender)
        {
            comm.Parameter ret = null;
            if (VerifyModuleParameter() && sender != null)
            {
                List<int> tree = new List<int>();
                for (dm.Xml.XmlWrapper wrapper = sender; wrapper?.Parent != null; wrapper = wrapper.Parent)
                {
                    var children = wrapper.Parent.GetChildren();
                    int index = 0;
                    for (int i = 0; i < children.Length; i++)
                    {
                        if (children[i].Key == wrapper.Key) { index = i; break; }
                    }
                    tree.Add(index);

                    if (wrapper.Name.StartsWith("mod_") && wrapper.Parent[0].Name.EndsWith("_data"))
                    {
                        tree.Add(0);
                    }
                }
                tree.Reverse();
                ret = Module.ModuleParameter;
                for (int i = 0; i < tree.Count; i++)
                {
                    ret = ret[tree[i]];
                }
            }
            if (ret?.Name != sender?.Name) { ret = null; }
            return ret;
        }

        /// <summary>
        /// Copies one changed model item into its parameter. For an array wrapper each element is
        /// compared by its string form and only differing elements are assigned, so unchanged
        /// values raise no parameter events.
        /// </summary>
        private void PostItemUpdate(dm.Xml.XmlWrapperData sender)
        {
            comm.Parameter par;
            if (m_modifiedListener && (par = GetParalelParameter(sender)) != null)
            {
                try
                {
                    m_modifiedListener = false;
                    var wrapper = sender as dm.Xml.XmlWrapperSingle;
                    var arrWrapper = sender as dm.Xml.XmlWrapperArr;
                    if (arrWrapper != null)
                    {
                        for (int i = 0; i < arrWrapper.ArrLength; i++)
                        {
                            if (par[i].Value.ToString() != arrWrapper.GetValueString(i))
                            {
                                par[i].Value = arrWrapper.GetValueObject(i);
                            }
                        }
                    }
                    // Checked on its own, not as else-if, because the wrapper is either single or
                    // array and at most one of the casts succeeds.
                    if (wrapper != null && par.Value.ToString() != wrapper.ValueString)
                    {
                        par.Value = wrapper.ObjectValue;
                    }
                }
                finally
                {
                    m_modifiedListener = true;
                }
            }
        }

        /// <summary>
        /// Copies a UI parameter edit into the model. Array elements are written at
        /// parameter.Index, and single values through ValueString. The string form is compared
        /// first so an equal value causes no write. If no matching XML node is found, the edit
        /// stays only in the parameter tree.
        /// </summary>
        private void ModuleParameter_ValueChanged(object sender, comm.Parameter parameter)
        {
            if (VerifyModuleParameter() && m_modifiedListener)
            {
                int[] path = GetParalelTree(parameter);
                dm.Xml.XmlWrapper data = GetParalelXml(path, parameter);
                if (data != null)
                {
                    try
                    {
                        m_modifiedListener = false;
                        var wrapper = data as dm.Xml.XmlWrapperSingle;
                        var arrWrapper = data as dm.Xml.XmlWrapperArr;
                        if (arrWrapper != null && parameter.Value.ToString() != arrWrapper.GetValueString(parameter.Index))
                        {
                            arrWrapper.SetValueString(parameter.Index, parameter.Value.ToString());
                        }
                        else if (wrapper != null && parameter.Value.ToString() != wrapper.ValueString)
                        {
                            wrapper.ValueString = parameter.Value.ToString();
                        }
                    }
                    finally
                    {
                        m_modifiedListener = true;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors a region being added or removed in a parameter array. The path is taken from the
        /// element just before index. On removal the last step moves up by one so that it points at
        /// the removed element, which the model still holds. For example, removing index 3 looks up
        /// element 2's path [.., 2] and uses [.., 3].
        /// </summary>
        private void ModuleParameter_ArrayCountChanged(object sender, comm.Parameter parameter, int index, bool add)
        {
            if (VerifyModuleParameter() && m_modifiedListener)
            {
                try
                {
                    m_modifiedListener = false;
                    int[] path = GetParalelTree(parameter[index - 1]);
                    if (!add) path[path.Length - 1]++;
                    dm.Xml.XmlWrapper data = GetParalelXml(path, parameter);

                    if (add)
                    {
                        // On add, the mod holding the matching XML is split. The sibling region
                        // after it is looked up by incrementing the last step of the mod's tree
                        // path. Then the Start and End values of that region's parent mod, and of
                        // each ancestor mod, are copied into their matching parameters so the UI
                        // shows the recomputed bounds.
                        var mod = IspCore.ModuleData.Core.GetModByXml(data);
                        mod.Split();

                        path = mod.TreePath;
                        path[path.Length - 1]++;
                        mod = IspCore.ModuleData.Core.GetRegion(path).ParentMod;
                        while (mod != null)
                        {
                            for (int i = 0; i < mod.Start.Length; i++)
                            {
                                var start = mod.Start[i];
                                var end = mod.End[i];
                                GetParalelParameter(start).Value = start.ObjectValue;
                                GetParalelParameter(end).Value = end.ObjectValue;
                            }
                            mod = mod.ParentMod;
                        }
                    }
                    else
                    {
                        // On removal the mod holding the matching XML is deleted with false as its
                        // only argument.
                        IspCore.ModuleData.Core.GetModByXml(data).Delete(false);
                    }
                }
                finally
                {
                    m_modifiedListener = true;
                }
            }
        }

        /// <summary>
        /// By default one frame per file in the sequence. Derived classes can count frames another
        /// way.
        /// </summary>
        protected virtual int GetVideoNumFrames(comm.ChromatixImageFrames frames)
        {
            return frames.Files.Length;
        }

        /// <summary>
        /// return null when OK or reason for failed conversion when FALSE. 
        /// </summary>
        /// <param name="jpgFile"></param>
        /// <param name="yuvPath"></param>
        /// <param name="info"></param>
        public static string JpgToYuv420(FileInfo jpgFile, string yuvPath, comm.YCbCrImageReaderInfo info)
        {
            // Converts one JPG into a planar or semi-planar 4:2:0 YUV file of 16-bit samples. It
            // returns a size or layout error without writing a file, or null on success. The image
            // must match info's Width and Height exactly. Chroma is averaged over 2x2 blocks, so
            // the code takes the width and height as even.
            String res = null;

            Image img = Image.FromFile(jpgFile.FullName);
            Bitmap rgbImg = new Bitmap(img);
            img.Dispose();
            if (rgbImg.Height != info.Height || rgbImg.Width != info.Width)
            {
                string sizeError = $"Wrong Image size. Height={rgbImg.Height}, Width={rgbImg.Width}";
                rgbImg.Dispose();
                return sizeError;
            }

            if ((info.PixelLayoutFormat != comm.YCbCrImageReaderInfo.LayoutFormat.Planar &&
                 info.PixelLayoutFormat != comm.YCbCrImageReaderInfo.LayoutFormat.Semi_Planar))
            {
                rgbImg.Dispose();
                return $"LayoutFormat not supported. LayoutFormat={info.PixelLayoutFormat}";
            }

            // (Y,U,V) image size is 3 planes
            int h = rgbImg.Height;
            // Bit depth scaling: with Bpp 10, shift is 2, maxOut is 1023 and uvAdd is 512, so an
            // 8-bit red of 255 becomes 1020. With Bpp 8, shift is 0 and the else branch shifts by
            // zero, leaving values unchanged.
            int w = rgbImg.Width;
            int yuvSize = h * w;
            int uvSize = info.ChromaHeight * info.ChromaWidth;
            int bpp = info.Bpp;
            int shift = bpp - 8;

            int minOut = 0;
            int maxOut = (1 << bpp) - 1;
            int uvAdd = 1 << (bpp - 1);

            double[,] rgb2Yuv = Rainbow.RainbowImage.transpose(Rainbow.RainbowImage.RgbToYuv, 3, 3);
            double[,] rgbaVal16bit = new double[3, yuvSize];
            for (int i = 0, k = 0; i < h; i++)
            { // Y loop
                for (int j = 0; j < w; j++, k++)
                { // X loop
                    Color rgbVal = rgbImg.GetPixel(j, i);
                    if (shift > 0)
                    {
                        rgbaVal16bit[0, k] = rgbVal.R << shift;
                        rgbaVal16bit[1, k] = rgbVal.G << shift;
                        rgbaVal16bit[2, k] = rgbVal.B << shift;
                    }
                    else
                    {
                        rgbaVal16bit[0, k] = rgbVal.R >> -shift;
                        rgbaVal16bit[1, k] = rgbVal.G >> -shift;
                        rgbaVal16bit[2, k] = rgbVal.B >> -shift;
                    }
                }
            }

            rgbImg.Dispose();

            // The conversion output is indexed [pixel, channel]. Adding uvAdd moves the signed
            // chroma to mid-range. Each value is rounded by adding 0.5 and truncating, then
            // clamped to 0..maxOut.
            var out1 = Rainbow.RainbowImage.Mol(rgbaVal16bit, Rainbow.RainbowImage.RgbToYuv, yuvSize, 3, 3);

            int[,] out2 = new int[yuvSize, 3];
            for (int k = 0; k < yuvSize; k++)
            {
                out1[k, 1] += uvAdd;
                out1[k, 2] += uvAdd;
                for (int ch = 0; ch < 3; ch++)
                {
                    int val = (int)(out1[k, ch] + 0.5);
                    if (val < minOut) val = minOut;
                    if (val > maxOut) val = maxOut;
                    out2[k, ch] = val;
                }
            }

            short[] y16 = new short[yuvSize];
            short[] u16 = new short[uvSize];
            short[] v16 = new short[uvSize];

            // 420

            for (int i = 0, k = 0, c = 0; i < h; i += 2)
            { // Y loop
                for (int j = 0; j < w; j += 2, c++)
                { // X loop
                    short u = 0, v = 0;
                    for (int l = 0; l < 2; l++, k++)
                    { // super pixel loop (2X2)
                        y16[k] = (short)out2[k, 0];
                        u += (short)out2[k, 1];
                        v += (short)out2[k, 2];
                        int k1 = k + w;
                        y16[k1] = (short)out2[k1, 0];
                        u += (short)out2[k1, 1];
                        v += (short)out2[k1, 2];
                    } // super pixel loop (2X2)
                    // lost 2 bits accuracy for U, V 
                    u /= 4;
                    v /= 4;
                    u16[c] = u;
                    v16[c] = v;
                } // X loop
                k += w;
            } // Y loop

            // Save to file
            using (BinaryWriter bw = new BinaryWriter(File.Open(yuvPath, FileMode.Create)))
            {
                // Planar writes all Y, then all U, then all V. Semi-planar writes all Y followed
                // by interleaved U,V pairs. Each sample is written as a 16-bit little-endian
                // short.
                if (info.PixelLayoutFormat == comm.YCbCrImageReaderInfo.LayoutFormat.Planar)
                {
                    for (int i = 0; i < yuvSize; i++)
                    {
                        bw.Write(y16[i]);
                    }
                    for (int i = 0; i < uvSize; i++)
                    {
                        bw.Write(u16[i]);
                    }
                    for (int i = 0; i < uvSize; i++)
                    {
                        bw.Write(v16[i]);
                    }
                }
                else if (info.PixelLayoutFormat == comm.YCbCrImageReaderInfo.LayoutFormat.Semi_Planar)
                {
                    for (int i = 0; i < yuvSize; i++)
                    {
                        bw.Write(y16[i]);
                    }
                    for (int i = 0; i < uvSize; i++)
                    {
                        bw.Write(u16[i]);
                        bw.Write(v16[i]);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Reads a test image as YUV. JPG frames are first converted into targetFolder, which is
        /// created when null. If any image is read, a ProcessedResultsFile is built from the source
        /// file name and one YUV result item. Otherwise result and the return value are both null.
        /// </summary>
        protected comm.ChromatixYuvImage ReadImage(string file, bool isSingleFile, DirectoryInfo targetFolder, out ProcessedResultsFile result, bool usePps = false)
        {
            var info = GetInfo();
            var imgFormat = comm.ChromatixImage.GetFileFormat(file);
            comm.ChromatixYuvImage yuv = null;

            // convert jpg to yuv format and continue with the yuv file
            comm.YCbCrImageReaderInfo.LayoutFormat layout = default(comm.YCbCrImageReaderInfo.LayoutFormat);

            // The OR test passes when every flag set in imgFormat is also set in the Yuv (or Jpg)
            // value, so a format with any other flag fails both tests.
            if ((imgFormat | comm.ImageFileFormat.Yuv) == comm.ImageFileFormat.Yuv)
            {
                yuv = info.ReadYUVImage(file, isSingleFile, targetFolder);
                layout = info.PixelLayoutFormat;
            }
            else if ((imgFormat | comm.ImageFileFormat.Jpg) == comm.ImageFileFormat.Jpg)
            {
                targetFolder = targetFolder ?? IspCore.CreateSimulationJpgToYuvFolder();

                List<FileInfo> files = new List<FileInfo>();
                FileInfo fileInfo = new FileInfo(file);
                if (isSingleFile)
                {
                    files.Add(fileInfo);
                }
                else
                {
                    // Without isSingleFile the chosen file stands for a frame sequence, and every
                    // file of that sequence is converted.
                    comm.ChromatixImageFrames frames = new comm.ChromatixImageFrames { Location = fileInfo };
                    files.AddRange(frames.Files);
                }
                string yuvPath = null;
                // Each frame is written as <name>.yuv in the target folder. Failed conversions are
                // only logged, and the first successful output is the one read back, which with
                // isSingleFile off is read as the start of the sequence.
                foreach (var curFile in files)
                {
                    var yuvOutPath = Path.Combine(targetFolder.FullName, curFile.Name.Remove(curFile.Name.Length - curFile.Extension.Length) + ".yuv");
                    string conversionError = JpgToYuv420(curFile, yuvOutPath, info);
                    if (conversionError != null)
                    {
                        dm.ModelManager.PrintLog(conversionError);
                    }
                    else if (yuvPath == null)
                    {
                        yuvPath = yuvOutPath;
                    }
                }
                if (yuvPath != null)
                {
                    yuv = info.ReadYUVImage(yuvPath, isSingleFile, targetFolder);
                    layout = info.PixelLayoutFormat;
                }
            }

            if (yuv != null)
            {
                SimulatorResultItemYuv resultItem = new SimulatorResultItemYuv(yuv, layout, usePps);
                result = new ProcessedResultsFile(IspCore, new FileInfo(file));
                result.AddResult(resultItem.ProcessResult(this, info, null, Path.GetFileNameWithoutExtension(file), targetFolder, result.NumOfPasses, yuv.Length));
            }
            else
            {
                result = null;
            }
            return yuv;
        }

        /// <summary>
        /// Each pick gets a new DC viewer save folder. A viewer model is created only if reading
        /// succeeds and the image has at least m_minFiles length. Cancelling the dialog does
        /// nothing.
        /// </summary>
        public void AddSourceImage(bool isSingleFile, bool usePps = true)
        {
            OpenFileDialog dlg = new OpenFileDialog() { Title = "Select a test image", Filter = comm.ChromatixImage.GetImageFormatFilters(comm.ImageFileFormat.Image) };
            if (dlg.ShowDialog() == true)
            {
                ProcessedResultsFile result;
                DirectoryInfo targetFolder = IspCore.CreateDCViewerSubSaveFolder();
                var yuv = ReadImage(dlg.FileName, isSingleFile, targetFolder, out result, usePps);
                if (yuv != null && yuv.Length >= m_minFiles)
                {
                    dsf.DCImageVM dcImageViewModel = new dsf.DCImageVM(this, targetFolder, result);
                    IspCore.DCData.AddDCImageViewModels(dcImageViewModel);
                }
            }
        }

        /// <summary>
        /// Simulator
        /// </summary>
        /// <param name="vm"></param>
        public virtual void RunSimulator(dsf.DCImageVM vm)
        {
            // A disabled block runs only if the user confirms. The frame count is clamped by
            // GetNumOfFrames, and a non-null result is saved and added to the view model. The
            // finished message is logged even when nothing ran.
            if (vm != null)
            {
                bool runSimulator = Block.Enabled == true;
                if (!runSimulator)
                {
                    string msgBoxText = "Module " + Block.ModuleName + " is disabled. Do you want to run anyhow?";
                    runSimulator = MessageBox.Show(msgBoxText, "Module disabled", MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                }
                if (runSimulator)
                {
                    DirectoryInfo outputFolder = IspCore.CreateSimulationFolder(vm);
                    var processedResult = SetupAndRunSimulation(vm.BaseImage, IspCore.DCData.DumpMode, false, GetNumOfFrames(vm.NumFramesTestInt), outputFolder);
                    if (processedResult != null)
                    {
                        processedResult.Save();
                        vm.AddImage(processedResult);
                    }
                }
            }
            dm.ModelManager.PrintLog($"Simulator finished");
        }

        /// <summary>
        /// Converts each selected TP10 file into the chosen folder using the reader info from the
        /// current configuration. Cancelling either dialog stops before any conversion.
        /// </summary>
        public void TP10ToPlaner()
        {
            OpenFileDialog dlg = new OpenFileDialog() { Title = "Select TP10 first frame", Filter = comm.ChromatixImage.GetImageFormatFilters(comm.ImageFileFormat.Yuv) };
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == true)
            {
                var folderDialog = new System.Windows.Forms.FolderBrowserDialog() { Description = "Select Planar output folder" };
                if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var file in dlg.FileNames)
                    {
                        GetInfo().TP10ToPlaner(new FileInfo(file), new DirectoryInfo(folderDialog.SelectedPath));
                    }
                }
            }
        }

        /// <summary>
        /// Clamps the requested count to the model maximum. For example, 10 requested with
        /// NumOfFramesMax 4 gives 4.
        /// </summary>
        public int GetNumOfFrames(int numOfFrames)
        {
            return Math.Min(numOfFrames, IspCore.NumOfFramesMax);
        }

        /// <summary>
        /// Rewrites every XML in the simulator pipeline folder before the run. A module_version
        /// element 1.0.0 is inserted as the first child when missing, and commas are removed from
        /// the text of leaf elements. The simulator instance is then reloaded and verified, and its
        /// frame count and stream format are set.
        /// </summary>
        public virtual void XmlsUpdate(SimulatorIO simIO)
        {
            foreach (var file in simIO.SimInstance.PipelineFolder.GetFiles("*.xml"))
            {
                XDocument doc = XDocument.Load(file.FullName);
                var version = doc.Root.Element("module_version");
                if (version == null)
                {
                    version = new XElement("module_version",
                        new XAttribute("major_revision", 1),
                        new XAttribute("minor_revision", 0),
                        new XAttribute("incr_revision", 0)
                     );
                    doc.Root.AddFirst(version);
                }
                foreach (XElement item in doc.Descendants())
                {
                    if (!item.HasElements && item.Value.Contains(",")) { item.Value = item.Value.Replace(",", ""); }
                }
                doc.Save(file.FullName);
            }
            simIO.SimInstance.Load(false);
            simIO.SimInstance.Verify(IspCore);
            simIO.SimInstance.Isp.Common_0_TopCfg_1_TotalFrameNumber.Value = simIO.NumOfFrames;
            // The stream format is 0 for planar (YYUV) and 2 for any other layout.
            simIO.SimInstance.Stream.yuvFormatType.Value = simIO.Info.PixelLayoutFormat == comm.YCbCrImageReaderInfo.LayoutFormat.Planar ? 0 : 2;
            simIO.SimInstance.Save();
        }
        /// <summary>
        /// The defaults variant does the same XML rewrite; derived classes may override it to write
        /// different values.
        /// </summary>
        public virtual void XmlsDefaultsUpdate(SimulatorIO simIO)
        {
            XmlsUpdate(simIO);
        }

        public string OutputFolder { get; private set; }
        public string OutputPrefix { get; private set; }
        /// <summary>
        /// Saves every module in the scenario first, so the simulator sees the current values, and
        /// selects the dump for the requested type. The number-of-passes message appears only when
        /// passes are not set manually. The model backup is restored after the run. For multi-frame
        /// modules with prescale, the output size becomes the full-scale size. Results are made
        /// only when targetFolder is set, and an invalid result has its folder deleted and gives
        /// null.
        /// </summary>
        public ProcessedResults SetupAndRunSimulation(comm.ChromatixYuvImage inputImage, dm.Simulator.DumpType type, bool useDefaults, int numOfFrames, DirectoryInfo targetFolder)
        {
            Save(true);

            fm.Simulation.SimulationDumpConfig.Instance.SetDump(Module, IspCore.Dumper.GetDump(type));
            SimulatorIO.XmlsUpdate xmlUpdate = useDefaults ? XmlsDefaultsUpdate : new SimulatorIO.XmlsUpdate(XmlsUpdate);
            var sensorInfo = new comm.YCbCrDCImageReaderInfo(inputImage.YuvInfo);
            if (!IspCore.Configuration.IsNumOfPassesManual)
            {
                MessageBox.Show($"Please note that Number of passes is: {IspCore.Configuration.NumOfPasses}{Environment.NewLine}Last manual value is {IspCore.Configuration.PassesManual.Value}");
            }

            ProcessedResults result = null;
            using (SimulatorIO io = new SimulatorIO(IspCore, sensorInfo, numOfFrames))
            {
                // Stage 4 is used for MFNR blend and stage 8 otherwise. It is set on the project
                // simulator before the module run.
                int mfnrStage = IspCore.IsMfnrBlend ? 4 : 8;
                fm.ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.SetMFNRStage(mfnrStage);

                io.RunModuleInternal(Block, inputImage, RegionParameter, xmlUpdate, IspCore.Module.ParentData.TargetVersion);
                // Output folder and prefix are kept as properties, so they stay available after
                // the run finishes.
                OutputFolder = io.SimInstance.Output.FullName;
                OutputPrefix = io.OutputPrefix;
            }
            IspCore.RestoreBackup();
            // Scaling info
            if (IspCore.IsMf && IspCore.Configuration.HasPreScale)
            {
                sensorInfo.Width = (IspCore.Configuration.GetFullScale(sensorInfo.Width));
                sensorInfo.Height = (IspCore.Configuration.GetFullScale(sensorInfo.Height));
            }

            if (targetFolder != null)
            {
                result = ResultsGenerator.ProcessResults(this, sensorInfo, targetFolder, OutputFolder, OutputPrefix, type.ToString(), numOfFrames);
            }
            if (result != null && !result.IsValid)
            {
                dm.Utils.IOUtils.DeleteRecursive(result.TargetFolder);
                result = null;
                MessageBox.Show($"No valid output from: {OutputFolder}");
            }
            return result;
        }

        /// <summary>
        /// Hooks with empty defaults. Derived classes return extra text for a data index, frame and
        /// component offsets.
        /// </summary>
        public virtual string GetExtraData1(ProcessedResults currentProcessedResults, int c0Offset, int c1Offset, int dcIndex, int frameIndex)
        {
            return string.Empty;
        }
        public virtual string GetExtraData2(ProcessedResults currentProcessedResults, int c0Offset, int c1Offset, int dcIndex, int frameIndex)
        {
            return string.Empty;
        }

        /// <summary>
        /// Reads an embedded resource as text, from this class's assembly by default. It returns
        /// null when no resource has that name.
        /// </summary>
        public static string CopyResourceToString(string resourceName, Assembly asm = null)
        {
            string ret = null;
            if (asm == null) { asm = typeof(ChromatixIPEModel).Assembly; }
            using (Stream stream = asm.GetManifestResourceStream(resourceName))
            {
                if (stream != null)
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        ret = sr.ReadToEnd();
                    }
                }
            }
            return ret;
        }
    }
}
