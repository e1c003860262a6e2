/*
 * Builds the ANR view model on top of the shared TF view model. The constructor stores the ANR
 * model, assigns ANR-specific reserved and region parameter commands, and creates one ICommand
 * object per button, each holding a reference back to this view model. The nested command classes
 * run their button by casting IspRef to ANRRef, so the current ANRRef subclass decides what each
 * button does; the base ANRRef methods do nothing. FishEye reads and writes the model
 * configuration directly, and NumFramesTest replaces the inherited frame count with a fixed value.
 */
using DataModel.ISPCode;
using DataModel.Xml;
using AnrCore;
using AnrTfGui;
using DataViewModel.Modules;
using System.Windows.Input;
using System.Windows;

namespace AnrGui
{
    public class ANRMainVM : ANRTFMainVM
    {
        /// <summary>
        /// The same model that was passed to the base constructor, kept here with its ANR type so
        /// FishEye can reach AnrConfig without casting.
        /// </summary>
        readonly ANRISPModel m_anrCore;

        #region AnrInterGui commands

        /// <summary>
        /// Like every command property here it is get-only and set once in the constructor, so
        /// bindings never see it replaced.
        /// </summary>
        public ICommand LoadMCCImage { get; }

        public ICommand LoadFlatImage { get; }

        public ICommand Calibrate { get; }

        public ICommand CalibrateLnr { get; }

        public ICommand BasicLevel { get; }

        public ICommand BaseFunctions { get; }

        #endregion

        #region Pre passes commands

        #region Bottom buttons

        /// <summary>
        /// Each bottom-button command forwards to the ANRRef method of the same name through its
        /// nested class below.
        /// </summary>
        public ICommand FilterSettings { get; }

        public ICommand FalseColors { get; }

        public ICommand Lnr { get; }

        public ICommand Cnr { get; }

        public ICommand InterLengthControl { get; }

        public ICommand EdgeSmoothing { get; }

        public ICommand PeakManagement { get; }

        public ICommand KernelDecisions { get; }

        public ICommand TP10ToPlaner { get; }

        public ICommand Traces { get; }

        #endregion

        /// <summary>
        /// Has no null check: IspRef must be an ANRRef when this is read, or the cast yields null
        /// and the member access throws. The abstract bool from ANRRef is widened to bool? here.
        /// </summary>
        public bool? TracesEnabled => (IspRef as ANRRef).TracesEnabled;

        #endregion

        /// <summary>
        /// Reads and writes AnrConfig.FishEye.Value on the model directly, with no copy kept in the
        /// view model.
        /// </summary>
        public bool? FishEye
        {
            get { return m_anrCore.AnrConfig.FishEye.Value; }
            set
            {
                // Returns early when the value is unchanged, so setting the same value again
                // raises no change notification.
                if (value == m_anrCore.AnrConfig.FishEye.Value) return;
                // Only true is stored as true; null and false are both stored as false.
                m_anrCore.AnrConfig.FishEye.Value = value == true;
                OnPropertyChanged(nameof(FishEye));
            }
        }

        /// <summary>
        /// Shows "1" whenever a DC viewer item exists and an empty string otherwise. The empty
        /// setter drops every assignment, so a binding can't change what is shown.
        /// </summary>
        public override string NumFramesTest
        {
            get
            {
                //ignore old value and enter 1 on DC
                if (DCViewerItem == null) return string.Empty;
                
                return "1";
            }
            set { }
        }

        /// <summary>
        /// Every command is created here, and each gets this view model so its run method can reach
        /// IspRef later.
        /// </summary>
        public ANRMainVM(ANRISPModel anrCore) : base(anrCore)
        {
            m_anrCore = anrCore;

            // Assigned after the base constructor has run, so from then on the base view model
            // exposes these ANR versions.
            ReservedParameters = new ReservedParametersCommand(this);
            RegionParameters = new CoreParametersCommand(this);

            #region AnrInterGui 
            LoadMCCImage = new LoadMCCImageCommand(this);
            LoadFlatImage = new LoadFlatImageCommand(this);
            Calibrate = new CalibrateCommand(this);
            CalibrateLnr = new CalibrateLnrCommand(this);
            BasicLevel = new BasicLevelCommand(this);
            BaseFunctions = new BaseFunctionsCommand(this);
            #endregion

            FilterSettings = new FilterSettingsCommand(this);
            FalseColors = new FalseColorsCommand(this);
            Lnr = new LnrCommand(this);
            Cnr = new CnrCommand(this);
            InterLengthControl = new InterLengthControlCommand(this);
            EdgeSmoothing = new EdgeSmoothingCommand(this);
            PeakManagement = new PeakManagementCommand(this);
            KernelDecisions = new KernelDecisionsCommand(this);
            TP10ToPlaner = new TP10ToPlanerCommand(this);
            Traces = new TracesCommand(this);
        }

        #region Commands action

        /// <summary>
        /// Pattern shared by every command below: the constructor hands the view model to
        /// ISPCommand, and RunISPCommand calls ANRRef through a null-conditional cast, so when
        /// IspRef is not an ANRRef the command does nothing.
        /// </summary>
        public class FilterSettingsCommand : ISPCommand
        {
            public FilterSettingsCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.FilterSettings();
            }
        }

        public class FalseColorsCommand : ISPCommand
        {
            public FalseColorsCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.FalseColors();
            }
        }

        public class LnrCommand : ISPCommand
        {
            public LnrCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.Lnr();
            }
        }

        public class CnrCommand : ISPCommand
        {
            public CnrCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.Cnr();
            }
        }

        public class InterLengthControlCommand : ISPCommand
        {
            public InterLengthControlCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.InterLengthControl();
            }
        }

        public class EdgeSmoothingCommand : ISPCommand
        {
            public EdgeSmoothingCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.EdgeSmoothing();
            }
        }

        public class PeakManagementCommand : ISPCommand
        {
            public PeakManagementCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.PeakManagement();
            }
        }

        public class KernelDecisionsCommand : ISPCommand
        {
            public KernelDecisionsCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.KernelDecisions();
            }
        }

        public class TP10ToPlanerCommand : ISPCommand
        {
            public TP10ToPlanerCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.TP10ToPlaner();
            }
        }

        /// <summary>
        /// RunISPCommand itself does not check TracesEnabled; any gating is left to ISPCommand or
        /// to the ANRRef override.
        /// </summary>
        public class TracesCommand : ISPCommand
        {
            public TracesCommand(ANRMainVM anrMainVM) : base(anrMainVM) { }

            protected override void RunISPCommand()
            {
                (m_vm.IspRef as ANRRef)?.Traces();
            }
        }
        #endregion
    }
}
