/*
 * Wraps a tree of tuning parameters in typed objects, nested from lens position down through DRC
 * gain, HDR AEC, LED index and AEC entries to CCT entries. Each wrapper binds to one Parameter
 * node, looks up its children by string key, and builds the child wrappers when it is bound.
 * Classes that hold a list keep a List of wrappers aligned by index with the node's child array.
 * Their count setters, insert and remove change the Parameter first and then make the same change
 * in the list. Each wrapper listens to its own node's Modified event, re-raises its own Modified
 * with itself as sender, and detaches from the previous node when rebound.
 */
namespace lsc_3_4_1
{
	using RalnoZa;
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// One AEC entry: a trigger point plus an aec_data block that owns the list of CCT entries, the
	/// deepest list level in this tree.
	/// </summary>
	public class mod_lsc34_aec_dataTypeClass
	{
		/// <summary>
		/// Built from the "aec_trigger" child on every Initialize, so a reference taken before a
		/// rebind still points at the wrapper for the old node.
		/// </summary>
		public globalelements.trigger_pt_type_aecClass aec_trigger;
		public aec_dataClass aec_data;

		/// <summary>
		/// Stays null until a Parameter is given, either to the constructor or through the
		/// Parameter setter.
		/// </summary>
		protected Parameter m_parameter;

        /// <summary>
        /// With a null argument the object stays unbound: its child fields stay null and nothing is
        /// subscribed, so it must be bound through Parameter before use.
        /// </summary>
        public mod_lsc34_aec_dataTypeClass(Parameter parameter = null)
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
            // Unlike the constructor, this has no null check, so value must be a real node;
            // assigning it rebuilds every child wrapper from the new node.
            set { Initialize(value); }
        }

        /// <summary>
        /// Raised only when the bound node itself reports Modified; child wrappers raise their own
        /// events separately, and this one does not subscribe to them.
        /// </summary>
        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // On first binding m_parameter is null and nothing needs removing; on a rebind,
            // detaching first keeps the old node from still firing this object's Modified.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Children are looked up by key on the newly assigned m_parameter, so the assignment
            // above must come first.
            aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter["aec_trigger"]);
