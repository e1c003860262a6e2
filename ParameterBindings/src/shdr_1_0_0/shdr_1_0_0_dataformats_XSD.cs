namespace shdr_1_0_0
{
    /// <summary>
    /// Class to represent rgn_dataType
    /// </summary>
    public class shdr10_rgn_dataTypeClass
    {
        # region Fields
        /// <summary>
        /// Root parameter of class
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Construction

        /// <summary>
        /// Create a new shdr10_rgn_dataTypeClass
        /// </summary>
        /// <param name="parameter">Root parameter to base the new class on</param>
        public shdr10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // Without a parameter, the two table wrappers stay null until Parameter is set.
            m_parameter = null;
            if (null != parameter)
            {
                Initialize(parameter);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Access the parameter that the class is using
        /// </summary>
        public RalnoZa.Parameter Parameter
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

        #endregion

        #region Handle Modified

        /// <summary>
        /// The Modified event allows a client to monitor for changes
        /// to the XSD instance
        /// </summary>
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Both tables come from Find, so a region element without a table gives a wrapper with
            // no parameter.
            gtmCompandingTbl_tab = new gtmCompandingTbl_tabClass(m_parameter.Find("gtmCompandingTbl_tab"));
            scaleMask_tab = new scaleMask_tabClass(m_parameter.Find("scaleMask_tab"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new System.EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Access Parameter value of anchorFrame attribute
        /// </summary>
        public RalnoZa.Parameter anchorFrameParameter
        {
            get
            {
                return (RalnoZa.Parameter)m_parameter["anchorFrame"];
            }
        }

        /// <summary>
        /// Access value of anchorFrame attribute
        /// </summary>
        public uint anchorFrame
        {
            get
            {
                // The unboxing cast needs the stored value to be a boxed uint exactly; a boxed int
                // throws InvalidCastException.
                return (uint)this.anchorFrameParameter.Value;
            }
            set
            {
                this.anchorFrameParameter.Value = (uint)value;
            }
        }

        /// <summary>
        /// Access Parameter value of hlBlendingWeight attribute
        /// </summary>
        public RalnoZa.Parameter hlBlendingWeightParameter
        {
            get
            {
                return (RalnoZa.Parameter)m_parameter["hlBlendingWeight"];
            }
        }

        /// <summary>
        /// Access value of hlBlendingWeight attribute
        /// </summary>
        public uint hlBlendingWeight
        {
            get
            {
                return (uint)this.hlBlendingWeightParameter.Value;
            }
            set
            {
                this.hlBlendingWeightParameter.Value = (uint)value;
            }
        }

        public gtmCompandingTbl_tabClass gtmCompandingTbl_tab;

        /// <summary>
        /// Class to represent gtmCompandingTbl_tab
        /// </summary>
        public class gtmCompandingTbl_tabClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new gtmCompandingTbl_tabClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public gtmCompandingTbl_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
            /// </summary>
            public RalnoZa.Parameter Parameter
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;


                // Float table helper; a missing gtmCompandingTbl element is passed to it as null.
                this.gtmCompandingTbl = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gtmCompandingTbl"));


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Access Parameter Array gtmCompandingTbl element
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gtmCompandingTbl
            {
                get;
                private set;
            }


        }


        public scaleMask_tabClass scaleMask_tab;

        /// <summary>
        /// Class to represent scaleMask_tab
        /// </summary>
        public class scaleMask_tabClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new scaleMask_tabClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public scaleMask_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
            /// </summary>
            public RalnoZa.Parameter Parameter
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;


                // Unsigned table helper; a missing scaleMask element is passed to it as null.
                this.scaleMask = new RalnoZa.ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("scaleMask"));


                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Access Parameter Array scaleMask element
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<uint> scaleMask
            {
                get;
                private set;
            }


        }


    }
}
namespace shdr_1_0_0
{
    /// <summary>
    /// Class to represent mod_shdr10_aec_dataType
    /// </summary>
    public class mod_shdr10_aec_dataTypeClass
    {
        # region ChildElements
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public shdr10_rgn_dataTypeClass shdr10_rgn_data;
        # endregion

        # region Fields
        /// <summary>
        /// Root parameter of class
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Construction

