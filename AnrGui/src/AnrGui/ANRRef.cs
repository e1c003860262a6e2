/*
 * Defines the ANR hooks that ANRMainVM's nested commands call. There is one virtual no-op per
 * bottom button, so a subclass overrides only the buttons it supports and the others do nothing.
 * Subclasses must also report TracesEnabled, which ANRMainVM exposes.
 */
using AnrCore;
using AnrTfGui;

namespace AnrGui
{
    public abstract class ANRRef:ANRTFRef
    {
        protected readonly ANRISPModel m_anrCore;
        internal abstract bool TracesEnabled { get; }

        /// <summary>
        /// Internal, so only code in this assembly can derive from it.
        /// </summary>
        internal ANRRef(ANRISPModel anrCore):base(anrCore)
        {
            m_anrCore = anrCore;
        }

        #region Commands actions

        public virtual void FilterSettings() { }

        public virtual void FalseColors() { }

        public virtual void Lnr() { }

        public virtual void Cnr() { }

        public virtual void InterLengthControl() { }

        public virtual void EdgeSmoothing() { }

        public virtual void PeakManagement() { }

        public virtual void KernelDecisions() { }

        public virtual void TP10ToPlaner() { }

        public virtual void Traces() { }

        #endregion
    }
}
