using RalnoZa;
using System;
namespace camxpdafconfig
{
    /// <summary>
    /// Wraps the root PDAF configuration parameter and exposes its version header, common info and
    /// the list of per-mode entries as typed objects.
    /// </summary>
    [CLSCompliant(false)]
    public class PDAFConfigurationDataClass
    {
        protected Parameter m_parameter = null;
        #region Constructor and Parameter load/fixup

        /// <summary>
        /// Constructor that takes a Parameter object
        /// </summary>
        /// <param name="parameter">The parameter object that this class will be parsing.</param>
        public PDAFConfigurationDataClass(Parameter parameter = null)
        {
            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// The parameter associated with this group
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified = null;

        /// <summary>
        /// Initializes the class once the caller has set the pointer for protected variable 'm_parameter'
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            // Unhook the old parameter first so that a reassigned wrapper stops re-raising events
            // from a tree it no longer represents.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            {
                // Find is used instead of the indexer here; whatever it returns for a missing
                // child is handed straight to the nested wrapper, whose constructor skips
                // initialization on null.
                module_version = new module_versionClass(m_parameter.Find("module_version"));
            }
            {
                PDCommonInfo = new PDAFInformationClass(m_parameter.Find("PDCommonInfo"));
            }
            {
                // The list must be recreated before the count is assigned, because the
                // PDModeInfoCount setter trims or grows this list to match the parameter.
                PDModeInfoList = new System.Collections.Generic.List<PDAFModeInformationClass>();
                // Assigning the count rebuilds one wrapper per existing element; a missing
                // "PDModeInfo" child leaves the list empty without going through the setter and its
                // indexer lookup.
                if (m_parameter.Find("PDModeInfo") != null) PDModeInfoCount = (uint)m_parameter.Find("PDModeInfo").Count;
            }
            // Subscribed last, so changes made while the nested wrappers are being built are not
            // re-raised from here.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Re-broadcasts the modified event to a local event handler
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Re-raised with this wrapper as sender, so listeners see the typed object rather than
            // the raw parameter.
            if (Modified != null) Modified(this, new EventArgs());
        }
        #endregion Constructor and Parameter load/fixup

        public module_versionClass module_version;
        public PDAFInformationClass PDCommonInfo;

        #region PDModeInfo Array

        private System.Collections.Generic.List<PDAFModeInformationClass> PDModeInfoList = null;
        /// <summary>
        /// The setter resizes the parameter first and then trims or extends the wrapper list to the
        /// parameter's resulting count, so both always hold the same number of entries.
        /// </summary>
        public uint PDModeInfoCount
        {
            get
            {
                return (uint)PDModeInfoList.Count;
            }
            set
            {
                Parameter p = m_parameter["PDModeInfo"];
                // A value above int.MaxValue wraps to a negative number in this unchecked cast.
                p.Count = (int)value;
                while (PDModeInfoList.Count > p.Count) PDModeInfoList.RemoveAt(PDModeInfoList.Count - 1);
                while (PDModeInfoList.Count < p.Count) PDModeInfoList.Add(new PDAFModeInformationClass(p[PDModeInfoList.Count]));
            }
        }
        /// <summary>
        /// Returns a copy of the list; replacing elements in the array does not change the wrapper
        /// list.
        /// </summary>
        public PDAFModeInformationClass[] PDModeInfo
        {
            get
            {
                return PDModeInfoList.ToArray();
            }
        }
        /// <summary>
        /// Inserts into the parameter first, so that p[index] already refers to the new element
        /// when its wrapper is built.
        /// </summary>
        public void PDModeInfoInsert(int index)
        {
            Parameter p = m_parameter["PDModeInfo"];
            p.Insert(index);
            PDModeInfoList.Insert(index, new PDAFModeInformationClass(p[index]));
        }
        /// <summary>
        /// Removes the element at the same index from both the parameter and the list so their
        /// positions stay aligned.
        /// </summary>
        public void PDModeInfoRemoveAt(int index)
        {
            Parameter p = m_parameter["PDModeInfo"];
            p.RemoveAt(index);
            PDModeInfoList.RemoveAt(index);
        }
        #endregion PDModeInfo Array
        /// <summary>
        /// Wraps the version header as three integer revision fields read directly from the child
        /// parameters.
        /// </summary>
        [CLSCompliant(false)]
        public class module_versionClass
        {
            protected Parameter m_parameter = null;
            #region Constructor and Parameter load/fixup

            /// <summary>
            /// Constructor that takes a Parameter object
            /// </summary>
            /// <param name="parameter">The parameter object that this class will be parsing.</param>
            public module_versionClass(Parameter parameter = null)
            {
                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// The parameter associated with this group
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified = null;

            /// <summary>
            /// Initializes the class once the caller has set the pointer for protected variable 'm_parameter'
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// Re-broadcasts the modified event to a local event handler
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            #endregion Constructor and Parameter load/fixup

            #region major_revision
            /// <summary>
            /// Each access looks the child up again through the indexer, so the property always
            /// reflects the parameter currently assigned.
            /// </summary>
            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public int major_revision
            {
                // The unboxing cast requires the stored Value to be exactly an int; any other
                // boxed type throws InvalidCastException.
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }
            #endregion major_revision

            #region minor_revision
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }
            #endregion minor_revision

            #region incr_revision
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
            #endregion incr_revision
        }
    }
}
