/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed classes, so callers reach child nodes and float
 * gain arrays through fields and properties instead of looking them up by name. Each class's
 * Initialize finds its children by name with Find and builds a wrapper around each result. Classes
 * that hold a repeated child keep a List of wrappers in step with that child's elements, index for
 * index. Two trees are built: one rooted at chromatix_lsc34_goldenTypeClass, and one that nests
 * drc gain, hdr aec, led index, aec and cct levels down to four per-channel gain tables. Every
 * class re-raises its bound parameter's Modified event as its own Modified event, with itself as
 * the sender.
 */
namespace lsc_3_4_0
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Pairs a cct trigger wrapper with a golden region-data wrapper, both built from child nodes
    /// of one parameter; it is the element type of the list kept by
    /// chromatix_lsc34_goldenTypeClass.
    /// </summary>
    public class mod_lsc34_golden_cct_dataTypeClass
    {
        /// <summary>
        /// Replaced by a new wrapper each time Initialize runs, so a reference taken before a
        /// Parameter change keeps pointing at the old wrapper.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public lsc34_golden_rgn_dataTypeClass lsc34_golden_rgn_data;

        /// <summary>
        /// Stays null when the object is built without a parameter, and the child fields then stay
        /// null too.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;

        #region Constructors
        /// <summary>
        /// Passing null leaves the object unbound; a later assignment to Parameter performs the
        /// same setup as passing it here.
        /// </summary>
        public mod_lsc34_golden_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning rebinds the whole object: it unhooks from the old node, rebuilds the child
            // wrappers from the new one and hooks the new node's event. Nothing checks whether the
            // value equals the current one, so reassigning the same node rebuilds the children
            // anyway.
            set { Initialize(value); }
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised with this object as sender, and only from HeaderObject_Modified, that is, when
        /// the bound parameter raises its own Modified.
        /// </summary>
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaches from the previous node first so that node no longer forwards its changes
            // here after the rebind; this is skipped on the first call, when nothing is bound yet.
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Find's result goes to the child constructor without a check; the wrapper
            // constructors shown in this document treat a null argument by leaving the child
            // unbound.
            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            lsc34_golden_rgn_data = new lsc34_golden_rgn_dataTypeClass(m_parameter.Find("lsc34_golden_rgn_data"));

            // Subscribing only after the child fields are rebuilt means a forwarded Modified never
            // finds them half-built.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Forwards with a fresh EventArgs and this wrapper as sender, so listeners see the typed
        /// object rather than the raw parameter; the null check skips the call when nobody is
        /// subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Root of the golden tree: keeps one mod_lsc34_golden_cct_dataTypeClass per element of the
    /// repeated "mod_lsc34_golden_cct_data" child, with list position i wrapping parameter element
    /// i.
    /// </summary>
    public class chromatix_lsc34_goldenTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// Mirror of the parameter's element list; each mutator below changes the parameter first
        /// and the list second, so both keep the same length and order.
        /// </summary>
        private List<mod_lsc34_golden_cct_dataTypeClass> mod_lsc34_golden_cct_dataList;

        #region Constructors
        public chromatix_lsc34_goldenTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        #endregion

        #region Events
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            // A fresh list on every Initialize drops the wrappers of a previously bound node; it
            // must exist before the Count setter below runs, because that setter reads it.
            mod_lsc34_golden_cct_dataList = new List<mod_lsc34_golden_cct_dataTypeClass>();
            // Feeding the node's current count back through the setter is how the wrappers get
            // built: with an empty list and 4 elements, the grow loop adds wrappers for elements 0
            // to 3. The setter also writes that same count back to the node. If Find returns null
            // the list stays empty.
            if (m_parameter.Find("mod_lsc34_golden_cct_data") != null) mod_lsc34_golden_cct_dataCount = (uint)m_parameter.Find("mod_lsc34_golden_cct_data").Count;

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// The getter reports the wrapper list's length, not the node's, so the two can differ if
        /// elements are added or removed on the parameter directly rather than through this class.
        /// </summary>
        public uint mod_lsc34_golden_cct_dataCount
        {
            get { return (uint)mod_lsc34_golden_cct_dataList.Count; }
            set
            {
                var parameter = m_parameter["mod_lsc34_golden_cct_data"];
                // Resizes the node before the list; the cast turns a uint above int.MaxValue into
                // a negative int under default unchecked arithmetic.
                parameter.Count = (int)value;

                // Both loops compare against parameter.Count read back after the resize, not
                // against value, so the list follows whatever count the node actually holds.
                // Example: a list of 3 and a value of 1 removes the wrappers at index 2, then
                // index 1.
                while (mod_lsc34_golden_cct_dataList.Count > parameter.Count)
                    mod_lsc34_golden_cct_dataList.RemoveAt(mod_lsc34_golden_cct_dataList.Count - 1);

                // Growing from 3 to 5 creates wrappers for parameter[3] and then parameter[4];
                // binding each new wrapper to the element at the list's current length keeps index
                // i paired with element i.
                while (mod_lsc34_golden_cct_dataList.Count < parameter.Count)
                    mod_lsc34_golden_cct_dataList.Add(new mod_lsc34_golden_cct_dataTypeClass(parameter[mod_lsc34_golden_cct_dataList.Count]));
            }
        }

        /// <summary>
        /// Returns a new array on each read (List.ToArray), so changing the array does not resize
        /// anything; its elements are the same wrapper objects the list holds.
        /// </summary>
        public mod_lsc34_golden_cct_dataTypeClass[] mod_lsc34_golden_cct_data { get { return mod_lsc34_golden_cct_dataList.ToArray(); } }

        /// <summary>
        /// The node element is inserted before its wrapper is made, so parameter[index] is the new
        /// element; the wrappers after it hold their own element references and need no rebinding
        /// when they shift up.
        /// </summary>
        public void mod_lsc34_golden_cct_dataInsert(int index)
        {
            var parameter = m_parameter["mod_lsc34_golden_cct_data"];
            parameter.Insert(index);
            mod_lsc34_golden_cct_dataList.Insert(index, new mod_lsc34_golden_cct_dataTypeClass(parameter[index]));
        }

        /// <summary>
        /// Removes the node element first and then the wrapper at the same position; since each
        /// wrapper holds its element directly, the wrappers after index stay bound to the right
        /// elements once they shift down.
        /// </summary>
        public void mod_lsc34_golden_cct_dataRemoveAt(int index)
        {
            m_parameter["mod_lsc34_golden_cct_data"].RemoveAt(index);
            mod_lsc34_golden_cct_dataList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Groups four per-channel gain tables (r, gr, gb, b), each bound to its own child node that
    /// holds a float array; it is the region data of a cct-level entry.
    /// </summary>
    public class lsc34_rgn_dataTypeClass
    {
        /// <summary>
        /// Wraps a node whose "r_gain" child is exposed as a typed float array helper; the gr, gb
        /// and b table classes below follow the same pattern with their own child names.
        /// </summary>
        public class r_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            #region Constructors
            public r_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // A new helper is built on each Initialize, so a helper obtained before a rebind
                // still wraps the old node's array.
                r_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("r_gain"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Read-only from outside; only Initialize replaces it, and it stays null while the
            /// table is unbound.
            /// </summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> r_gain { get; private set; }
        };
        /// <summary>
        /// Same pattern as r_gain_tabClass, bound to the "gr_gain" child.
        /// </summary>
        public class gr_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            #region Constructors
            public gr_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Rebuilt on each Initialize from the "gr_gain" child, like r_gain above.
                gr_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gr_gain"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gr_gain { get; private set; }
        };
        /// <summary>
        /// Same pattern as r_gain_tabClass, bound to the "gb_gain" child.
        /// </summary>
        public class gb_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            #region Constructors
            public gb_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Rebuilt on each Initialize from the "gb_gain" child.
                gb_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gb_gain"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<float> gb_gain { get; private set; }
        };
        /// <summary>
        /// Same pattern as r_gain_tabClass, bound to the "b_gain" child.
        /// </summary>
        public class b_gain_tabClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            #region Constructors
            public b_gain_tabClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                // Rebuilt on each Initialize from the "b_gain" child.
                b_gain = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("b_gain"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<float> b_gain { get; private set; }
        }

        /// <summary>
        /// The four table fields raise their own Modified events; this class's Modified forwards
        /// only events from its own bound node, not from the tables.
        /// </summary>
        public r_gain_tabClass r_gain_tab;
        public gr_gain_tabClass gr_gain_tab;
        public gb_gain_tabClass gb_gain_tab;
        public b_gain_tabClass b_gain_tab;

        protected RalnoZa.Parameter m_parameter = null;

        #region Constructors
        public lsc34_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        #endregion

        #region Events
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Each table is looked up by a fixed child name; if Find returns null for one, the
            // table constructor leaves that table unbound, with a null Parameter and a null gain
            // helper.
            r_gain_tab = new r_gain_tabClass(m_parameter.Find("r_gain_tab"));
            gr_gain_tab = new gr_gain_tabClass(m_parameter.Find("gr_gain_tab"));
            gb_gain_tab = new gb_gain_tabClass(m_parameter.Find("gb_gain_tab"));
            b_gain_tab = new b_gain_tabClass(m_parameter.Find("b_gain_tab"));

            // Hooked last, after all four tables exist, as in every Initialize in this document.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// cct-level entry: a cct trigger plus region data made of the four gain tables; it is the
    /// element type of the list kept by aec_dataClass.
    /// </summary>
    public class mod_lsc34_cct_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass cct_trigger;
        public lsc34_rgn_dataTypeClass lsc34_rgn_data;

        protected RalnoZa.Parameter m_parameter = null;

        #region Constructors
        public mod_lsc34_cct_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        #endregion

        #region Events
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
            // Region data is rebuilt on each rebind, which in turn rebuilds all four gain tables
            // from the new node.
            lsc34_rgn_data = new lsc34_rgn_dataTypeClass(m_parameter.Find("lsc34_rgn_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// aec-level entry: an aec trigger plus aec_data, which holds the list of cct-level entries; it
    /// is the element type of the list kept by led_idx_dataClass.
    /// </summary>
    public class mod_lsc34_aec_dataTypeClass
    {
        /// <summary>
        /// Keeps the list of cct-level wrappers in step with the repeated "mod_lsc34_cct_data"
        /// child, using the same parameter-first mirroring as the golden root.
        /// </summary>
        public class aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            private List<mod_lsc34_cct_dataTypeClass> mod_lsc34_cct_dataList;

            #region Constructors
            public aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                // Created before the Count setter runs, because that setter reads the list.
                mod_lsc34_cct_dataList = new List<mod_lsc34_cct_dataTypeClass>();
                // With 2 cct elements on the node, the setter writes 2 back and builds wrappers
                // for elements 0 and 1; if Find returns null the list stays empty.
                if (m_parameter.Find("mod_lsc34_cct_data") != null) mod_lsc34_cct_dataCount = (uint)m_parameter.Find("mod_lsc34_cct_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public uint mod_lsc34_cct_dataCount
            {
                get { return (uint)mod_lsc34_cct_dataList.Count; }
                set
                {
                    var parameter = m_parameter["mod_lsc34_cct_data"];
                    // The node is resized first, and the loops below then bring the list to the
                    // node's reported count.
                    parameter.Count = (int)value;

                    while (mod_lsc34_cct_dataList.Count > parameter.Count)
                        mod_lsc34_cct_dataList.RemoveAt(mod_lsc34_cct_dataList.Count - 1);

                    // Each new wrapper is bound to the element whose index equals the list's
                    // current length, so list position and element index stay equal.
                    while (mod_lsc34_cct_dataList.Count < parameter.Count)
                        mod_lsc34_cct_dataList.Add(new mod_lsc34_cct_dataTypeClass(parameter[mod_lsc34_cct_dataList.Count]));
                }
            }

            /// <summary>
            /// A copy of the list on each read; changing it resizes nothing.
            /// </summary>
            public mod_lsc34_cct_dataTypeClass[] mod_lsc34_cct_data { get { return mod_lsc34_cct_dataList.ToArray(); } }

            public void mod_lsc34_cct_dataInsert(int index)
            {
                var parameter = m_parameter["mod_lsc34_cct_data"];
                parameter.Insert(index);
                // The wrapper is built after the node insert, so it binds to the newly inserted
                // element.
                mod_lsc34_cct_dataList.Insert(index, new mod_lsc34_cct_dataTypeClass(parameter[index]));
            }

            public void mod_lsc34_cct_dataRemoveAt(int index)
            {
                // Node first, then list, so both lose the element at the same index.
                m_parameter["mod_lsc34_cct_data"].RemoveAt(index);
                mod_lsc34_cct_dataList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Built from the globalelements namespace, while the other triggers in this document come
        /// from ispglobalelements.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public aec_dataClass aec_data;

        protected RalnoZa.Parameter m_parameter = null;

        #region Constructors
        public mod_lsc34_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        #endregion

        #region Events
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // aec_data is rebuilt on each rebind, which rebuilds its whole list of cct-level
            // wrappers beneath it.
            aec_data = new aec_dataClass(m_parameter.Find("aec_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// led index entry: an integer trigger read straight from the node plus led_idx_data, which
    /// holds the list of aec-level entries; it is the element type of the list kept by
    /// hdr_aec_dataClass.
    /// </summary>
    public class mod_lsc34_led_idx_dataTypeClass
    {
        /// <summary>
        /// Keeps the list of aec-level wrappers in step with the repeated "mod_lsc34_aec_data"
        /// child, using the same parameter-first mirroring as the other list classes.
        /// </summary>
        public class led_idx_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            private List<mod_lsc34_aec_dataTypeClass> mod_lsc34_aec_dataList;

            #region Constructors
            public led_idx_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                mod_lsc34_aec_dataList = new List<mod_lsc34_aec_dataTypeClass>();
                // Building the aec-level wrappers here recursively builds every aec_data list and
                // every cct-level entry beneath them.
                if (m_parameter.Find("mod_lsc34_aec_data") != null) mod_lsc34_aec_dataCount = (uint)m_parameter.Find("mod_lsc34_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public uint mod_lsc34_aec_dataCount
            {
                get { return (uint)mod_lsc34_aec_dataList.Count; }
                set
                {
                    var parameter = m_parameter["mod_lsc34_aec_data"];
                    // Shrinking removes wrappers from the end of the list, matching the node's
                    // trimmed elements.
                    parameter.Count = (int)value;

                    while (mod_lsc34_aec_dataList.Count > parameter.Count)
                        mod_lsc34_aec_dataList.RemoveAt(mod_lsc34_aec_dataList.Count - 1);

                    while (mod_lsc34_aec_dataList.Count < parameter.Count)
                        mod_lsc34_aec_dataList.Add(new mod_lsc34_aec_dataTypeClass(parameter[mod_lsc34_aec_dataList.Count]));
                }
            }

            public mod_lsc34_aec_dataTypeClass[] mod_lsc34_aec_data { get { return mod_lsc34_aec_dataList.ToArray(); } }

            public void mod_lsc34_aec_dataInsert(int index)
            {
                var parameter = m_parameter["mod_lsc34_aec_data"];
                parameter.Insert(index);
                // The node insert comes first so parameter[index] is the new element when its
                // wrapper is made.
                mod_lsc34_aec_dataList.Insert(index, new mod_lsc34_aec_dataTypeClass(parameter[index]));
            }

            public void mod_lsc34_aec_dataRemoveAt(int index)
            {
                m_parameter["mod_lsc34_aec_data"].RemoveAt(index);
                // Later wrappers shift down in the list and stay bound to their own elements.
                mod_lsc34_aec_dataList.RemoveAt(index);
            }
        }

        public led_idx_dataClass led_idx_data;

        protected RalnoZa.Parameter m_parameter = null;

        #region Constructors
        public mod_lsc34_led_idx_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        /// <summary>
        /// Looks the child up through the indexer on every access and caches nothing, so it always
        /// reflects the node bound at the time of the call.
        /// </summary>
        public RalnoZa.Parameter led_idx_triggerParameter { get { return m_parameter["led_idx_trigger"]; } }
        /// <summary>
        /// Reads and writes go straight through to the node's Value, casting to int on read; unlike
        /// the wrapper fields, this value is not rebuilt by Initialize.
        /// </summary>
        public int led_idx_trigger { get { return (int)led_idx_triggerParameter.Value; } set { led_idx_triggerParameter.Value = value; } }
        #endregion

        #region Events
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Only led_idx_data is built here; the trigger has no wrapper field and is reached
            // through led_idx_triggerParameter instead.
            led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// hdr aec entry: an hdr aec trigger plus hdr_aec_data, which holds the list of led index
    /// entries; it is the element type of the list kept by drc_gain_dataClass.
    /// </summary>
    public class mod_lsc34_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// Keeps the list of led index wrappers in step with the repeated "mod_lsc34_led_idx_data"
        /// child.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            private List<mod_lsc34_led_idx_dataTypeClass> mod_lsc34_led_idx_dataList;

            #region Constructors
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                mod_lsc34_led_idx_dataList = new List<mod_lsc34_led_idx_dataTypeClass>();
                // The count written back through the setter makes one led index wrapper per
                // element, each building its own aec-level list in turn.
                if (m_parameter.Find("mod_lsc34_led_idx_data") != null) mod_lsc34_led_idx_dataCount = (uint)m_parameter.Find("mod_lsc34_led_idx_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public uint mod_lsc34_led_idx_dataCount
            {
                get { return (uint)mod_lsc34_led_idx_dataList.Count; }
                set
                {
                    var parameter = m_parameter["mod_lsc34_led_idx_data"];
                    // Resize the node first; the loops below read its count back rather than
                    // trusting value.
                    parameter.Count = (int)value;

                    while (mod_lsc34_led_idx_dataList.Count > parameter.Count)
                        mod_lsc34_led_idx_dataList.RemoveAt(mod_lsc34_led_idx_dataList.Count - 1);

                    // Growing binds each new wrapper to parameter[list length], so index i always
                    // wraps element i.
                    while (mod_lsc34_led_idx_dataList.Count < parameter.Count)
                        mod_lsc34_led_idx_dataList.Add(new mod_lsc34_led_idx_dataTypeClass(parameter[mod_lsc34_led_idx_dataList.Count]));
                }
            }

            public mod_lsc34_led_idx_dataTypeClass[] mod_lsc34_led_idx_data { get { return mod_lsc34_led_idx_dataList.ToArray(); } }

            public void mod_lsc34_led_idx_dataInsert(int index)
            {
                var parameter = m_parameter["mod_lsc34_led_idx_data"];
                parameter.Insert(index);
                // Inserted after the node insert, at the same index, keeping both sequences
                // aligned.
                mod_lsc34_led_idx_dataList.Insert(index, new mod_lsc34_led_idx_dataTypeClass(parameter[index]));
            }

            public void mod_lsc34_led_idx_dataRemoveAt(int index)
            {
                // Both removals use the same index, so the list and the node stay the same length.
                m_parameter["mod_lsc34_led_idx_data"].RemoveAt(index);
                mod_lsc34_led_idx_dataList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Its type is the hdr variant of the trigger wrapper, distinct from the plain trigger used
        /// at the cct and drc levels.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        public hdr_aec_dataClass hdr_aec_data;

        protected RalnoZa.Parameter m_parameter = null;

        #region Constructors
        public mod_lsc34_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        #endregion

        #region Events
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            // The nested led index lists are rebuilt along with hdr_aec_data on each rebind.
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Top of the second tree: a drc gain trigger plus drc_gain_data, which holds the hdr aec
    /// entries, so data runs drc gain, hdr aec, led index, aec, cct, then region data and four gain
    /// tables.
    /// </summary>
    public class mod_lsc34_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Keeps the list of hdr aec wrappers in step with the repeated "mod_lsc34_hdr_aec_data"
        /// child.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            private List<mod_lsc34_hdr_aec_dataTypeClass> mod_lsc34_hdr_aec_dataList;

            #region Constructors
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }
            #endregion

            #region Public Properties

            public RalnoZa.Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            #endregion

            #region Events
            public event EventHandler Modified;
            #endregion

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                  m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                mod_lsc34_hdr_aec_dataList = new List<mod_lsc34_hdr_aec_dataTypeClass>();
                // Building the hdr aec wrappers here constructs the whole nested tree below them,
                // down to the gain tables.
                if (m_parameter.Find("mod_lsc34_hdr_aec_data") != null) mod_lsc34_hdr_aec_dataCount = (uint)m_parameter.Find("mod_lsc34_hdr_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public uint mod_lsc34_hdr_aec_dataCount
            {
                get { return (uint)mod_lsc34_hdr_aec_dataList.Count; }
                set
                {
                    var parameter = m_parameter["mod_lsc34_hdr_aec_data"];
                    // As in the other list setters, the node is resized before the wrapper list is
                    // trimmed or grown to match it.
                    parameter.Count = (int)value;

                    while (mod_lsc34_hdr_aec_dataList.Count > parameter.Count)
                        mod_lsc34_hdr_aec_dataList.RemoveAt(mod_lsc34_hdr_aec_dataList.Count - 1);

                    while (mod_lsc34_hdr_aec_dataList.Count < parameter.Count)
                        mod_lsc34_hdr_aec_dataList.Add(new mod_lsc34_hdr_aec_dataTypeClass(parameter[mod_lsc34_hdr_aec_dataList.Count]));
                }
            }

            /// <summary>
            /// Returns a new array each time, holding the same wrapper objects as the list.
            /// </summary>
            public mod_lsc34_hdr_aec_dataTypeClass[] mod_lsc34_hdr_aec_data { get { return mod_lsc34_hdr_aec_dataList.ToArray(); } }

            public void mod_lsc34_hdr_aec_dataInsert(int index)
            {
                var parameter = m_parameter["mod_lsc34_hdr_aec_data"];
                parameter.Insert(index);
                // The new wrapper binds to the element the node insert just placed at index.
                mod_lsc34_hdr_aec_dataList.Insert(index, new mod_lsc34_hdr_aec_dataTypeClass(parameter[index]));
            }

            public void mod_lsc34_hdr_aec_dataRemoveAt(int index)
            {
                // Removal order matches the other list classes: node element first, then its
                // wrapper.
                m_parameter["mod_lsc34_hdr_aec_data"].RemoveAt(index);
                mod_lsc34_hdr_aec_dataList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Uses the plain trigger wrapper type, as the cct levels do.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        public drc_gain_dataClass drc_gain_data;

        protected RalnoZa.Parameter m_parameter = null;

        #region Constructors
        public mod_lsc34_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        #endregion

        #region Public Properties

        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        #endregion

        #region Events
        public event EventHandler Modified;
        #endregion

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
              m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // The trigger and the data are rebuilt on each rebind from fixed child names, and only
            // afterwards is the new node's Modified hooked.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// Forwards only this level's own node events; the wrappers nested below raise their own
        /// Modified separately.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
