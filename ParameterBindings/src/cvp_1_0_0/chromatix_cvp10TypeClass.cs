/*
 * Gives a typed view over a Parameter tree. Binding a node builds wrappers for the version,
 * control-variable and control-method children and for the reserve and core sections, and relays
 * the node's Modified event with this object as sender. Rebinding through the Parameter setter
 * unsubscribes from the old node first and rebuilds every child wrapper, so older wrapper
 * references keep pointing at the old tree. The version and control-method classes read named
 * entries through the node's indexer on every access and cache nothing, while
 * control_variablesClass builds an array helper once per bind.
 */
using RalnoZa;
using ispglobalelements;
using System;

namespace cvp_1_0_0
{
    public class chromatix_cvp10TypeClass
    {
        /// <summary>
        /// Each of these six fields is reassigned on every rebind.
        /// </summary>
        public chromatix_cvp10TypeClass.module_versionClass module_version;
        public chromatix_cvp10TypeClass.parameter_versionClass parameter_version;
        public chromatix_cvp10TypeClass.control_variablesClass control_variables;
        public chromatix_cvp10TypeClass.control_methodClass control_method;
        public chromatix_cvp10_reserveTypeClass chromatix_cvp10_reserve;
        public chromatix_cvp10_coreTypeClass chromatix_cvp10_core;
        /// <summary>
        /// The bound node; it stays null when the constructor gets null, which is how
        /// cvp10_ipeClass constructs it before assigning Parameter.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// With a null argument nothing is bound and every child field stays null.
        /// </summary>
        public chromatix_cvp10TypeClass(Parameter parameter = null)
        {
            this.m_parameter = (Parameter)null;
            if (parameter == null)
                return;
            this.Initialize(parameter);
        }

        public Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                // Passing null here fails, since Initialize calls Find on the value.
                this.Initialize(value);
            }
        }

        public event EventHandler Modified;

        /// <summary>
        /// The old subscription must be removed before m_parameter is overwritten; otherwise the
        /// handler could no longer be detached from the previous node.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (this.m_parameter != null)
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            this.m_parameter = parameter;
            // Find may return null for an absent name; the nested wrappers defined here then stay
            // unbound without throwing.
            this.module_version = new chromatix_cvp10TypeClass.module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new chromatix_cvp10TypeClass.parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new chromatix_cvp10TypeClass.control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new chromatix_cvp10TypeClass.control_methodClass(this.m_parameter.Find("control_method"));
            this.chromatix_cvp10_reserve = new chromatix_cvp10_reserveTypeClass(this.m_parameter.Find("chromatix_cvp10_reserve"));
            this.chromatix_cvp10_core = new chromatix_cvp10_coreTypeClass(this.m_parameter.Find("chromatix_cvp10_core"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Relays the event with a fresh EventArgs and this wrapper as sender; nothing is raised
        /// when there are no subscribers.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified == null)
                return;
            this.Modified((object)this, new EventArgs());
        }

        /// <summary>
        /// Exposes three integer revision entries of the bound node. It has no child wrappers, so
        /// Initialize only swaps the subscription.
        /// </summary>
        public class module_versionClass
        {
            protected Parameter m_parameter;

            public module_versionClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
            }

            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }

            /// <summary>
            /// Raised with this object as sender when the bound node raises Modified.
            /// </summary>
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                // Only the subscription changes here; property values are fetched on demand
                // through the indexer.
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            /// <summary>
            /// Looked up through the indexer on each access, so it reflects the currently bound
            /// node. With no node bound, m_parameter is null and this throws a
            /// NullReferenceException.
            /// </summary>
            public Parameter major_revisionParameter
            {
                get
                {
                    return this.m_parameter["major_revision"];
                }
            }

            /// <summary>
            /// The getter unboxes the stored value to int and throws InvalidCastException if it
            /// holds another type; the setter stores the value boxed.
            /// </summary>
            public int major_revision
            {
                get
                {
                    return (int)this.major_revisionParameter.Value;
                }
                set
                {
                    this.major_revisionParameter.Value = (object)value;
                }
            }

            public Parameter minor_revisionParameter
            {
                get
                {
                    return this.m_parameter["minor_revision"];
                }
            }

            /// <summary>
            /// Unboxed to int on read and boxed on write, like major_revision.
            /// </summary>
            public int minor_revision
            {
                get
                {
                    return (int)this.minor_revisionParameter.Value;
                }
                set
                {
                    this.minor_revisionParameter.Value = (object)value;
                }
            }

            public Parameter incr_revisionParameter
            {
                get
                {
                    return this.m_parameter["incr_revision"];
                }
            }

            /// <summary>
            /// Same int unboxing and boxing as the other two revision fields.
            /// </summary>
            public int incr_revision
            {
                get
                {
                    return (int)this.incr_revisionParameter.Value;
                }
                set
                {
                    this.incr_revisionParameter.Value = (object)value;
                }
            }
        }

        /// <summary>
        /// Exposes the single revision entry of the bound node as a string.
        /// </summary>
        public class parameter_versionClass
        {
            protected Parameter m_parameter;

            public parameter_versionClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
            }

            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            /// <summary>
            /// Fetched by name on every read, so a bound node is required.
            /// </summary>
            public Parameter revisionParameter
            {
                get
                {
                    return this.m_parameter["revision"];
                }
            }

            /// <summary>
            /// A null stored value comes back as null, since a reference cast of null succeeds; a
            /// non-string value throws InvalidCastException.
            /// </summary>
            public string revision
            {
                get
                {
                    return (string)this.revisionParameter.Value;
                }
                set
                {
                    this.revisionParameter.Value = (object)value;
                }
            }
        }

        /// <summary>
        /// Wraps the control_var_type child in an array helper of Enum values, rebuilt on each
        /// bind.
        /// </summary>
        public class control_variablesClass
        {
            protected Parameter m_parameter;

            public control_variablesClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
            }

            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                // Receives null when the child is absent, because Find's result is passed through
                // unchecked.
                this.control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            /// <summary>
            /// Settable only inside this class, so the helper tracks the node given to the latest
            /// Initialize call.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
        }

        /// <summary>
        /// Exposes two enum-typed control entries, read and written through the bound node's
        /// indexer.
        /// </summary>
        public class control_methodClass
        {
            protected Parameter m_parameter;

            public control_methodClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
            }

            public Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
                set
                {
                    this.Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            /// <summary>
            /// Each access indexes the bound node by name rather than caching the child.
            /// </summary>
            public Parameter aec_exp_controlParameter
            {
                get
                {
                    return this.m_parameter["aec_exp_control"];
                }
            }

            /// <summary>
            /// The getter unboxes the node's value to the enum type; the setter boxes the enum
            /// value before storing it.
            /// </summary>
            public tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return (tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value;
                }
                set
                {
                    this.aec_exp_controlParameter.Value = (object)value;
                }
            }

            public Parameter aec_hdr_controlParameter
            {
                get
                {
                    return this.m_parameter["aec_hdr_control"];
                }
            }

            /// <summary>
            /// Same pattern as aec_exp_control, with its own enum type.
            /// </summary>
            public tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    return (tuning_control_aec_hdr_typeEnum)this.aec_hdr_controlParameter.Value;
                }
                set
                {
                    this.aec_hdr_controlParameter.Value = (object)value;
                }
            }
        }
    }
}
