namespace lenr_1_0_0 {
    
    
    /// <summary>
    ///Parameter wrapper class for element mod_lenr10_aec_dataType
    ///</summary>
    public class mod_lenr10_aec_dataTypeClass {
        
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        
        public lenr10_rgn_dataTypeClass lenr10_rgn_data;

		/// <summary>
		///Wrapped parameter
		///</summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		public mod_lenr10_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
			// A null parameter leaves the wrapper empty; the trigger and region fields stay null
			// until Parameter is set.
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
        }

		/// <summary>
		///  Wrapped Parameter object
		/// </summary>
		public RalnoZa.Parameter Parameter
		{
			get
			{
				return m_parameter;
			}
			set
			{
				// Setting Parameter rebuilds every child wrapper, so references taken from the old
				// children no longer follow this object.
				Initialize(value);
			}
		}

        /// <summary>
        ///Fires when a  is modified
        ///</summary>
		public event System.EventHandler Modified;

        /// <summary>
        /// Initialize object from given parameter object
        /// </summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			// Detach from the previously wrapped parameter first, so edits to the old tree no
			// longer raise Modified on this wrapper and a re-wrap never leaves two handlers
			// attached.
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			// The new parameter must not be null: the Find calls below dereference it straight
			// away.
			m_parameter = parameter;

			// Find may return null for a missing child; the child wrapper constructors accept null
			// and then stay unwrapped, so these fields are never null after Initialize.
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			lenr10_rgn_data = new lenr10_rgn_dataTypeClass(m_parameter.Find("lenr10_rgn_data"));