aec_data = new aec_dataClass(m_parameter["aec_data"]);


            // Subscription comes last, after the child wrappers exist, so no handler runs while
            // the object is half built.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// The original sender and arguments are dropped; listeners always get this wrapper as
        /// sender and a new, empty EventArgs.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

		/// <summary>
		/// Holds the "mod_lsc34_cct_data" array of the enclosing AEC entry as a list of wrappers,
		/// one per element, in the same order.
		/// </summary>
		public class aec_dataClass
		{

			protected Parameter m_parameter;
			/// <summary>
			/// Invariant: element i wraps child i of the "mod_lsc34_cct_data" node, and the list
			/// length equals that node's Count after every public operation here.
			/// </summary>
			private List<mod_lsc34_cct_dataTypeClass> mod_lsc34_cct_dataList;


            public aec_dataClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            // A new empty list is needed so that the count assignment below grows from zero and
            // wraps every existing child.
            mod_lsc34_cct_dataList = new List<mod_lsc34_cct_dataTypeClass>();

// Writes the node's own size back through the setter: with 4 children it sets Count to 4 (no
// change) and the grow loop creates wrappers for indices 0 to 3.
mod_lsc34_cct_dataCount =(uint) m_parameter["mod_lsc34_cct_data"].Count;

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
        /// Reading returns the wrapper list length; writing resizes the Parameter array and then
        /// trims or extends the list to match.
        /// </summary>
        public uint mod_lsc34_cct_dataCount
        {
          get { return (uint)mod_lsc34_cct_dataList.Count; }
          set {
                // The node is resized before the list so that the grow loop below can index
                // HeaderObject at the new positions.
                Parameter HeaderObject = m_parameter["mod_lsc34_cct_data"];
                HeaderObject.Count = (int)value;

                // Shrinking drops wrappers from the end: going from 3 to 1 removes index 2, then
                // index 1, so the remaining wrappers keep their positions.
                while (mod_lsc34_cct_dataList.Count > value)
                {
                    mod_lsc34_cct_dataList.RemoveAt(mod_lsc34_cct_dataList.Count - 1);
                }

                // Each new wrapper binds to the child at the current list length: going from 1 to
                // 3 wraps HeaderObject[1], then HeaderObject[2].
                while (mod_lsc34_cct_dataList.Count < value)
                {
                    mod_lsc34_cct_dataList.Add(new mod_lsc34_cct_dataTypeClass(HeaderObject[mod_lsc34_cct_dataList.Count]));
                }
            }
      }

      /// <summary>
      /// ToArray returns a new array on every read, so changing the array has no effect on the
      /// list; the elements are the same wrapper objects, though.
      /// </summary>
      public mod_lsc34_cct_dataTypeClass[] mod_lsc34_cct_data
      {
          get { return mod_lsc34_cct_dataList.ToArray(); }
      }
      public void mod_lsc34_cct_dataInsert(int index)
      {
          Parameter HeaderObject = m_parameter["mod_lsc34_cct_data"];
          // The node gains its element first, so that HeaderObject[index] on the next line is the
          // newly inserted child.
          HeaderObject.Insert(index);
          mod_lsc34_cct_dataList.Insert(index, new mod_lsc34_cct_dataTypeClass(HeaderObject[index]));
      }
      public void mod_lsc34_cct_dataRemoveAt(int index)
      {
          // The node and the list are both changed at the same index so the index alignment holds;
          // callers should use the list count as the bound.
          m_parameter["mod_lsc34_cct_data"].RemoveAt(index);
          mod_lsc34_cct_dataList.RemoveAt(index);
      }
		}
	}

	/// <summary>
	/// One LED-index entry: an integer trigger read straight from the node, plus a block holding
	/// the AEC entries for that index.
	/// </summary>
	public class mod_lsc34_led_idx_dataTypeClass
	{

        /// <summary>
        /// Looked up by key on every access and not cached, so it always reflects the bound node
        /// and fails if the object is unbound.
        /// </summary>
        public Parameter led_idx_triggerParameter { get { return m_parameter["led_idx_trigger"]; } }
        /// <summary>
        /// The getter unboxes Value with a cast to Int32, which needs the stored object to be a
        /// boxed Int32; the setter stores the boxed int.
        /// </summary>
        public Int32 led_idx_trigger { get { return ((Int32)(led_idx_triggerParameter.Value)); } set { led_idx_triggerParameter.Value = value; } }
		public led_idx_dataClass led_idx_data;

		protected Parameter m_parameter;

        public mod_lsc34_led_idx_dataTypeClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Only the data block is wrapped here; the trigger needs no wrapper because the two
            // properties above read it from the node each time.
            led_idx_data = new led_idx_dataClass(m_parameter["led_idx_data"]);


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
		/// Holds this LED index's "mod_lsc34_aec_data" array as AEC entry wrappers, aligned by
		/// index with the node's children.
		/// </summary>
		public class led_idx_dataClass
		{

			protected Parameter m_parameter;
			/// <summary>
			/// Each element wraps one child of "mod_lsc34_aec_data" at the same position.
			/// </summary>
			private List<mod_lsc34_aec_dataTypeClass> mod_lsc34_aec_dataList;


            public led_idx_dataClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            mod_lsc34_aec_dataList = new List<mod_lsc34_aec_dataTypeClass>();

// The list was just emptied, so assigning the node's current size wraps every existing AEC child
// in order.
mod_lsc34_aec_dataCount =(uint) m_parameter["mod_lsc34_aec_data"].Count;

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
          set {
                Parameter HeaderObject = m_parameter["mod_lsc34_aec_data"];
                // The node is resized first, so that the indices read by the grow loop below
                // already exist.
                HeaderObject.Count = (int)value;

                while (mod_lsc34_aec_dataList.Count > value)
                {
                    mod_lsc34_aec_dataList.RemoveAt(mod_lsc34_aec_dataList.Count - 1);
                }

                while (mod_lsc34_aec_dataList.Count < value)
                {
                    // Position i in the list always wraps HeaderObject[i], because the next index
                    // is taken from the current list count.
                    mod_lsc34_aec_dataList.Add(new mod_lsc34_aec_dataTypeClass(HeaderObject[mod_lsc34_aec_dataList.Count]));
                }
            }
      }

      public mod_lsc34_aec_dataTypeClass[] mod_lsc34_aec_data
      {
          // Returns a snapshot copy; to add or remove entries, use the count, insert or remove
          // members.
          get { return mod_lsc34_aec_dataList.ToArray(); }
      }
      public void mod_lsc34_aec_dataInsert(int index)
      {
          Parameter HeaderObject = m_parameter["mod_lsc34_aec_data"];
          // Inserting into the node before wrapping means HeaderObject[index] is the new child and
          // not the one it pushed right.
          HeaderObject.Insert(index);
          mod_lsc34_aec_dataList.Insert(index, new mod_lsc34_aec_dataTypeClass(HeaderObject[index]));
      }
      public void mod_lsc34_aec_dataRemoveAt(int index)
      {
          // The same index is removed from both stores, keeping wrapper i tied to child i.
          m_parameter["mod_lsc34_aec_data"].RemoveAt(index);
          mod_lsc34_aec_dataList.RemoveAt(index);
      }
		}
	}

	/// <summary>
	/// One HDR AEC entry: an HDR-specific trigger from ispglobalelements, plus a block listing the
	/// LED-index entries.
	/// </summary>
	public class mod_lsc34_hdr_aec_dataTypeClass
	{
		public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		public hdr_aec_dataClass hdr_aec_data;

		protected Parameter m_parameter;

        public mod_lsc34_hdr_aec_dataTypeClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // The trigger wrapper type here is trigger_pt_type_aec_hdrClass from
            // ispglobalelements, not the globalelements trigger used by the AEC entry.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter["hdr_aec_trigger"]);
hdr_aec_data = new hdr_aec_dataClass(m_parameter["hdr_aec_data"]);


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
		/// Holds the "mod_lsc34_led_idx_data" array of an HDR AEC entry as LED-index wrappers.
		/// </summary>
		public class hdr_aec_dataClass
		{

			protected Parameter m_parameter;
			private List<mod_lsc34_led_idx_dataTypeClass> mod_lsc34_led_idx_dataList;


            public hdr_aec_dataClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            mod_lsc34_led_idx_dataList = new List<mod_lsc34_led_idx_dataTypeClass>();

// Rebuilds the LED-index wrappers from scratch for the newly bound node, one for each existing
// child.
mod_lsc34_led_idx_dataCount =(uint) m_parameter["mod_lsc34_led_idx_data"].Count;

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
        /// Setting 0 empties both the node array and the list; larger values add wrappers for the
        /// new trailing children.
        /// </summary>
        public uint mod_lsc34_led_idx_dataCount
        {
          get { return (uint)mod_lsc34_led_idx_dataList.Count; }
          set {
                Parameter HeaderObject = m_parameter["mod_lsc34_led_idx_data"];
                HeaderObject.Count = (int)value;

                while (mod_lsc34_led_idx_dataList.Count > value)
                {
                    mod_lsc34_led_idx_dataList.RemoveAt(mod_lsc34_led_idx_dataList.Count - 1);
                }

                while (mod_lsc34_led_idx_dataList.Count < value)
                {
                    mod_lsc34_led_idx_dataList.Add(new mod_lsc34_led_idx_dataTypeClass(HeaderObject[mod_lsc34_led_idx_dataList.Count]));
                }
            }
      }

      public mod_lsc34_led_idx_dataTypeClass[] mod_lsc34_led_idx_data
      {
          get { return mod_lsc34_led_idx_dataList.ToArray(); }
      }
      public void mod_lsc34_led_idx_dataInsert(int index)
      {
          Parameter HeaderObject = m_parameter["mod_lsc34_led_idx_data"];
          HeaderObject.Insert(index);
          // Each inserted LED-index wrapper binds its own child and reads led_idx_trigger from it
          // on demand.
          mod_lsc34_led_idx_dataList.Insert(index, new mod_lsc34_led_idx_dataTypeClass(HeaderObject[index]));
      }
      public void mod_lsc34_led_idx_dataRemoveAt(int index)
      {
          m_parameter["mod_lsc34_led_idx_data"].RemoveAt(index);
          // The node is changed first, then the wrapper at the same index is dropped.
          mod_lsc34_led_idx_dataList.RemoveAt(index);
      }
		}
	}

	/// <summary>
	/// One DRC gain entry: a generic trigger point plus a block listing the HDR AEC entries for
	/// that gain.
	/// </summary>
	public class mod_lsc34_drc_gain_dataTypeClass
	{
		public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
		public drc_gain_dataClass drc_gain_data;

		protected Parameter m_parameter;

        public mod_lsc34_drc_gain_dataTypeClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // Uses the plain trigger_pt_typeClass, the same trigger type as the lens position
            // entry.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter["drc_gain_trigger"]);
drc_gain_data = new drc_gain_dataClass(m_parameter["drc_gain_data"]);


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
		/// Holds the "mod_lsc34_hdr_aec_data" array of a DRC gain entry as HDR AEC wrappers.
		/// </summary>
		public class drc_gain_dataClass
		{

			protected Parameter m_parameter;
			private List<mod_lsc34_hdr_aec_dataTypeClass> mod_lsc34_hdr_aec_dataList;


            public drc_gain_dataClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            mod_lsc34_hdr_aec_dataList = new List<mod_lsc34_hdr_aec_dataTypeClass>();

// Binding cascades: each HDR AEC wrapper created here in turn builds its LED-index list, and so on
// down to the CCT entries.
mod_lsc34_hdr_aec_dataCount =(uint) m_parameter["mod_lsc34_hdr_aec_data"].Count;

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
          set {
                Parameter HeaderObject = m_parameter["mod_lsc34_hdr_aec_data"];
                // Resizing the node comes first, so that new wrappers bind to real children.
                HeaderObject.Count = (int)value;

                while (mod_lsc34_hdr_aec_dataList.Count > value)
                {
                    mod_lsc34_hdr_aec_dataList.RemoveAt(mod_lsc34_hdr_aec_dataList.Count - 1);
                }

                while (mod_lsc34_hdr_aec_dataList.Count < value)
                {
                    mod_lsc34_hdr_aec_dataList.Add(new mod_lsc34_hdr_aec_dataTypeClass(HeaderObject[mod_lsc34_hdr_aec_dataList.Count]));
                }
            }
      }

      public mod_lsc34_hdr_aec_dataTypeClass[] mod_lsc34_hdr_aec_data
      {
          get { return mod_lsc34_hdr_aec_dataList.ToArray(); }
      }
      public void mod_lsc34_hdr_aec_dataInsert(int index)
      {
          Parameter HeaderObject = m_parameter["mod_lsc34_hdr_aec_data"];
          HeaderObject.Insert(index);
          // Builds a full HDR AEC wrapper, including its nested lists, for the new child.
          mod_lsc34_hdr_aec_dataList.Insert(index, new mod_lsc34_hdr_aec_dataTypeClass(HeaderObject[index]));
      }
      public void mod_lsc34_hdr_aec_dataRemoveAt(int index)
      {
          m_parameter["mod_lsc34_hdr_aec_data"].RemoveAt(index);
          // Removes the wrapper at index after the matching node element, keeping the two aligned.
          mod_lsc34_hdr_aec_dataList.RemoveAt(index);
      }
		}
	}

	/// <summary>
	/// One lens position entry: a trigger point plus a block listing the DRC gain entries for that
	/// position.
	/// </summary>
	public class mod_lsc34_lens_position_dataTypeClass
	{
		public ispglobalelements.trigger_pt_typeClass lens_position_trigger;
		public lens_position_dataClass lens_position_data;

		protected Parameter m_parameter;

        public mod_lsc34_lens_position_dataTypeClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // The trigger child is looked up by key on the current node each time the object is
            // bound.
            lens_position_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter["lens_position_trigger"]);
