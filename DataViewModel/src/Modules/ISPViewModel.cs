/*
 * Presents one ISP module model to a WPF view. It exposes the configuration wrappers, the region
 * and reserve nodes for the chosen pass, DC viewer and history state, and command objects built in
 * the constructor. Most properties read straight through to Model, Model.DCData or the
 * configuration and hold no state of their own. The view is updated by Refresh, called when the
 * model's data or DC image view model changes or when the pass index moves, and by targeted
 * notifications for resolution and DC viewer changes. Dialogs are kept at most one per type until
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using DataModel;
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Simulator;
using DataModel.Utils;
using DataModel.Xml;
using DataViewModel.Controls;

namespace DataViewModel.Modules
{
    public class ISPViewModel : BaseViewModel
    {
        /// <summary>
        /// Stored inverted: IsEnabled returns its negation, so the default false means enabled.
        /// </summary>
        private bool m_isLock;

        protected readonly ISPConfiguration m_config;

        public TriggerVMRoot TriggersData { get; }
        public ICommand ReservedParameters { get; protected set; }
        public ICommand RegionParameters { get; protected set; }
        public ICommand ResetData { get; }
        public ICommand SaveData { get; }
        public ICommand LoadTestImage { get; }
        public ICommand Simulate { get; }
        public ICommand DeleteDCData { get; }
        public ICommand ClearImagesMemory { get; }
        public ICommand LoadHistoryXml { get; }


        public Visibility ReservedButtonVisibility => Model.Reserve != null ? Visibility.Visible : Visibility.Collapsed;

        public Visibility RegionButtonVisibility => Model.Region != null ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Visible from major version 2 upward; IsV3 likewise from 3, so a version 3 module shows
        /// both.
        /// </summary>
        public Visibility IsV2 => Model.ModuleVersion.Major >= 2 ? Visibility.Visible : Visibility.Collapsed;

        public Visibility IsV3 => Model.ModuleVersion.Major >= 3 ? Visibility.Visible : Visibility.Collapsed;

        public bool? IsDefault => (ScenarioType == ProjectItemData.ScenarioTypes.Default);

        /// <summary>
        /// Reads null and ignores writes while no DC viewer item is selected; the notification is
        /// raised only when the value is stored.
        /// </summary>
        public virtual string NumFramesTest
        {
            get
            {
                return DCViewerItem?.NumFramesTest;
            }
            set
            {
                if (DCViewerItem != null)
                {
                    DCViewerItem.NumFramesTest = value;
                    OnPropertyChanged("NumFramesTest");
                }
            }
        }


        /// <summary>
        /// False only for a non-MF model whose selected DC viewer item has more than one input
        /// frame; otherwise true, including when no item is selected. For example, a non-MF model
        /// with 3 input frames gives false.
        /// </summary>
        public bool? EditInputFrames => (!Model.IsMf && DCViewerItem != null && DCViewerItem.InputFrames > 1) ? false : true;

        public string LoadToolTip => "Load Xml for current image and override the latest data of the current region.";

        /// <summary>
        /// Both null and false lock the view; only true unlocks it.
        /// </summary>
        public bool? IsEnabled
        {
            get { return !m_isLock; }
            set
            {
                m_isLock = value != true;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public ProjectItemData.ScenarioTypes ScenarioType => Model.Scenario.ScenarioType;


        /// <summary>
        /// A null value from a binding is stored as false. Setting it re-raises the text and both
        /// visibilities that derive from the same configuration flag, so the DC viewer and the
        /// extra area swap places.
        /// </summary>
        public bool? ShowHideDCViewer
        {
            get
            {
                return m_config.ShowHideDCViewer.Value;
            }
            set
            {
                m_config.ShowHideDCViewer.Value = (value == true);

                OnPropertyChanged("ShowHideDCViewerTXT");
                OnPropertyChanged(nameof(ShowHideDCViewer));
                OnPropertyChanged("DCViewerVisibility");
                OnPropertyChanged("ExtraVisibility");
            }
        }

        public string ShowHideDCViewerTXT => m_config.ShowHideDCViewer.Value ? HideDCViewerTXT : ShowDCViewerTXT;

        public virtual string ShowDCViewerTXT => "Show DC Viewer";

        public virtual string HideDCViewerTXT => "Hide DC Viewer";

        public Visibility DCViewerVisibility => m_config.ShowHideDCViewer.Value ? Visibility.Visible : Visibility.Collapsed;

        public Visibility ExtraVisibility => m_config.ShowHideDCViewer.Value ? Visibility.Collapsed : Visibility.Visible;

        public XmlWrapperEnum InputType => m_config.InputType;
        public XmlWrapperEnum YuvType => m_config.YuvType;
        public XmlWrapperEnum Bpp => m_config.Bpp;
        public XmlWrapperEnum Passes => m_config.Passes;
        public XmlWrapperEnum Resolution => m_config.Resolution;
        public XmlWrapperFix ManualResolution_Width => m_config.ManualResolution_Width;
        public XmlWrapperFix ManualResolution_Height => m_config.ManualResolution_Height;
        /// <summary>
        /// Width and height are recomputed from the resolution info on every read;
        /// Resolution_ValueUpdated re-raises them when the resolution changes.
        /// </summary>
        public string AutoResolution_Width => m_config.GetResolutionWidth(m_config.ResolutionInfo).ToString();
        public string AutoResolution_Height => m_config.GetResolutionHeight(m_config.ResolutionInfo).ToString();
        /// <summary>
        /// Exactly one of the auto and manual resolution panels is visible, depending on whether
        /// ResolutionInfo is Manual.
        /// </summary>
        public Visibility AutoResolutionVisible => m_config.ResolutionInfo != ISPConfiguration.SensoreUsageType.Manual ? Visibility.Visible : Visibility.Collapsed;
        public Visibility ManualResolutionVisible => m_config.ResolutionInfo == ISPConfiguration.SensoreUsageType.Manual ? Visibility.Visible : Visibility.Collapsed;

        public ISPBaseModel Model { get; }

        public ISPRef IspRef { get; set; }

        public Visibility VisiblePasses => Model.HasPasses ? Visibility.Visible : Visibility.Collapsed;


        private int m_passIndex;
        /// <summary>
        /// Accepts only 0 to 3, and only when the model has passes; repeated or out-of-range values
        /// are dropped silently. A change calls Refresh so that RegionNode and ReserveNode re-read
        /// the arrays for the new pass.
        /// </summary>
        public int PassIndex
        {
            get => m_passIndex;
            set
            {
                if (!Model.HasPasses || m_passIndex == value || value < 0 || value >= 4)
                {
                    return;
                }
                m_passIndex = value;
                Refresh();
            }
        }

        /// <summary>
        /// With passes, the node comes from the Regions entry at PassIndex and is null if that
        /// entry is null; without passes, it comes from the single Region. ReserveNode follows the
        /// same rule.
        /// </summary>
        public XmlWrapper RegionNode => Model.HasPasses ? Model.Regions[PassIndex]?.Node : Model.Region?.Node;
        public XmlWrapper ReserveNode => Model.HasPasses ? Model.Reserves[PassIndex]?.Node : Model.Reserve?.Node;
        /// <summary>
        /// Highest pass value: NumOfPasses of 3 gives (Pass)2.
        /// </summary>
        public Pass PassMax => (Pass)(Model.Configuration.NumOfPasses - 1);

        /// <summary>
        /// Keyed by the dialog type's full name, so CreateDialog keeps at most one dialog of each
        /// type.
        /// </summary>
        private readonly Dictionary<string, SingletonDialog> m_dialogs = new Dictionary<string, SingletonDialog>();

        public ISPViewModel(ISPBaseModel model)
        {
            Model = model;

            m_config = model.Configuration;
            // TriggersData is built only when both the module core and the configuration exist;
            // otherwise it stays null.
            if (model.ModuleData?.Core != null && model.Configuration != null)
            {
                TriggersData = new TriggerVMRoot(model.ModuleData.Core, model.Configuration.TriggersStartEndIndexes);
            }

            ResetData = new ResetDataCommand(this);
            SaveData = new SaveDataCommand(this);
            LoadTestImage = new LoadTestImageCommand(this);
            Simulate = new SimulateCommand(this);
            DeleteDCData = new DeleteDCDataCommand(this);
            ClearImagesMemory = new ClearImagesMemoryCommand(this);
            LoadHistoryXml = new LoadHistoryXmlCommand(this);

            if (m_config != null)
            {
                // Removing before adding keeps the handler from being attached twice to the same
                // source; the same applies to the model events below.
                m_config.Resolution.ValueUpdated -= Resolution_ValueUpdated;
                m_config.Resolution.ValueUpdated += Resolution_ValueUpdated;
            }

            model.DataChanged -= Model_DataChanged;
            model.DataChanged += Model_DataChanged;
            Model.DCData.DCImageVMChanged -= DCData_DCImageVMChanged;
            Model.DCData.DCImageVMChanged += DCData_DCImageVMChanged;
        }

        private void DCData_DCImageVMChanged(IDCImageVM obj)
        {
            Refresh();
        }

        protected void Model_DataChanged()
        {
            Refresh();
        }

        private void Resolution_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            OnPropertyChanged(nameof(AutoResolution_Width));
            OnPropertyChanged(nameof(AutoResolution_Height));
            OnPropertyChanged(nameof(ManualResolutionVisible));
            OnPropertyChanged(nameof(AutoResolutionVisible));
        }

        /// <summary>
        /// If a dialog of type T is recorded, it is returned and items are ignored. Otherwise the
        /// method looks up a public constructor that matches the runtime types of items in order,
        /// builds the dialog, gives it this view model, shows it and records it. If no constructor
        /// matches, a message box appears and null is returned. Items must not contain null,
        /// because GetType is called on each one.
        /// </summary>
        public SingletonDialog CreateDialog<T>(params object[] items) where T : SingletonDialog
        {
            var dialogType = typeof(T);
            if (!m_dialogs.TryGetValue(dialogType.FullName, out SingletonDialog dialog))
            {
                var data = new Type[items.Length];
                for (int i = 0, ie = items.Length; i < ie; i++)
                {
                    data[i] = items[i].GetType();
                }

                ConstructorInfo ci = dialogType.GetConstructor(data);
                dialog = ci?.Invoke(items) as SingletonDialog;

                if (dialog != null)
                {
                    dialog.SetView(this);
                    dialog.Show();
                    m_dialogs.Add(dialogType.FullName, dialog);
                }
                else
                {
                    MessageBox.Show($"Failed to load dialog {dialogType.FullName}");
                }
            }

            return dialog;
        }

        /// <summary>
        /// Only drops the dictionary entry, so the next CreateDialog of that type builds a new
        /// dialog.
        /// </summary>
        private void CloseDialog(string key)
        {
            if (m_dialogs.ContainsKey(key))
            {
                m_dialogs.Remove(key);
            }
        }

        /// <summary>
        /// Uses the instance's runtime type, which matches the CreateDialog key only when the
        /// dialog is exactly of type T.
        /// </summary>
        internal void CloseDialog(SingletonDialog dialog)
        {
            CloseDialog(dialog.GetType().FullName);
        }

        public void CloseDialog<T>() where T : SingletonDialog
        {
            CloseDialog(typeof(T).FullName);
        }

        #region HistoryXml
        /// <summary>
        /// The history properties pass through to the model's DC data and raise nothing themselves;
        /// HistoryUpdate re-raises all three after changes made there.
        /// </summary>
        public List<string> HistoryFiles => Model.DCData.HistoryFiles;

        public int HistoryIndex
        {
            get => Model.DCData.HistoryIndex;
            set => Model.DCData.HistoryIndex = value;
        }

        public string HistoryItem
        {
            get => Model.DCData.HistoryItem;
            set => Model.DCData.HistoryItem = value;
        }

        public void HistoryUpdate()
        {
            OnPropertyChanged("HistoryFiles");
            OnPropertyChanged("HistoryIndex");
            OnPropertyChanged("HistoryItem");
        }

        public class LoadHistoryXmlCommand : ISPCommand
        {
            public LoadHistoryXmlCommand(ISPViewModel vm) : base(vm, null)
            {
            }

            /// <summary>
            /// Loads the history XML through DC data, then logs the finish with the module name.
            /// </summary>
            protected override void RunISPCommand()
            {
                m_vm.Model.DCData.LoadHistoryXml();
                ModelManager.PrintLog($@"{m_vm.Model.ModuleName} Load Xml finished", false);
            }
        }
        #endregion

        #region Dumps

        public List<DumpType> DumpModes => Model.DCData.DumpModes;

        public int DumpLevelIndex
        {
            get => Model.DCData.DumpLevelIndex;
            set => Model.DCData.DumpLevelIndex = value;
        }

        #endregion

        #region DCViewer
        /// <summary>
        /// Copies the collection into a new array on every read.
        /// </summary>
        public IDCImageVM[] DCImageViewModels => Model.DCData.DCImageViewModels.ToArray();

        public int DCViewerIndex
        {

            get => Model.DCData.DCViewerIndex;
            set => Model.DCData.DCViewerIndex = value;
        }

        public IDCImageVM DCViewerItem
        {
            get => Model.DCData.DCViewerItem;
            set => Model.DCData.DCViewerItem = value;
        }

        public class LoadTestImageCommand : ISPCommand
        {
            public LoadTestImageCommand(ISPViewModel vm) : base(vm, null)
            {
            }

            /// <summary>
            /// Invokes the model's delegate only if one is set; the Simulate command below follows
            /// the same rule.
            /// </summary>
            protected override void RunISPCommand()
            {
                m_vm.Model.LoadTestImage?.Invoke();
            }
        }

        public class SimulateCommand : ISPCommand
        {
            public SimulateCommand(ISPViewModel vm) : base(vm, null)
            {
            }

            protected override void RunISPCommand()
            {
                m_vm.Model.Simulate?.Invoke();
            }
        }

        public class DeleteDCDataCommand : ISPCommand
        {
            public DeleteDCDataCommand(ISPViewModel vm) : base(vm, null)
            {
            }

            protected override void RunISPCommand()
            {
                // Removes the DC image view model that is currently selected in DC data.
                m_vm.Model.DCData.RemoveCurrentDCImageViewModel();
            }
        }

        public class ClearImagesMemoryCommand : ISPCommand
        {
            public ClearImagesMemoryCommand(ISPViewModel vm) : base(vm, null)
            {
            }

            protected override void RunISPCommand()
            {
                // Clears image memory in DC data, then logs the finish with the module name.
                m_vm.Model.DCData.ClearImagesMemory();
                ModelManager.PrintLog($@"{m_vm.Model.ModuleName} Clear Images Memory finished", false);
            }
        }
        #endregion
    }
}