			// Subscribe only after the child wrappers exist, so a handler reacting to Modified
			// sees a fully built object.
			m_parameter.Modified += HeaderObject_Modified;
		}

		/// <summary>
		/// Reflect parameter changes in the local object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Only changes raised by the wrapped parameter itself are relayed; the child wrappers'
            // own Modified events are not hooked here. The sender is always this wrapper, not the
            // parameter that changed.
            if (Modified != null)
            {
				Modified(this, new System.EventArgs());
            }
        }

		protected RalnoZa.Parameter m_parameter;
    }


    /// <summary>
    ///Parameter wrapper class for element mod_lenr10_hdr_aec_dataType
    ///</summary>
    public class mod_lenr10_hdr_aec_dataTypeClass {
        
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        
        public hdr_aec_dataClass hdr_aec_data;

		/// <summary>
		///  Wrapped Parameter object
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

        /// <summary>
        ///Fires when a  is modified
        ///</summary>
		public event System.EventHandler Modified;

        /// <summary>
        /// Initialize object from given parameter object
        /// </summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;

			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

			m_parameter.Modified += HeaderObject_Modified;
		}

		/// <summary>
		/// Reflect parameter changes in the local object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
				Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        ///Parameter wrapper class for element hdr_aec_dataType
        ///</summary>
        public class hdr_aec_dataClass {

			/// <summary>
			///Wrapped parameter
			///</summary>
			/// <param name="parameter">Parameter that should be wrapped</param>
			public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
            }

			/// <summary>
			///  Wrapped Parameter object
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

            /// <summary>
            ///Fires when a  is modified
            ///</summary>
			public event System.EventHandler Modified;

            /// <summary>
            /// Initialize object from given parameter object
            /// </summary>
			/// <param name="parameter">Parameter that should be wrapped</param>
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;

				// The list is recreated empty before the count is assigned, so the Count setter
				// below builds one wrapper per existing entry. Example: a tree with 3 entries
				// gives a list of 3 wrappers for indices 0, 1 and 2.
				mod_lenr10_aec_dataList = new System.Collections.Generic.List<mod_lenr10_aec_dataTypeClass>();
				// A missing child node counts as 0 entries. Find is called twice for the same name.
				if (m_parameter.Find("mod_lenr10_aec_data") != null) mod_lenr10_aec_dataCount = (uint)m_parameter.Find("mod_lenr10_aec_data").Count;

				m_parameter.Modified += HeaderObject_Modified;
			}

			/// <summary>
			/// Reflect parameter changes in the local object
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
					Modified(this, new System.EventArgs());
                }
            }

			/// <summary>
			/// Array of mod_lenr10_aec_dataTypeClass parameter objects
			/// </summary>
			public uint mod_lenr10_aec_dataCount
			{
				get
				{
					return (uint)mod_lenr10_aec_dataList.Count;
				}
				set
				{
					// The tree is resized first and is treated as the authority; the loops below
					// then match the cached wrapper list to the count the tree actually holds.
					RalnoZa.Parameter parameter = m_parameter["mod_lenr10_aec_data"];
					// The uint is cast to int, so values above int.MaxValue turn negative before
					// they reach the tree.
					parameter.Count = (int)value;
					// Shrinking drops wrappers from the end, mirroring removal of trailing
					// entries. Example: going from 5 to 3 removes the wrappers at indices 4 and 3.
					while (mod_lenr10_aec_dataList.Count > parameter.Count)
					{
						mod_lenr10_aec_dataList.RemoveAt(mod_lenr10_aec_dataList.Count - 1);
					}
					while (mod_lenr10_aec_dataList.Count < parameter.Count)
					{
						// Each new wrapper wraps the tree entry at the list's current length,
						// keeping list index i aligned with tree entry i. Going from 3 to 5 wraps
						// entries 3 and 4; existing wrappers are kept.
						mod_lenr10_aec_dataList.Add(new mod_lenr10_aec_dataTypeClass(parameter[mod_lenr10_aec_dataList.Count]));
					}
				}
			}

			/// <summary>
			/// Array of mod_lenr10_aec_dataTypeClass parameter objects
			/// </summary>
			public mod_lenr10_aec_dataTypeClass[] mod_lenr10_aec_data
			{
				get
				{
					// Returns a new array each call: reordering or replacing its slots does not
					// change the list, but the elements are the same wrapper objects, so edits
					// through them reach the tree.
					return mod_lenr10_aec_dataList.ToArray();
				}
			}

			/// <summary>
			/// Array of mod_lenr10_aec_dataTypeClass parameter objects
			/// </summary>
			public void mod_lenr10_aec_dataInsert(int index)
			{
				// The tree entry is inserted before the wrapper is created, so parameter[index]
				// already refers to the new entry; later wrappers keep pointing to their own
				// entries at shifted indices.
				RalnoZa.Parameter parameter = m_parameter["mod_lenr10_aec_data"];
				parameter.Insert(index);
				mod_lenr10_aec_dataList.Insert(index, new mod_lenr10_aec_dataTypeClass(parameter[index]));
			}

			/// <summary>
			/// Array of mod_lenr10_aec_dataTypeClass parameter objects
			/// </summary>
			public void mod_lenr10_aec_dataRemoveAt(int index)
			{
				// The tree entry is removed first; if that throws, the wrapper list stays
				// unchanged and still matches the tree.
				m_parameter["mod_lenr10_aec_data"].RemoveAt(index);
				mod_lenr10_aec_dataList.RemoveAt(index);
			}
		
			protected RalnoZa.Parameter m_parameter;
			private System.Collections.Generic.List<mod_lenr10_aec_dataTypeClass> mod_lenr10_aec_dataList;
		}

		/// <summary>
		///Wrapped parameter
		///</summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		public mod_lenr10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
        }
		protected RalnoZa.Parameter m_parameter;
    }


    /// <summary>
    ///Parameter wrapper class for element mod_lenr10_drc_gain_dataType
    ///</summary>
    public class mod_lenr10_drc_gain_dataTypeClass {
        
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        
        public drc_gain_dataClass drc_gain_data;

		/// <summary>
		///  Wrapped Parameter object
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

        /// <summary>
        ///Fires when a  is modified
        ///</summary>
		public event System.EventHandler Modified;

        /// <summary>
        /// Initialize object from given parameter object
        /// </summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;

			drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

			m_parameter.Modified += HeaderObject_Modified;
		}

		/// <summary>
		/// Reflect parameter changes in the local object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
				Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        ///Parameter wrapper class for element drc_gain_dataType
        ///</summary>
        public class drc_gain_dataClass {

			/// <summary>
			///Wrapped parameter
			///</summary>
			/// <param name="parameter">Parameter that should be wrapped</param>
			public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
            }

			/// <summary>
			///  Wrapped Parameter object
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

            /// <summary>
            ///Fires when a  is modified
            ///</summary>
			public event System.EventHandler Modified;

            /// <summary>
            /// Initialize object from given parameter object
            /// </summary>
			/// <param name="parameter">Parameter that should be wrapped</param>
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;

				// Same rebuild order as the other lists: empty list first, then the count setter
				// fills it from the tree.
				mod_lenr10_hdr_aec_dataList = new System.Collections.Generic.List<mod_lenr10_hdr_aec_dataTypeClass>();
				if (m_parameter.Find("mod_lenr10_hdr_aec_data") != null) mod_lenr10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_lenr10_hdr_aec_data").Count;

				m_parameter.Modified += HeaderObject_Modified;
			}

			/// <summary>
			/// Reflect parameter changes in the local object
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
					Modified(this, new System.EventArgs());
                }
            }

			/// <summary>
			/// Array of mod_lenr10_hdr_aec_dataTypeClass parameter objects
			/// </summary>
			public uint mod_lenr10_hdr_aec_dataCount
			{
				get
				{
					return (uint)mod_lenr10_hdr_aec_dataList.Count;
				}
				set
				{
					// Tree resized before the wrapper list, which then follows the tree's count.
					RalnoZa.Parameter parameter = m_parameter["mod_lenr10_hdr_aec_data"];
					parameter.Count = (int)value;
					while (mod_lenr10_hdr_aec_dataList.Count > parameter.Count)
					{
						mod_lenr10_hdr_aec_dataList.RemoveAt(mod_lenr10_hdr_aec_dataList.Count - 1);
					}
					while (mod_lenr10_hdr_aec_dataList.Count < parameter.Count)
					{
						// New wrappers are bound to the tree entry with the same index as their
						// list position.
						mod_lenr10_hdr_aec_dataList.Add(new mod_lenr10_hdr_aec_dataTypeClass(parameter[mod_lenr10_hdr_aec_dataList.Count]));
					}
				}
			}

			/// <summary>
			/// Array of mod_lenr10_hdr_aec_dataTypeClass parameter objects
			/// </summary>
			public mod_lenr10_hdr_aec_dataTypeClass[] mod_lenr10_hdr_aec_data
			{
				get
				{
					return mod_lenr10_hdr_aec_dataList.ToArray();
				}
			}

			/// <summary>
			/// Array of mod_lenr10_hdr_aec_dataTypeClass parameter objects
			/// </summary>
			public void mod_lenr10_hdr_aec_dataInsert(int index)
			{
				// Tree insert comes first so parameter[index] is the new entry when its wrapper is
				// made.
				RalnoZa.Parameter parameter = m_parameter["mod_lenr10_hdr_aec_data"];
				parameter.Insert(index);
				mod_lenr10_hdr_aec_dataList.Insert(index, new mod_lenr10_hdr_aec_dataTypeClass(parameter[index]));
			}

			/// <summary>
			/// Array of mod_lenr10_hdr_aec_dataTypeClass parameter objects
			/// </summary>
			public void mod_lenr10_hdr_aec_dataRemoveAt(int index)
			{
				// Tree first, then list, to keep both at the same length and order.
				m_parameter["mod_lenr10_hdr_aec_data"].RemoveAt(index);
				mod_lenr10_hdr_aec_dataList.RemoveAt(index);
			}
		
			protected RalnoZa.Parameter m_parameter;
			private System.Collections.Generic.List<mod_lenr10_hdr_aec_dataTypeClass> mod_lenr10_hdr_aec_dataList;
		}

		/// <summary>
		///Wrapped parameter
		///</summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		public mod_lenr10_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
        }
		protected RalnoZa.Parameter m_parameter;
    }


    /// <summary>
    ///Parameter wrapper class for element mod_lenr10_total_scale_ratio_dataType
    ///</summary>
    public class mod_lenr10_total_scale_ratio_dataTypeClass {
        
        public ispglobalelements.trigger_pt_typeClass total_scale_ratio_trigger;
        
        public total_scale_ratio_dataClass total_scale_ratio_data;

		/// <summary>
		///  Wrapped Parameter object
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

        /// <summary>
        ///Fires when a  is modified
        ///</summary>
		public event System.EventHandler Modified;

        /// <summary>
        /// Initialize object from given parameter object
        /// </summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;

			total_scale_ratio_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("total_scale_ratio_trigger"));
			total_scale_ratio_data = new total_scale_ratio_dataClass(m_parameter.Find("total_scale_ratio_data"));

			m_parameter.Modified += HeaderObject_Modified;
		}

		/// <summary>
		/// Reflect parameter changes in the local object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
				Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        ///Parameter wrapper class for element total_scale_ratio_dataType
        ///</summary>
        public class total_scale_ratio_dataClass {

			/// <summary>
			///Wrapped parameter
			///</summary>
			/// <param name="parameter">Parameter that should be wrapped</param>
			public total_scale_ratio_dataClass(RalnoZa.Parameter parameter = null)
            {
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
            }

			/// <summary>
			///  Wrapped Parameter object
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

            /// <summary>
            ///Fires when a  is modified
            ///</summary>
			public event System.EventHandler Modified;

            /// <summary>
            /// Initialize object from given parameter object
            /// </summary>
			/// <param name="parameter">Parameter that should be wrapped</param>
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;

				// Empty list first; the count assignment then creates one wrapper per entry found
				// in the tree, or none if the child node is missing.
				mod_lenr10_drc_gain_dataList = new System.Collections.Generic.List<mod_lenr10_drc_gain_dataTypeClass>();
				if (m_parameter.Find("mod_lenr10_drc_gain_data") != null) mod_lenr10_drc_gain_dataCount = (uint)m_parameter.Find("mod_lenr10_drc_gain_data").Count;

				m_parameter.Modified += HeaderObject_Modified;
			}

			/// <summary>
			/// Reflect parameter changes in the local object
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
					Modified(this, new System.EventArgs());
                }
            }

			/// <summary>
			/// Array of mod_lenr10_drc_gain_dataTypeClass parameter objects
			/// </summary>
			public uint mod_lenr10_drc_gain_dataCount
			{
				get
				{
					return (uint)mod_lenr10_drc_gain_dataList.Count;
				}
				set
				{
					// Tree resized before the wrapper list, which then follows the tree's count.
					RalnoZa.Parameter parameter = m_parameter["mod_lenr10_drc_gain_data"];
					parameter.Count = (int)value;
					while (mod_lenr10_drc_gain_dataList.Count > parameter.Count)
					{
						mod_lenr10_drc_gain_dataList.RemoveAt(mod_lenr10_drc_gain_dataList.Count - 1);
					}
					while (mod_lenr10_drc_gain_dataList.Count < parameter.Count)
					{
						// New wrappers are bound to the tree entry with the same index as their
						// list position.
						mod_lenr10_drc_gain_dataList.Add(new mod_lenr10_drc_gain_dataTypeClass(parameter[mod_lenr10_drc_gain_dataList.Count]));
					}
				}
			}

			/// <summary>
			/// Array of mod_lenr10_drc_gain_dataTypeClass parameter objects
			/// </summary>
			public mod_lenr10_drc_gain_dataTypeClass[] mod_lenr10_drc_gain_data
			{
				get
				{
					return mod_lenr10_drc_gain_dataList.ToArray();
				}
			}

			/// <summary>
			/// Array of mod_lenr10_drc_gain_dataTypeClass parameter objects
			/// </summary>
			public void mod_lenr10_drc_gain_dataInsert(int index)
			{
				// Tree insert comes first so parameter[index] is the new entry when its wrapper is
				// made.
				RalnoZa.Parameter parameter = m_parameter["mod_lenr10_drc_gain_data"];
				parameter.Insert(index);
				mod_lenr10_drc_gain_dataList.Insert(index, new mod_lenr10_drc_gain_dataTypeClass(parameter[index]));
			}

			/// <summary>
			/// Array of mod_lenr10_drc_gain_dataTypeClass parameter objects
			/// </summary>
			public void mod_lenr10_drc_gain_dataRemoveAt(int index)
			{
				// Tree first, then list, to keep both at the same length and order.
				m_parameter["mod_lenr10_drc_gain_data"].RemoveAt(index);
				mod_lenr10_drc_gain_dataList.RemoveAt(index);
			}
		
			protected RalnoZa.Parameter m_parameter;
			private System.Collections.Generic.List<mod_lenr10_drc_gain_dataTypeClass> mod_lenr10_drc_gain_dataList;
		}

		/// <summary>
		///Wrapped parameter
		///</summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		public mod_lenr10_total_scale_ratio_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
        }
		protected RalnoZa.Parameter m_parameter;
    }


    /// <summary>
    ///Parameter wrapper class for element chromatix_lenr10_coreType
    ///</summary>
    public class chromatix_lenr10_coreTypeClass {

		/// <summary>
		///Wrapped parameter
		///</summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		public chromatix_lenr10_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
        }

		/// <summary>
		///  Wrapped Parameter object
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

        /// <summary>
        ///Fires when a  is modified
        ///</summary>
		public event System.EventHandler Modified;

        /// <summary>
        /// Initialize object from given parameter object
        /// </summary>
		/// <param name="parameter">Parameter that should be wrapped</param>
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;

			// Empty list first; the count assignment then wraps every existing total-scale-ratio
			// entry, or none if the child node is missing.
			mod_lenr10_total_scale_ratio_dataList = new System.Collections.Generic.List<mod_lenr10_total_scale_ratio_dataTypeClass>();
			if (m_parameter.Find("mod_lenr10_total_scale_ratio_data") != null) mod_lenr10_total_scale_ratio_dataCount = (uint)m_parameter.Find("mod_lenr10_total_scale_ratio_data").Count;

			m_parameter.Modified += HeaderObject_Modified;
		}

		/// <summary>
		/// Reflect parameter changes in the local object
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
				Modified(this, new System.EventArgs());
            }
        }

		/// <summary>
		/// Array of mod_lenr10_total_scale_ratio_dataTypeClass parameter objects
		/// </summary>
		public uint mod_lenr10_total_scale_ratio_dataCount
		{
			get
			{
				return (uint)mod_lenr10_total_scale_ratio_dataList.Count;
			}
			set
			{
				// Tree resized before the wrapper list, which then follows the tree's count.
				RalnoZa.Parameter parameter = m_parameter["mod_lenr10_total_scale_ratio_data"];
				parameter.Count = (int)value;
				while (mod_lenr10_total_scale_ratio_dataList.Count > parameter.Count)
				{
					mod_lenr10_total_scale_ratio_dataList.RemoveAt(mod_lenr10_total_scale_ratio_dataList.Count - 1);
				}
				while (mod_lenr10_total_scale_ratio_dataList.Count < parameter.Count)
				{
					// New wrappers are bound to the tree entry with the same index as their list
					// position.
					mod_lenr10_total_scale_ratio_dataList.Add(new mod_lenr10_total_scale_ratio_dataTypeClass(parameter[mod_lenr10_total_scale_ratio_dataList.Count]));
				}
			}
		}

		/// <summary>
		/// Array of mod_lenr10_total_scale_ratio_dataTypeClass parameter objects
		/// </summary>
		public mod_lenr10_total_scale_ratio_dataTypeClass[] mod_lenr10_total_scale_ratio_data
		{
			get
			{
				return mod_lenr10_total_scale_ratio_dataList.ToArray();
			}
		}

		/// <summary>
		/// Array of mod_lenr10_total_scale_ratio_dataTypeClass parameter objects
		/// </summary>
		public void mod_lenr10_total_scale_ratio_dataInsert(int index)
		{
			// Tree insert comes first so parameter[index] is the new entry when its wrapper is
			// made.
			RalnoZa.Parameter parameter = m_parameter["mod_lenr10_total_scale_ratio_data"];
			parameter.Insert(index);
			mod_lenr10_total_scale_ratio_dataList.Insert(index, new mod_lenr10_total_scale_ratio_dataTypeClass(parameter[index]));
		}

		/// <summary>
		/// Array of mod_lenr10_total_scale_ratio_dataTypeClass parameter objects
		/// </summary>
		public void mod_lenr10_total_scale_ratio_dataRemoveAt(int index)
		{
			// Tree first, then list, to keep both at the same length and order.
			m_parameter["mod_lenr10_total_scale_ratio_data"].RemoveAt(index);
			mod_lenr10_total_scale_ratio_dataList.RemoveAt(index);
		}	protected RalnoZa.Parameter m_parameter;
        private System.Collections.Generic.List<mod_lenr10_total_scale_ratio_dataTypeClass> mod_lenr10_total_scale_ratio_dataList;
    }
}