lens_position_data = new lens_position_dataClass(m_parameter["lens_position_data"]);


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
		/// Holds the "mod_lsc34_drc_gain_data" array of a lens position entry as DRC gain wrappers.
		/// </summary>
		public class lens_position_dataClass
		{

			protected Parameter m_parameter;
			private List<mod_lsc34_drc_gain_dataTypeClass> mod_lsc34_drc_gain_dataList;


            public lens_position_dataClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            mod_lsc34_drc_gain_dataList = new List<mod_lsc34_drc_gain_dataTypeClass>();

// Wraps every existing DRC gain child, and through those, every deeper level of the tree.
mod_lsc34_drc_gain_dataCount =(uint) m_parameter["mod_lsc34_drc_gain_data"].Count;

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public uint mod_lsc34_drc_gain_dataCount
        {
          get { return (uint)mod_lsc34_drc_gain_dataList.Count; }
          set {
                Parameter HeaderObject = m_parameter["mod_lsc34_drc_gain_data"];
                // The node is resized before the list is adjusted, so indexing HeaderObject in the
                // grow loop stays in range.
                HeaderObject.Count = (int)value;

                while (mod_lsc34_drc_gain_dataList.Count > value)
                {
                    mod_lsc34_drc_gain_dataList.RemoveAt(mod_lsc34_drc_gain_dataList.Count - 1);
                }

                while (mod_lsc34_drc_gain_dataList.Count < value)
                {
                    mod_lsc34_drc_gain_dataList.Add(new mod_lsc34_drc_gain_dataTypeClass(HeaderObject[mod_lsc34_drc_gain_dataList.Count]));
                }
            }
      }

      public mod_lsc34_drc_gain_dataTypeClass[] mod_lsc34_drc_gain_data
      {
          get { return mod_lsc34_drc_gain_dataList.ToArray(); }
      }
      public void mod_lsc34_drc_gain_dataInsert(int index)
      {
          Parameter HeaderObject = m_parameter["mod_lsc34_drc_gain_data"];
          HeaderObject.Insert(index);
          // The node is changed first, so HeaderObject[index] is the inserted element when it is
          // wrapped.
          mod_lsc34_drc_gain_dataList.Insert(index, new mod_lsc34_drc_gain_dataTypeClass(HeaderObject[index]));
      }
      public void mod_lsc34_drc_gain_dataRemoveAt(int index)
      {
          m_parameter["mod_lsc34_drc_gain_data"].RemoveAt(index);
          mod_lsc34_drc_gain_dataList.RemoveAt(index);
      }
		}
	}

	/// <summary>
	/// Root of the tree: it has no trigger and holds only the "mod_lsc34_lens_position_data" array;
	/// binding it builds wrappers for every level below.
	/// </summary>
	public class chromatix_lsc34_coreTypeClass
	{

		protected Parameter m_parameter;
		/// <summary>
		/// Aligned by index with the children of "mod_lsc34_lens_position_data"; its length is what
		/// the count getter reports.
		/// </summary>
		private List<mod_lsc34_lens_position_dataTypeClass> mod_lsc34_lens_position_dataList;

        public chromatix_lsc34_coreTypeClass(Parameter parameter = null)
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            mod_lsc34_lens_position_dataList = new List<mod_lsc34_lens_position_dataTypeClass>();

// With 2 lens positions in the node, this sets Count to 2 (no change) and wraps children 0 and 1,
// each of which builds its own subtree.
mod_lsc34_lens_position_dataCount =(uint) m_parameter["mod_lsc34_lens_position_data"].Count;

            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public uint mod_lsc34_lens_position_dataCount
        {
          // Reports the wrapper list length; the setter keeps it equal to the node's Count.
          get { return (uint)mod_lsc34_lens_position_dataList.Count; }
          set {
                Parameter HeaderObject = m_parameter["mod_lsc34_lens_position_data"];
                // The node array is resized first; the loops below then make the list match it.
                HeaderObject.Count = (int)value;

                while (mod_lsc34_lens_position_dataList.Count > value)
                {
                    mod_lsc34_lens_position_dataList.RemoveAt(mod_lsc34_lens_position_dataList.Count - 1);
                }

                while (mod_lsc34_lens_position_dataList.Count < value)
                {
                    mod_lsc34_lens_position_dataList.Add(new mod_lsc34_lens_position_dataTypeClass(HeaderObject[mod_lsc34_lens_position_dataList.Count]));
                }
            }
      }

      public mod_lsc34_lens_position_dataTypeClass[] mod_lsc34_lens_position_data
      {
          // A fresh copy on each read; the wrapper objects inside are shared with the list.
          get { return mod_lsc34_lens_position_dataList.ToArray(); }
      }
      public void mod_lsc34_lens_position_dataInsert(int index)
      {
          Parameter HeaderObject = m_parameter["mod_lsc34_lens_position_data"];
          // Inserting into the node first lets the new wrapper bind to the element just inserted.
          HeaderObject.Insert(index);
          mod_lsc34_lens_position_dataList.Insert(index, new mod_lsc34_lens_position_dataTypeClass(HeaderObject[index]));
      }
      public void mod_lsc34_lens_position_dataRemoveAt(int index)
      {
          // The node element is removed before the list entry at the same index, keeping both in
          // step.
          m_parameter["mod_lsc34_lens_position_data"].RemoveAt(index);
          mod_lsc34_lens_position_dataList.RemoveAt(index);
      }
	}
}
