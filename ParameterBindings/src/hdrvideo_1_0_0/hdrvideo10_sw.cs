/*
 * Binds the hdrvideo10_sw entry of a ParameterSet to typed wrappers. The root type's Initialize
 * builds wrappers for an enable flag, the module and parameter version sections, and the reserve
 * section, each looking its values up by name in its own child node. Every wrapper forwards its
 * own node's Modified event as its own, with itself as sender, and rebinding through a Parameter
 * setter first unhooks the old node. hdrvideo10_swClass does the lookup in its constructor and
 * reports through Valid whether it threw.
 */
using System;
using RalnoZa;

namespace hdrvideo_1_0_0
{
    /// <summary>
    /// Root wrapper holding four section wrappers, all replaced with new objects on each bind.
    /// </summary>
    public class chromatix_hdrvideo10TypeClass
    {
        public enable_sectionClass enable_section;
        public class enable_sectionClass
        {
            /// <summary>
            /// Null while unbound. The value accessors below dereference it, so reading
            /// hdrvideo_enable before binding fails.
            /// </summary>
            protected Parameter m_parameter = null;

            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>
            /// Assigning rebinds the wrapper. A null value fails inside Initialize, which
            /// subscribes to the value's Modified event.
            /// </summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            public Parameter hdrvideo_enableParameter
            {
                get
                {
                    return m_parameter["hdrvideo_enable"];
                }
            }
            /// <summary>
            /// Passes straight through to the child node, so the getter needs an int stored there,
            /// and each write is seen at once by anything else holding that node.
            /// </summary>
            public int hdrvideo_enable
            {
                get
                {
                    return (int)hdrvideo_enableParameter.Value;
                }
                set
                {
                    hdrvideo_enableParameter.Value = value;
                }
            }
            public event EventHandler Modified;
            /// <summary>
            /// Order matters here: unhook the previous node before replacing the reference, or the
            /// old node would keep raising this wrapper's Modified.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        public module_versionClass module_version;
        /// <summary>
        /// A version triple read from three named children on demand. Nothing here ties these
        /// values to the hdrvideo10_swClass constants.
        /// </summary>
        public class module_versionClass
        {
            protected Parameter m_parameter = null;

            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            public Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }
            public int major_revision
            {
                get
                {
                    return (int)major_revisionParameter.Value;
                }
                set
                {
                    major_revisionParameter.Value = value;
                }
            }
            public Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }
            public int minor_revision
            {
                get
                {
                    return (int)minor_revisionParameter.Value;
                }
                set
                {
                    minor_revisionParameter.Value = value;
                }
            }
            public Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }
            public int incr_revision
            {
                get
                {
                    return (int)incr_revisionParameter.Value;
                }
                set
                {
                    incr_revisionParameter.Value = value;
                }
            }
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        public parameter_versionClass parameter_version;
        public class parameter_versionClass
        {
            protected Parameter m_parameter = null;

            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            public Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }
            /// <summary>
            /// String-typed, unlike the integer revisions in module_versionClass, so the getter's
            /// cast needs a string Value.
            /// </summary>
            public string revision
            {
                get
                {
                    return (string)revisionParameter.Value;
                }
                set
                {
                    revisionParameter.Value = value;
                }
            }
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(Object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Forwards only the root node's own Modified. The section wrappers raise their own events
        /// separately.
        /// </summary>
        public event EventHandler Modified;
        public chromatix_hdrvideo10_reserveTypeClass chromatix_hdrvideo10_reserve;
        protected Parameter m_parameter = null;

        public chromatix_hdrvideo10TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }
        /// <summary>
        /// Creates the four section wrappers from children of the same names, then subscribes.
        /// Listeners attached to earlier section objects stay on those objects, which still listen
        /// to their old child nodes.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;

            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            chromatix_hdrvideo10_reserve = new chromatix_hdrvideo10_reserveTypeClass(m_parameter.Find("chromatix_hdrvideo10_reserve"));
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(Object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Entry point that binds the hdrvideo10_sw entry. MAJOR, MINOR and PATCH are compile-time
    /// constants, here 1, 0 and 0, and callers embed them directly.
    /// </summary>
    public class hdrvideo10_swClass : chromatix_hdrvideo10TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;
        private bool m_valid;

        /// <summary>
        /// Starts unbound through base(), sets m_valid before the lookup, and clears it in the bare
        /// catch. A null pipeline, or any throw from the lookup or from Initialize, therefore gives
        /// Valid false instead of an exception.
        /// </summary>
        public hdrvideo10_swClass(RalnoZa.ParameterSet pipeline): base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["hdrvideo10_sw"];
            }
            catch
            {
                m_valid = false;
            }
        }
        /// <summary>
        /// False after a failed bind. In that case some section fields may already have been
        /// replaced while others are still null.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
