/*
 * Wraps the chromatix_asf32_reserve node: two int flags, read and written through the node's
 * indexer on each access, plus a nested radial_anchor_tab wrapper whose radial_anchor entry is
 * exposed as a float array helper. Both levels bind through Initialize, which drops the handler on
 * the previous node, rebuilds child objects from Find results and subscribes to the new node's
 * Modified event. Each level re-raises only its own node's event, with itself as sender; the
 * nested wrapper's event is not chained to the outer one.
 */
using System;

using RalnoZa;

namespace asf_3_2_0
{
    #region Type chromatix_asf32_reserveTypeClass
    public class chromatix_asf32_reserveTypeClass
    {
        public chromatix_asf32_reserveTypeClass.radial_anchor_tabClass radial_anchor_tab;

        #region Parameter and Value indexers
        protected Parameter m_parameter;

        public chromatix_asf32_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        #endregion

        public event System.EventHandler Modified;

        #region Initialization
        private void Initialize(Parameter parameter)
        {
            // Without this removal, a rebound wrapper would still raise Modified for changes to
            // the node it was bound to before.
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;

            // Find yields null for an absent radial_anchor_tab; the nested constructor then leaves
            // that wrapper unbound.
            radial_anchor_tab = new chromatix_asf32_reserveTypeClass.radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

        }
        #endregion

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // propagate event
            if (Modified != null)
                Modified(this, new System.EventArgs());
        }

        /// <summary>
        /// Both flags are plain ints cast from Value; no range is enforced here.
        /// </summary>
        public Parameter radial_enableParameter { get { return m_parameter["radial_enable"]; } }
        public int radial_enable
        {
            get { return (int)radial_enableParameter.Value; }
            set { radial_enableParameter.Value = value; }
        }
        public Parameter contrast_enableParameter { get { return m_parameter["contrast_enable"]; } }
        public int contrast_enable
        {
            get { return (int)contrast_enableParameter.Value; }
            set { contrast_enableParameter.Value = value; }
        }

        public class radial_anchor_tabClass
        {
            #region Parameter and Value indexers
            protected Parameter m_parameter;

            public radial_anchor_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            #endregion

            public event System.EventHandler Modified;

            #region Initialization
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                m_parameter = parameter;

                // Rebuilt on every Initialize with the Find result; its private setter means only
                // this method replaces it, so references held by callers keep the old helper after
                // a rebind.
                radial_anchor = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_anchor")); 
                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);

            }
            #endregion

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                // propagate event
                if (Modified != null)
                    Modified(this, new System.EventArgs());
            }

            public ParameterSimpleTypeArrayHelper<float> radial_anchor { get; private set; }

        }
    }
    #endregion

}
