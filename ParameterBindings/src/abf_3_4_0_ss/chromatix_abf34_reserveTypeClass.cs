/*
 * Wraps the chromatix_abf34_reserveType node: a uint cross_plane_en value read by name on each
 * access, and a radial_anchor_tab section whose radial_anchor node is a list of floats. The outer
 * and section classes bind and forward Modified in the same detach, rebuild, attach order as the
 * other wrappers. The innermost float-list wrapper is a fixed view with no events and a read-only
 * Parameter.
 */
using System;
using RalnoZa;

namespace abf_3_4_0_ss {
    ///<summary>
    ///chromatix_abf34_reserveType
    ///</summary>
    public class chromatix_abf34_reserveTypeClass
    {
        #region Public/Protected Properties

        /// <summary>
        /// Null until bound and replaced by a new object on each rebind.
        /// </summary>
        public chromatix_abf34_reserveTypeClass.radial_anchor_tabClass radial_anchor_tab = null;

        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Public/Protected Methods

        ///<summary>
        ///chromatix_abf34_reserveType
        ///</summary>
        ///<param name="parameter">chromatix_abf34_reserveType</param>
        public chromatix_abf34_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        ///<summary>
        ///HeaderObject
        ///<br />Encapsulated Parameter for chromatix_abf34_reserveType
        ///</summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        #endregion

        #region Private Methods

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // If Find yields null, the section constructor skips Initialize, leaving
            // radial_anchor_tab unbound and its radial_anchor field null.
            radial_anchor_tab = new chromatix_abf34_reserveTypeClass.radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        #endregion

        #region Node Properties

        ///<summary>
        ///chromatix_abf34_reserveType/cross_plane_en
        ///</summary>
        public Parameter cross_plane_enParameter
        {
            get { return m_parameter["cross_plane_en"]; }
        }

        ///<summary>
        ///chromatix_abf34_reserveType/cross_plane_en
        ///</summary>
        public uint cross_plane_en
        {
            // The getter casts Value to uint, so the node must hold a uint-compatible value; the
            // setter writes the value back with no check of its own.
            get { return (uint)cross_plane_enParameter.Value; }
            set { cross_plane_enParameter.Value = value; }
        }

        #endregion

        public class radial_anchor_tabClass
        {
            #region Public/Protected Properties

            public chromatix_abf34_reserveTypeClass.radial_anchor_tabClass.radial_anchorClass radial_anchor = null;

            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Public/Protected Methods

            public radial_anchor_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event System.EventHandler Modified;

            #endregion

            #region Private Methods

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Unlike the section constructors, radial_anchorClass takes the Find result
                // without a null check, so an absent node yields a wrapper whose indexer throws
                // NullReferenceException.
                radial_anchor = new chromatix_abf34_reserveTypeClass.radial_anchor_tabClass.radial_anchorClass(m_parameter.Find("radial_anchor"));

                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            #endregion

            #region Node Properties

            public uint radial_anchorCount
            {
                // Fetched live through the indexer on each call, so it reflects the node's current
                // Count even after the radial_anchor wrapper was built.
                get { return (uint)m_parameter["radial_anchor"].Count; }
            }


            public class radial_anchorClass
            {
                #region Public/Protected Properties

                protected RalnoZa.Parameter m_parameter;

                public radial_anchorClass(RalnoZa.Parameter parameter)
                {
                    m_parameter = parameter;
                }

                #endregion

                #region Public/Protected Methods

                /// <summary>
                /// Each element is read as a float cast of its Value and written back directly;
                /// this wrapper does no index range checking of its own.
                /// </summary>
                public float this[int index]
                {
                    get { return (float)m_parameter[index].Value; }
                    set { m_parameter[index].Value = value; }
                }

                public Parameter Parameter
                {
                    // With no setter, the float-list view cannot be rebound; it stays tied to its
                    // node until the section is rebound and builds a new one.
                    get { return m_parameter; }
                }

                #endregion
            }

            #endregion
        }

    }

}