        /// <summary>
        /// Create a new mod_shdr10_aec_dataTypeClass
        /// </summary>
        /// <param name="parameter">Root parameter to base the new class on</param>
        public mod_shdr10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter)
            {
                Initialize(parameter);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Access the parameter that the class is using
        /// </summary>
        public RalnoZa.Parameter Parameter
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

        #endregion

        #region Handle Modified

        /// <summary>
        /// The Modified event allows a client to monitor for changes
        /// to the XSD instance
        /// </summary>
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Binds the AEC trigger and the region data that applies at that trigger point.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            shdr10_rgn_data = new shdr10_rgn_dataTypeClass(m_parameter.Find("shdr10_rgn_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new System.EventArgs());
            }
        }

        #endregion

    }
}
namespace shdr_1_0_0
{
    /// <summary>
    /// Class to represent mod_shdr10_hdr_aec_dataType
    /// </summary>
    public class mod_shdr10_hdr_aec_dataTypeClass
    {
        # region ChildElements
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;
        # endregion

        # region Fields
        /// <summary>
        /// Root parameter of class
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Construction

        /// <summary>
        /// Create a new mod_shdr10_hdr_aec_dataTypeClass
        /// </summary>
        /// <param name="parameter">Root parameter to base the new class on</param>
        public mod_shdr10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter)
            {
                Initialize(parameter);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Access the parameter that the class is using
        /// </summary>
        public RalnoZa.Parameter Parameter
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

        #endregion

        #region Handle Modified

        /// <summary>
        /// The Modified event allows a client to monitor for changes
        /// to the XSD instance
        /// </summary>
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Binds the HDR AEC trigger and the nested set of AEC entries beneath it.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new System.EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Class to represent hdr_aec_data
        /// </summary>
        public class hdr_aec_dataClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// Cached wrappers for the repeated mod_shdr10_aec_data children. The count setter,
            /// Insert and RemoveAt keep them index for index with the tree.
            /// </summary>
            private System.Collections.Generic.List<mod_shdr10_aec_dataTypeClass> mod_shdr10_aec_dataList;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new hdr_aec_dataClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
            /// </summary>
            public RalnoZa.Parameter Parameter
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The list is emptied first so that assigning the count rebuilds one wrapper for
                // each existing child.
                this.mod_shdr10_aec_dataList = new System.Collections.Generic.List<mod_shdr10_aec_dataTypeClass>();
                // A missing element gives a count of zero here; the count setter indexes the
                // element directly, so it is only used when the element exists.
                if (null != m_parameter.Find("mod_shdr10_aec_data")) this.mod_shdr10_aec_dataCount = (uint)m_parameter.Find("mod_shdr10_aec_data").Count;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Writing resizes the tree first and then matches the list to the tree's resulting
            /// count. From 1 to 3 adds wrappers for children 1 and 2.
            /// </summary>
            public uint mod_shdr10_aec_dataCount
            {
                get
                {
                    return (uint)mod_shdr10_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter parameter = m_parameter["mod_shdr10_aec_data"];
                    // A value above int.MaxValue becomes negative in this unchecked cast.
                    parameter.Count = (int)value;

                    while (mod_shdr10_aec_dataList.Count > parameter.Count)
                    {
                        mod_shdr10_aec_dataList.RemoveAt(mod_shdr10_aec_dataList.Count - 1);
                    }

                    while (mod_shdr10_aec_dataList.Count < parameter.Count)
                    {
                        mod_shdr10_aec_dataList.Add(new mod_shdr10_aec_dataTypeClass(parameter[mod_shdr10_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// Returns a copy: resizing it does not change the tree.
            /// </summary>
            public mod_shdr10_aec_dataTypeClass[] mod_shdr10_aec_data
            {
                get
                {
                    return mod_shdr10_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// The tree insert comes first because the new wrapper binds to the child it creates at
            /// index.
            /// </summary>
            public void mod_shdr10_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_shdr10_aec_data"];
                parameter.Insert(index);
                mod_shdr10_aec_dataList.Insert(index, new mod_shdr10_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes from the tree first; if that throws, the list is left unchanged and stays
            /// aligned.
            /// </summary>
            public void mod_shdr10_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_shdr10_aec_data"].RemoveAt(index);
                mod_shdr10_aec_dataList.RemoveAt(index);
            }


        }


    }
}
namespace shdr_1_0_0
{
    /// <summary>
    /// Class to represent mod_shdr10_drc_gain_dataType
    /// </summary>
    public class mod_shdr10_drc_gain_dataTypeClass
    {
        # region ChildElements
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;
        # endregion

        # region Fields
        /// <summary>
        /// Root parameter of class
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Construction

        /// <summary>
        /// Create a new mod_shdr10_drc_gain_dataTypeClass
        /// </summary>
        /// <param name="parameter">Root parameter to base the new class on</param>
        public mod_shdr10_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter)
            {
                Initialize(parameter);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Access the parameter that the class is using
        /// </summary>
        public RalnoZa.Parameter Parameter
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

        #endregion

        #region Handle Modified

        /// <summary>
        /// The Modified event allows a client to monitor for changes
        /// to the XSD instance
        /// </summary>
        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Binds the DRC gain trigger and the HDR AEC entry set that it selects.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new System.EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// Class to represent drc_gain_data
        /// </summary>
        public class drc_gain_dataClass
        {
            # region Fields
            /// <summary>
            /// Root parameter of class
            /// </summary>
            protected RalnoZa.Parameter m_parameter;

            /// <summary>
            /// Cached wrappers for the repeated mod_shdr10_hdr_aec_data children, kept index for
            /// index with the tree.
            /// </summary>
            private System.Collections.Generic.List<mod_shdr10_hdr_aec_dataTypeClass> mod_shdr10_hdr_aec_dataList;

            #endregion

            #region Construction

            /// <summary>
            /// Create a new drc_gain_dataClass
            /// </summary>
            /// <param name="parameter">Root parameter to base the new class on</param>
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            #region Properties

            /// <summary>
            /// Access the parameter that the class is using
            /// </summary>
            public RalnoZa.Parameter Parameter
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

            #endregion

            #region Handle Modified

            /// <summary>
            /// The Modified event allows a client to monitor for changes
            /// to the XSD instance
            /// </summary>
            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
                }

                m_parameter = parameter;

                this.mod_shdr10_hdr_aec_dataList = new System.Collections.Generic.List<mod_shdr10_hdr_aec_dataTypeClass>();
                // Assigning the count after the list has been cleared creates one wrapper for each
                // existing tree child. A missing element gives zero here without the setter.
                if (null != m_parameter.Find("mod_shdr10_hdr_aec_data")) this.mod_shdr10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_shdr10_hdr_aec_data").Count;

                m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (null != Modified)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            #endregion

            /// <summary>
            /// Resizes the tree, then trims the list from the end or appends wrappers for the new
            /// trailing children so that both counts match.
            /// </summary>
            public uint mod_shdr10_hdr_aec_dataCount
            {
                get
                {
                    return (uint)mod_shdr10_hdr_aec_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter parameter = m_parameter["mod_shdr10_hdr_aec_data"];
                    parameter.Count = (int)value;

                    while (mod_shdr10_hdr_aec_dataList.Count > parameter.Count)
                    {
                        mod_shdr10_hdr_aec_dataList.RemoveAt(mod_shdr10_hdr_aec_dataList.Count - 1);
                    }

                    while (mod_shdr10_hdr_aec_dataList.Count < parameter.Count)
                    {
                        mod_shdr10_hdr_aec_dataList.Add(new mod_shdr10_hdr_aec_dataTypeClass(parameter[mod_shdr10_hdr_aec_dataList.Count]));
                    }
                }
            }

            /// <summary>
            /// Snapshot array; changing its length does not affect the tree.
            /// </summary>
            public mod_shdr10_hdr_aec_dataTypeClass[] mod_shdr10_hdr_aec_data
            {
                get
                {
                    return mod_shdr10_hdr_aec_dataList.ToArray();
                }
            }

            /// <summary>
            /// The tree insert comes first so that parameter[index] refers to the newly created
            /// child.
            /// </summary>
            public void mod_shdr10_hdr_aec_dataInsert(int index)
            {
                RalnoZa.Parameter parameter = m_parameter["mod_shdr10_hdr_aec_data"];
                parameter.Insert(index);
                mod_shdr10_hdr_aec_dataList.Insert(index, new mod_shdr10_hdr_aec_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Keeps the tree and the list aligned by removing the same index from both, tree
            /// first.
            /// </summary>
            public void mod_shdr10_hdr_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_shdr10_hdr_aec_data"].RemoveAt(index);
                mod_shdr10_hdr_aec_dataList.RemoveAt(index);
            }


        }


    }
}
