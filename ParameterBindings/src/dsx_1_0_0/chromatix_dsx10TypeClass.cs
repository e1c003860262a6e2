/*
 * Binds a tree of Parameter nodes to typed objects for one tuning header. The top object looks up
 * five named children of its node and hands each to a wrapper: three are nested here and two are
 * defined alongside. Every wrapper follows the same lifecycle. Construction with a node, or a
 * later assignment to Parameter, runs Initialize, which unhooks the old node's Modified event,
 * stores the new node, builds child wrappers, then hooks the new node. Typed reads and writes go
 * straight to the node's Value, so nothing is cached beyond the node reference and the child
 * objects.
 */
using System;
using RalnoZa;
using ispglobalelements;


namespace dsx_1_0_0
{
    /// <summary>
    /// Its five public fields are replaced with new objects, not updated, each time Initialize
    /// runs. Code that kept an earlier child object therefore keeps a wrapper bound to the previous
    /// node's children.
    /// </summary>
    public class chromatix_dsx10TypeClass
    {
        public chromatix_dsx10TypeClass.module_versionClass module_version;
        public chromatix_dsx10TypeClass.parameter_versionClass parameter_version;
        public chromatix_dsx10TypeClass.control_variablesClass control_variables;
        public chromatix_dsx10_reserveTypeClass chromatix_dsx10_reserve;
        public chromatix_dsx10_coreTypeClass chromatix_dsx10_core;

        /// <summary>
        /// Null until a node is bound; the members below that read it assume binding has already
        /// happened.
        /// </summary>
        protected Parameter m_parameter;
        /// <summary>
        /// A null argument leaves the object unbound, with every child field still null, until
        /// Parameter is assigned.
        /// </summary>
        public chromatix_dsx10TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null) Initialize(parameter);
        }

        /// <summary>
        /// The setter has no null guard: Initialize dereferences the value, so a real node must be
        /// supplied.
        /// </summary>
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        /// <summary>
        /// Subscribers to this event stay attached across rebinding, because only the internal
        /// handler on the node is swapped.
        /// </summary>
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // Unhooking before the assignment stops the previously bound node from still firing
            // this object's event after the switch.
            if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Each child is looked up by name with Find, and the result is passed to the child
            // constructor. The nested constructors in this file skip binding when given null.
            module_version = new chromatix_dsx10TypeClass.module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new chromatix_dsx10TypeClass.parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new chromatix_dsx10TypeClass.control_variablesClass(m_parameter.Find("control_variables"));
            chromatix_dsx10_reserve = new chromatix_dsx10_reserveTypeClass(m_parameter.Find("chromatix_dsx10_reserve"));
            chromatix_dsx10_core = new chromatix_dsx10_coreTypeClass(m_parameter.Find("chromatix_dsx10_core"));
            // This pairs with the removal above. Rebinding to the same node twice removes and
            // re-adds the handler, so that node never holds two copies of it.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Forwards the change with a fresh EventArgs and this wrapper as sender, so listeners
        /// never see the originating node.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, which is the case this check covers.
            if (Modified != null) Modified(this, new EventArgs());
        }
        /// <summary>
        /// Wraps a version triple held in three integer children. Unlike the root, it builds no
        /// child wrappers, so its Initialize only swaps event hooks.
        /// </summary>
        public class module_versionClass
        {
            protected Parameter m_parameter;
            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            // Set of supported datatypes for this ParameterDefinition
            // Header object of type IntegerTypeChroma
            #region major_revision Property
            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            /// <summary>
            /// Each access indexes the child by name afresh, so it reflects the node's current
            /// Value. The setter stores an int, matching what the getter casts back.
            /// </summary>
            public int major_revision { get { return (int)major_revisionParameter.Value; } set { major_revisionParameter.Value = value; } }
            #endregion

            #region minor_revision Property
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            /// <summary>
            /// Same pattern as the major part. Nothing here checks ordering or ranges between the
            /// three parts.
            /// </summary>
            public int minor_revision { get { return (int)minor_revisionParameter.Value; } set { minor_revisionParameter.Value = value; } }
            #endregion

            #region incr_revision Property
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision { get { return (int)incr_revisionParameter.Value; } set { incr_revisionParameter.Value = value; } }
            #endregion

            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Binds a single string child named revision, with the same hook lifecycle as the version
        /// triple above.
        /// </summary>
        public class parameter_versionClass
        {
            protected Parameter m_parameter;
            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            // Set of supported datatypes for this ParameterDefinition
            // Header object of type StringTypeChroma
            #region revision Property
            public Parameter revisionParameter { get { return m_parameter["revision"]; } }
            /// <summary>
            /// The getter casts Value to string, so a null Value yields null rather than an
            /// exception.
            /// </summary>
            public string revision { get { return (string)revisionParameter.Value; } set { revisionParameter.Value = value; } }
            #endregion

            // End of supported datatypes for this ParameterDefinition
        }
        /// <summary>
        /// Carries only the enum below and the event relay; it exposes no typed accessors for its
        /// node's children.
        /// </summary>
        public class control_variablesClass
        {
            /// <summary>
            /// Single member, with value 0.
            /// </summary>
            public enum control_var_typeEnum
            {
                control_sr_scale_ratio = 0,
            };

            protected Parameter m_parameter;
            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null) Initialize(parameter);
            }

            public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null) m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null) Modified(this, new EventArgs());
            }
            // Set of supported datatypes for this ParameterDefinition
            // End of supported datatypes for this ParameterDefinition
        }
    }
}
