/*
 * Exposes the TF module's tuning actions to the view as commands and binds a few TF settings to
 * the view. The constructor keeps the TF ISP model and its TF configuration, then creates one
 * command per action, each given this view model. When run, a command casts the view model's
 * IspRef to TFRef and calls one TFRef method, doing nothing if the cast fails. The bound
 * properties read and write the stored model and configuration directly, and the setters raise the
 * change themselves.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataModel.ISPCode;
using DataModel.ProjectItems;
using AnrTfCore;
using AnrTfGui;
using DataModel.Xml;
using DataViewModel.Modules;
using TfCore;

namespace TfGui
{
    /// <summary>
    /// View model for the module screen, wiring each tuning action to a command on the module
    /// reference.
    /// </summary>
    public class TFMainVM : ANRTFMainVM
    {
        /// <summary>
        /// Kept as the derived type, so TF-only members such as IsMfnrBlend, NumFramesCalibrate and
        /// DisableRegistration are reached without casting the base model.
        /// </summary>
        private readonly TFISPModel m_tfCore;
        /// <summary>
        /// Comes from TfConfig, an "as" cast, so FishEye works only when the model's configuration
        /// is a TFConfiguration.
        /// </summary>
        private readonly TFConfiguration m_tfConfig;

        public ICommand LoadMCCImage { get; }
        public ICommand LoadFlatImage { get; }
        public ICommand Calibrate { get; }
        public ICommand CalibrateLnr { get; }
        public ICommand BasicLevel { get; }
        public ICommand BaseFunctions { get; }
        public ICommand FilterStrength { get; }
        public ICommand BlendFactor { get; }
        public ICommand Lnr { get; }
        public ICommand Options { get; }
        public ICommand LocalMotionCompensation { get; }
        public ICommand TP10ToPlaner { get; }
        /// <summary>
        /// Computed on each get and never announced as changed here, so the view picks up a new
        /// IsMfnrBlend only when it re-reads the property.
        /// </summary>
        public Visibility MFNRBlendShow => m_tfCore.IsMfnrBlend ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// LMC is shown only for module major version 2 or higher and only when the model is not
        /// multi-frame.
        /// </summary>
        public Visibility IsLMC => Model.ModuleVersion.Major >= 2 && !Model.IsMf ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// A null from the view is stored as false.
        /// </summary>
        public bool? FishEye { get => m_tfConfig.FishEye.Value; set { if (value != m_tfConfig.FishEye.Value) { m_tfConfig.FishEye.Value = value == true; OnPropertyChanged(nameof(FishEye)); } } }
        /// <summary>
        /// Text that does not parse leaves the frame count unchanged, but still raises change so
        /// the view re-reads the stored count.
        /// </summary>
        public string NumFramesCalibrate { get => m_tfCore.NumFramesCalibrate.ToString(); set { if (int.TryParse(value, out int res)) { m_tfCore.NumFramesCalibrate = res; } OnPropertyChanged(nameof(NumFramesCalibrate)); } }
        /// <summary>
        /// Unlike FishEye, this setter writes and raises the change even when the value is the
        /// same; a null from the view is stored as false.
        /// </summary>
        public bool? DisableRegistration { get => m_tfCore.DisableRegistration; set { m_tfCore.DisableRegistration = value == true; OnPropertyChanged(nameof(DisableRegistration)); } }

        /// <summary>
        /// The model goes to the base first, so the base members are set up before the fields below
        /// are assigned.
        /// </summary>
        public TFMainVM(TFISPModel tfCore) : base(tfCore)
        {
            m_tfCore = tfCore;
            m_tfConfig = tfCore.TfConfig;

            ReservedParameters = new ReservedParametersCommand(this);
            RegionParameters = new CoreParametersCommand(this);
            
            // Each command holds this view model and looks up IspRef only when it runs, not here,
            // so a reference set after construction is the one used.
            LoadMCCImage = new LoadMCCImageCommand(this);
            LoadFlatImage = new LoadFlatImageCommand(this);
            Calibrate = new CalibrateCommand(this);
            CalibrateLnr = new CalibrateLnrCommand(this);
            BasicLevel = new BasicLevelCommand(this);
            BaseFunctions = new BaseFunctionsCommand(this);
            FilterStrength = new FilterStrengthCommand(this);
            BlendFactor = new BlendFactorCommand(this);
            Lnr = new LnrCommand(this);
            Options = new OptionsCommand(this);
            LocalMotionCompensation = new LocalMotionCompensationControlCommand(this);
            TP10ToPlaner = new TP10ToPlanerCommand(this);
        }

        /// <summary>
        /// Calls TFRef.FilterStrength; the commands after it follow the same pattern, each calling
        /// a single TFRef method.
        /// </summary>
        public class FilterStrengthCommand : ISPCommand
        {
            public FilterStrengthCommand(TFMainVM tfMainVM) : base(tfMainVM, null) { }

            /// <summary>
            /// If IspRef is not a TFRef the command does nothing; the same holds for the commands
            /// below.
            /// </summary>
            protected override void RunISPCommand() => (m_vm.IspRef as TFRef)?.FilterStrength();
        }

        public class BlendFactorCommand : ISPCommand
        {
            public BlendFactorCommand(TFMainVM tfMainVM) : base(tfMainVM, null) { }

            protected override void RunISPCommand() => (m_vm.IspRef as TFRef)?.BlendFactor();
        }

        public class LnrCommand : ISPCommand
        {
            public LnrCommand(TFMainVM tfMainVM) : base(tfMainVM, null) { }

            protected override void RunISPCommand() => (m_vm.IspRef as TFRef)?.Lnr();
        }

        public class OptionsCommand : ISPCommand
        {
            public OptionsCommand(TFMainVM tfMainVM) : base(tfMainVM, null) { }

            protected override void RunISPCommand() => (m_vm.IspRef as TFRef)?.Options();
        }

        public class LocalMotionCompensationControlCommand : ISPCommand
        {
            public LocalMotionCompensationControlCommand(TFMainVM tfMainVM) : base(tfMainVM, null) { }

            protected override void RunISPCommand() => (m_vm.IspRef as TFRef)?.LocalMotionCompensationControl();
        }

        /// <summary>
        /// Also resolves IspRef at run time and does nothing when it is not a TFRef.
        /// </summary>
        public class TP10ToPlanerCommand : ISPCommand
        {
            public TP10ToPlanerCommand(TFMainVM tfMainVM) : base(tfMainVM, null) { }

            protected override void RunISPCommand() => (m_vm.IspRef as TFRef)?.TP10ToPlaner();
        }
    }
}
