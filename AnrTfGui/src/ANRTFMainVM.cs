/*
 * Exposes the ANRTF actions as nested command classes. Each command's RunISPCommand casts the view
 * model's IspRef to ANRTFRef and calls the matching virtual method. The base versions of those
 * methods do nothing, so the real work comes from a subclass of ANRTFRef. If IspRef is null or
 * another ISPRef type, the null-conditional call skips that step without error. Only the calibrate
 * command also calls the model, before and after the ref call.
 */
using DataModel.ISPCode;
using DataViewModel.Modules;
using AnrTfCore;

namespace AnrTfGui
{
    // ======================================================================================
    //////////////////////////////////////////////// V M
    // ======================================================================================

    /// <summary>
    /// ViewModel class for ANRTF
    /// </summary>
    public class ANRTFMainVM : ISPViewModel
    {
        /// <summary>
        /// The same model object is passed to the base constructor. The commands reach the model
        /// through m_vm.Model, not through this field.
        /// </summary>
        protected readonly ANRTFISPModel m_anrtfCore;

        public ANRTFMainVM(ANRTFISPModel anrtfCore) : base(anrtfCore)
        {
            m_anrtfCore = anrtfCore;
        }

        /// Commands


        public class LoadMCCImageCommand : ISPCommand
        {
            /// <summary>
            /// Each command holds the view model it was built with as m_vm, and reads IspRef and
            /// Model from it when it runs, not when it is built.
            /// </summary>
            public LoadMCCImageCommand(ANRTFMainVM anrTfMainVM) : base(anrTfMainVM, null) { }

            /// <summary>
            /// If IspRef is not an ANRTFRef, `as` yields null and nothing runs. The same pattern is
            /// used by every command below.
            /// </summary>
            protected override void RunISPCommand()
            {
                ((m_vm.IspRef) as ANRTFRef)?.LoadMCCImage();
            }
        }
        public class LoadFlatImageCommand : ISPCommand
        {
            public LoadFlatImageCommand(ANRTFMainVM anrTfMainVM) : base(anrTfMainVM, null) { }

            protected override void RunISPCommand()
            {
                ((m_vm.IspRef) as ANRTFRef)?.LoadFlatImage();
            }
        }
        public class CalibrateCommand : ISPCommand
        {
            public CalibrateCommand(ANRTFMainVM anrTfMainVM) : base(anrTfMainVM, null) { }

            /// <summary>
            /// The three steps run in a fixed order: CalibratePre sets up with NumFramesCalibrate,
            /// the ref then calibrates, and CalibratePost runs last. Like the other calls, the
            /// ref call is null-conditional, so a ref that is not an ANRTFRef skips that step.
            /// </summary>
            protected override void RunISPCommand()
            {
                (m_vm.Model as ANRTFISPModel)?.CalibratePre((m_vm.Model as ANRTFISPModel).NumFramesCalibrate);
                (m_vm.IspRef as ANRTFRef)?.Calibrate();
                (m_vm.Model as ANRTFISPModel)?.CalibratePost();
            }
        }
        public class CalibrateLnrCommand : ISPCommand
        {
            public CalibrateLnrCommand(ANRTFMainVM anrTfMainVM) : base(anrTfMainVM, null) { }

            protected override void RunISPCommand()
            {
                ((m_vm.IspRef) as ANRTFRef)?.CalibrateLnr();
            }
        }
        public class BasicLevelCommand : ISPCommand
        {
            public BasicLevelCommand(ANRTFMainVM anrTfMainVM) : base(anrTfMainVM, null) { }

            protected override void RunISPCommand()
            {
                ((m_vm.IspRef) as ANRTFRef)?.BasicLevel();
            }
        }
        public class BaseFunctionsCommand : ISPCommand
        {
            public BaseFunctionsCommand(ANRTFMainVM anrTfMainVM) : base(anrTfMainVM, null) { }

            protected override void RunISPCommand()
            {
                ((m_vm.IspRef) as ANRTFRef)?.BaseFunctions();
            }
        }
    }


    // ======================================================================================
    //////////////////////////////////////////////// V R 
    // ======================================================================================

    /// <summary>
    /// ModelRef class for ANRTF
    /// </summary>
    public class ANRTFRef : ISPRef
    {
        /// <summary>
        /// Kept typed as ANRTFISPModel so subclasses can use the concrete model without casting.
        /// </summary>
        protected readonly ANRTFISPModel m_anrTfCore;

        /// <summary>
        /// The constructor is protected, so an ANRTFRef can only be created as part of a subclass.
        /// </summary>
        protected ANRTFRef(ANRTFISPModel anrTfCore) : base(anrTfCore)
        {
            m_anrTfCore = anrTfCore;
        }

        /// <summary>
        /// Each virtual method below is empty here, and a command that reaches it has no effect
        /// unless a subclass overrides it.
        /// </summary>
        public virtual void LoadMCCImage() { }

        public virtual void LoadFlatImage() { }

        public virtual void Calibrate() { }

        public virtual void CalibrateLnr() { }

        public virtual void BasicLevel() { }

        public virtual void BaseFunctions() { }
    }
}
