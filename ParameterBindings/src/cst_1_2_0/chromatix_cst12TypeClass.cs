namespace cst_1_2_0
{
    using System;
    using RalnoZa;

    /// <summary>
    /// This module_cst_1.2.0 parameter data type; its use should be restricted to participation in a
    /// specific enclosing context (for example, a column or a field in a table).<p>
    /// 
    /// Annotation for this complex type: Version 1.1.0: Deleted chromatix_cst_reserve and createdseperate LE,BE
    /// Version 1.0.0: Changed version and removed cst_chroma and cst_luma&lt;p>.
    /// </summary>
    public class chromatix_cst12TypeClass
    {
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: Version 1.1.0: Categorized cst_enable under enable_section tag.&lt;p>.
        /// </summary>
        public enable_sectionClass enable_section;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>.
        /// </summary>
        public module_versionClass module_version;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>.
        /// </summary>
        public parameter_versionClass parameter_version;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: This tag is used to add reserved variables&lt;p>.
        /// </summary>
        public chromatix_cst12_reserveTypeClass chromatix_cst12_reserve;

        /// <summary>
        /// Backing store for this helper object.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// Constructs an instance of this helper object.
        /// </summary>
        /// <param name="parameter">The Parameter object to use as the backing store</param>
        public chromatix_cst12TypeClass(Parameter parameter = null)
        {
            // The backing store starts out null so that Initialize sees no earlier store to unhook
            // from.
            m_parameter = null;

            // With no parameter the object stays unbound, and every child wrapper field stays null
            // until Parameter is set.
            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Set the backing store Parameter.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            // Setting the store rebuilds all child wrappers, so any wrapper a caller held from the
            // previous store keeps pointing at the old data.
            set { Initialize(value); }
        }

        /// <summary>
        /// Binds this wrapper to a new store: it unhooks from the old store, builds one child
        /// wrapper per named child and hooks Modified on the new store.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            // Unhooking first stops an earlier store from raising Modified on this object after a
            // rebind.
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;

            // A null argument is not guarded against here, so the Find call on the next line would
            // throw.
            m_parameter = parameter;
            // The child wrappers get whatever Find returns; a missing child leaves that wrapper
            // unbound rather than raising an error here.
            this.enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            this.module_version = new module_versionClass(m_parameter.Find("module_version"));
            this.parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            this.chromatix_cst12_reserve = new chromatix_cst12_reserveTypeClass(m_parameter.Find("chromatix_cst12_reserve"));

            // The handler is attached only after the children are built, so building them raises
            // no Modified through this object.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// A notification event indicating the underlying chromatix content was modified
        /// in some fashion.
        /// </summary>
        /// <remarks>
        /// Changes to the values of member elements are "bubbled up" through this notification
        /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
        /// fine, but is not guaranteed to note the actual leaf element that changed.
        /// </remarks>
        public event EventHandler Modified;

        /// <summary>
        /// Forwards a change in the store as a change of this object, with this object as the
        /// sender and no detail about which leaf changed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // The null check avoids calling the event when there are no subscribers.
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// This element is collection of enabling signal to control the execution of the module"cst_1_2_0".<p>
        /// Annotation for this complex type: 1 - Enable. FALSE(0)- Bypass: Copies input to output and<p>
        /// execution stops..<p>
        /// </summary>
        public class enable_sectionClass
        {
            /// <summary>
            /// Store for the enable flag, bound only when a parameter was given or Parameter was
            /// set.
            /// </summary>
            protected Parameter m_parameter;

            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinds to a new store, first detaching from the old one so that change notices do
            /// not double up.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;

                // This wrapper has no child wrappers, so only the event hook needs to follow the
                // new store.
                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this wrapper as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public Parameter cst_enableParameter { get { return m_parameter["cst_enable"]; } }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public int cst_enable { get { return (int) (cst_enableParameter.Value); } set { cst_enableParameter.Value = value; } }
        }

        /// <summary>
        /// Annotation for this complex type: parameter version and modification header.
        /// </summary>
        public class module_versionClass
        {
            /// <summary>
            /// Store for the major, minor and incr revision numbers; each accessor reads it by name
            /// on every call.
            /// </summary>
            protected Parameter m_parameter;

            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinds to a new store, detaching from the old one first.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this wrapper as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public int major_revision { get { return (int) (major_revisionParameter.Value); } set { major_revisionParameter.Value = value; } }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public int minor_revision { get { return (int) (minor_revisionParameter.Value); } set { minor_revisionParameter.Value = value; } }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public int incr_revision { get { return (int) (incr_revisionParameter.Value); } set { incr_revisionParameter.Value = value; } }
        }

        /// <summary>
        /// Annotation for this element: sensor and tuning information.
        /// </summary>
        public class parameter_versionClass
        {
            /// <summary>
            /// Store for the revision string; the accessor casts the stored value to string on
            /// every read.
            /// </summary>
            protected Parameter m_parameter;

            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinds to a new store, detaching from the old one first.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;

                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this wrapper as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public Parameter revisionParameter { get { return m_parameter["revision"]; } }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public string revision { get { return (string) (revisionParameter.Value); } set { revisionParameter.Value = value; } }
        }

    }
}
