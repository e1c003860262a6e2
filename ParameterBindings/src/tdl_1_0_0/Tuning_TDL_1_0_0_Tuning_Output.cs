/*
 * Wraps a tree of RalnoZa.Parameter nodes in typed objects, nested from
 * chromatix_tdl10_coreTypeClass down. The core holds a list of DRC gain entries. Each of those
 * holds a trigger and an object with a list of HDR AEC entries. Those hold lists of LED index
 * entries, whose led_idx_data object lists mod_tdl10_aec_dataTypeClass items. Every wrapper binds
 * through Initialize, which builds its child wrappers from named sub-parameters and then re-raises
 * the bound node's Modified event as its own. Each list stays index-aligned with its parameter's
 * elements because the Count setter, Insert and RemoveAt change the parameter first and then the
 * list.
 */
namespace tdl_1_0_0
{
	public  class mod_tdl10_led_idx_dataTypeClass
	{
		/// <summary>
		/// Rebuilt on every Initialize, so a reference taken before the Parameter setter runs keeps
		/// pointing at the wrapper of the old child node.
		/// </summary>
		public mod_tdl10_led_idx_dataTypeClass.led_idx_dataClass led_idx_data;


		/// <summary>
		/// Stays null until a non-null parameter reaches the constructor or the Parameter setter.
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

		/// <summary>
		/// A null argument skips Initialize and leaves the wrapper unbound with no child wrappers;
		/// parents pass Find results straight in, so a missing child yields such an unbound
		/// wrapper.
		/// </summary>
		public mod_tdl10_led_idx_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public RalnoZa.Parameter Parameter
		{
			get
			{
				return m_parameter;
			}
			set
			{
				// Rebinding moves the Modified subscription from the old node to the new one and
				// rebuilds every child wrapper from the new node.
				Initialize(value);
			}
		}

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			// Without this, a rebound wrapper would still re-raise Modified for edits to its old
			// node; a new delegate for the same method on this instance compares equal, so -=
			// removes the earlier handler.
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;


			// Find's result goes straight to the nested constructor, which accepts null and then
			// leaves led_idx_data unbound.
			led_idx_data = new mod_tdl10_led_idx_dataTypeClass.led_idx_dataClass(m_parameter.Find("led_idx_data"));


			// Subscribing comes last, after the child wrappers exist, so the forwarded event never
			// sees a half-built wrapper.
			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		/// <summary>
		/// Forwards with this wrapper as sender and fresh EventArgs, so handlers never see the node
		/// that raised the event or its arguments.
		/// </summary>
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Looked up by name through the indexer on every access, so it always follows whichever
		/// node is currently bound.
		/// </summary>
		public RalnoZa.Parameter led_idx_triggerParameter
		{
			get
			{
				return m_parameter["led_idx_trigger"];
			}
		}

		/// <summary>
		/// LED Index Code Trigger Elements
		/// </summary>
		public int led_idx_trigger
		{
			get
			{
				// The unboxing cast needs Value to hold a boxed int exactly; a boxed long or float
				// throws InvalidCastException here.
				return (int)led_idx_triggerParameter.Value;
			}
			set
			{
				led_idx_triggerParameter.Value = value;
			}
		}


		/// <summary>
		/// Holds the list of mod_tdl10_aec_dataTypeClass wrappers for the "mod_tdl10_aec_data"
		/// child, kept parallel to that child's elements.
		/// </summary>
		public  class led_idx_dataClass
		{
		protected RalnoZa.Parameter m_parameter;

			public led_idx_dataClass(RalnoZa.Parameter parameter = null)
			{
				m_parameter = null;

				if (parameter != null)
				{
					Initialize(parameter);
				}
			}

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

			public event System.EventHandler Modified;
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				}

				m_parameter = parameter;

				// A fresh empty list is needed so the Count setter below builds one wrapper per
				// existing element; wrappers from a previous binding are dropped.
				mod_tdl10_aec_dataList = new System.Collections.Generic.List<tdl_1_0_0.mod_tdl10_aec_dataTypeClass>();
				// Example: a child with 3 elements makes the setter set p.Count to 3, its current
				// value, and add wrappers for p[0], p[1] and p[2]. If the child is missing, the
				// list stays empty and the count reads 0.
				if (m_parameter.Find("mod_tdl10_aec_data") != null) mod_tdl10_aec_dataCount = (uint)m_parameter.Find("mod_tdl10_aec_data").Count;

				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}


			/// <summary>
			/// Entry i wraps element i of the "mod_tdl10_aec_data" child; the Count setter, Insert
			/// and RemoveAt keep that pairing.
			/// </summary>
			private System.Collections.Generic.List<tdl_1_0_0.mod_tdl10_aec_dataTypeClass> mod_tdl10_aec_dataList;
			/// <summary>
			/// Vector of AEC elements
			/// </summary>
			public uint mod_tdl10_aec_dataCount
			{
				get
				{
					// Counts wrappers, not parameter elements; the two agree as long as changes go
					// through this class.
					return (uint)mod_tdl10_aec_dataList.Count;
				}
				set
				{
					RalnoZa.Parameter p = m_parameter["mod_tdl10_aec_data"];
					// The parameter is resized first, and both loops compare against p.Count after
					// the set, so the list ends up matching whatever count the node then reports.
					p.Count = (int)value;

					// Trims from the end. Example: 5 wrappers and value 2 removes indices 4, 3 and
					// 2, and the wrappers at 0 and 1 stay as they were.
					while (mod_tdl10_aec_dataList.Count > p.Count)
					{
						mod_tdl10_aec_dataList.RemoveAt(mod_tdl10_aec_dataList.Count - 1);
					}
					// Each new wrapper binds to p[list.Count], the first element without one.
					// Growing from 2 to 4 wraps p[2] and then p[3].
					while (mod_tdl10_aec_dataList.Count < p.Count)
					{
						mod_tdl10_aec_dataList.Add(new tdl_1_0_0.mod_tdl10_aec_dataTypeClass((RalnoZa.Parameter)p[mod_tdl10_aec_dataList.Count]));
					}
				}
			}
			/// <summary>
			/// Vector of AEC elements
			/// </summary>
			public tdl_1_0_0.mod_tdl10_aec_dataTypeClass[] mod_tdl10_aec_data
			{
				get
				{
					// ToArray returns a new array each call, so changing the array leaves the list
					// alone, though its items are the same live wrapper objects.
					return mod_tdl10_aec_dataList.ToArray();
				}
			}

			/// <summary>
			/// Vector of AEC elements
			/// </summary>
			public void mod_tdl10_aec_dataInsert(int index)
			{
				RalnoZa.Parameter p = m_parameter["mod_tdl10_aec_data"];
				// Inserting into the parameter first makes p[index] the new element. The list
				// insert at the same index then shifts later wrappers along with their elements.
				// Example: with 3 entries, Insert(1) puts the new wrapper at 1 and moves the old
				// ones at 1 and 2 to 2 and 3.
				p.Insert(index);
				mod_tdl10_aec_dataList.Insert(index, new mod_tdl10_aec_dataTypeClass((RalnoZa.Parameter)p[index]));
			}

			/// <summary>
			/// Vector of AEC elements
			/// </summary>
			public void mod_tdl10_aec_dataRemoveAt(int index)
			{
				// Both removals use the same index, so later wrappers shift down together with
				// their elements and the pairing holds.
				m_parameter["mod_tdl10_aec_data"].RemoveAt(index);
				mod_tdl10_aec_dataList.RemoveAt(index);
			}
		};
	};
}

namespace tdl_1_0_0
{
	public  class mod_tdl10_hdr_aec_dataTypeClass
	{
		/// <summary>
		/// Built from the "hdr_aec_trigger" child on every Initialize; a missing child is passed as
		/// null to its constructor.
		/// </summary>
		public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		/// <summary>
		/// Vector of HDR AEC related element
		/// </summary>
		public mod_tdl10_hdr_aec_dataTypeClass.hdr_aec_dataClass hdr_aec_data;


		protected RalnoZa.Parameter m_parameter;

		public mod_tdl10_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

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

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Both children are looked up with Find, so a missing one is handed to its constructor
			// as null rather than stopping the bind.
			hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			hdr_aec_data = new mod_tdl10_hdr_aec_dataTypeClass.hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));


			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}


		/// <summary>
		/// Lists mod_tdl10_led_idx_dataTypeClass entries, so each element here carries its own
		/// trigger value and its own nested AEC list.
		/// </summary>
		public  class hdr_aec_dataClass
		{
		protected RalnoZa.Parameter m_parameter;

			public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
			{
				m_parameter = null;

				if (parameter != null)
				{
					Initialize(parameter);
				}
			}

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

			public event System.EventHandler Modified;
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				}

				m_parameter = parameter;

				mod_tdl10_led_idx_dataList = new System.Collections.Generic.List<tdl_1_0_0.mod_tdl10_led_idx_dataTypeClass>();
				// Same initial build as the AEC list: the list starts empty and setting the count
				// to the child's current count wraps each existing element.
				if (m_parameter.Find("mod_tdl10_led_idx_data") != null) mod_tdl10_led_idx_dataCount = (uint)m_parameter.Find("mod_tdl10_led_idx_data").Count;

				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}


			private System.Collections.Generic.List<tdl_1_0_0.mod_tdl10_led_idx_dataTypeClass> mod_tdl10_led_idx_dataList;
			/// <summary>
			/// LED Index output
			/// </summary>
			public uint mod_tdl10_led_idx_dataCount
			{
				get
				{
					return (uint)mod_tdl10_led_idx_dataList.Count;
				}
				set
				{
					RalnoZa.Parameter p = m_parameter["mod_tdl10_led_idx_data"];
					// Resizing the node before matching the list keeps the rule that the list
					// follows p.Count after the set.
					p.Count = (int)value;

					while (mod_tdl10_led_idx_dataList.Count > p.Count)
					{
						mod_tdl10_led_idx_dataList.RemoveAt(mod_tdl10_led_idx_dataList.Count - 1);
					}
					while (mod_tdl10_led_idx_dataList.Count < p.Count)
					{
						// Each new entry binds at once and builds its own led_idx_data and AEC
						// list from element p[list.Count].
						mod_tdl10_led_idx_dataList.Add(new tdl_1_0_0.mod_tdl10_led_idx_dataTypeClass((RalnoZa.Parameter)p[mod_tdl10_led_idx_dataList.Count]));
					}
				}
			}
			/// <summary>
			/// LED Index output
			/// </summary>
			public tdl_1_0_0.mod_tdl10_led_idx_dataTypeClass[] mod_tdl10_led_idx_data
			{
				get
				{
					return mod_tdl10_led_idx_dataList.ToArray();
				}
			}

			/// <summary>
			/// LED Index output
			/// </summary>
			public void mod_tdl10_led_idx_dataInsert(int index)
			{
				RalnoZa.Parameter p = m_parameter["mod_tdl10_led_idx_data"];
				p.Insert(index);
				// The inserted wrapper is a full mod_tdl10_led_idx_dataTypeClass, so it builds its
				// nested lists from the element just added to the parameter.
				mod_tdl10_led_idx_dataList.Insert(index, new mod_tdl10_led_idx_dataTypeClass((RalnoZa.Parameter)p[index]));
			}

			/// <summary>
			/// LED Index output
			/// </summary>
			public void mod_tdl10_led_idx_dataRemoveAt(int index)
			{
				m_parameter["mod_tdl10_led_idx_data"].RemoveAt(index);
				// Parameter element and wrapper go out at the same index, keeping entry i paired
				// with element i.
				mod_tdl10_led_idx_dataList.RemoveAt(index);
			}
		};
	};
}

namespace tdl_1_0_0
{
	public class mod_tdl10_drc_gain_dataTypeClass
	{
		/// <summary>
		/// Uses ispglobalelements.trigger_pt_typeClass, unlike hdr_aec_trigger above, which uses
		/// the AEC HDR trigger class.
		/// </summary>
		public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
		public mod_tdl10_drc_gain_dataTypeClass.drc_gain_dataClass drc_gain_data;


		protected RalnoZa.Parameter m_parameter;

		public mod_tdl10_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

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

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
			// Both child wrappers are replaced on each bind; handlers attached to the old ones
			// stay on the old objects.
			drc_gain_data = new mod_tdl10_drc_gain_dataTypeClass.drc_gain_dataClass(m_parameter.Find("drc_gain_data"));


			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}


		/// <summary>
		/// Holds the HDR AEC entries for one DRC gain entry, in step with the
		/// "mod_tdl10_hdr_aec_data" child's elements.
		/// </summary>
		public class drc_gain_dataClass
		{
		protected RalnoZa.Parameter m_parameter;

			public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
			{
				m_parameter = null;

				if (parameter != null)
				{
					Initialize(parameter);
				}
			}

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

			public event System.EventHandler Modified;
			private void Initialize(RalnoZa.Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
				}

				m_parameter = parameter;

				mod_tdl10_hdr_aec_dataList = new System.Collections.Generic.List<tdl_1_0_0.mod_tdl10_hdr_aec_dataTypeClass>();
				// When the child exists, wraps each of its elements in order, and each wrapper
				// builds its own LED index list in turn.
				if (m_parameter.Find("mod_tdl10_hdr_aec_data") != null) mod_tdl10_hdr_aec_dataCount = (uint)m_parameter.Find("mod_tdl10_hdr_aec_data").Count;

				m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new System.EventArgs());
				}
			}


			private System.Collections.Generic.List<tdl_1_0_0.mod_tdl10_hdr_aec_dataTypeClass> mod_tdl10_hdr_aec_dataList;
			/// <summary>
			/// Vector of HDR AEC ratio settings
			/// </summary>
			public uint mod_tdl10_hdr_aec_dataCount
			{
				get
				{
					return (uint)mod_tdl10_hdr_aec_dataList.Count;
				}
				set
				{
					RalnoZa.Parameter p = m_parameter["mod_tdl10_hdr_aec_data"];
					// Shrinking drops wrappers from the end; growing wraps the new trailing
					// elements, indexed by the current list length.
					p.Count = (int)value;

					while (mod_tdl10_hdr_aec_dataList.Count > p.Count)
					{
						mod_tdl10_hdr_aec_dataList.RemoveAt(mod_tdl10_hdr_aec_dataList.Count - 1);
					}
					while (mod_tdl10_hdr_aec_dataList.Count < p.Count)
					{
						mod_tdl10_hdr_aec_dataList.Add(new tdl_1_0_0.mod_tdl10_hdr_aec_dataTypeClass((RalnoZa.Parameter)p[mod_tdl10_hdr_aec_dataList.Count]));
					}
				}
			}
			/// <summary>
			/// Vector of HDR AEC ratio settings
			/// </summary>
			public tdl_1_0_0.mod_tdl10_hdr_aec_dataTypeClass[] mod_tdl10_hdr_aec_data
			{
				get
				{
					return mod_tdl10_hdr_aec_dataList.ToArray();
				}
			}

			/// <summary>
			/// Vector of HDR AEC ratio settings
			/// </summary>
			public void mod_tdl10_hdr_aec_dataInsert(int index)
			{
				RalnoZa.Parameter p = m_parameter["mod_tdl10_hdr_aec_data"];
				p.Insert(index);
				// p[index] is read after p.Insert, so the new wrapper binds to the inserted
				// element and not to the one it pushed along.
				mod_tdl10_hdr_aec_dataList.Insert(index, new mod_tdl10_hdr_aec_dataTypeClass((RalnoZa.Parameter)p[index]));
			}

			/// <summary>
			/// Vector of HDR AEC ratio settings
			/// </summary>
			public void mod_tdl10_hdr_aec_dataRemoveAt(int index)
			{
				m_parameter["mod_tdl10_hdr_aec_data"].RemoveAt(index);
				// Removes the element and its wrapper at the same index.
				mod_tdl10_hdr_aec_dataList.RemoveAt(index);
			}
		};
	};
}

namespace tdl_1_0_0
{
	public class chromatix_tdl10_coreTypeClass
	{
		/// <summary>
		/// Vector of DRC gain related element
		/// </summary>
		private System.Collections.Generic.List<mod_tdl10_drc_gain_dataTypeClass> mod_tdl10_drc_gain_dataList;


		/// <summary>
		/// Root of the chain in this file, bound to the "chromatix_tdl10_core" child by
		/// chromatix_tdl10TypeClass.
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

		public chromatix_tdl10_coreTypeClass(RalnoZa.Parameter parameter = null)
		{
			m_parameter = null;

			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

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

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// The list is rebuilt on each bind, so DRC gain wrappers held from before the
			// Parameter setter ran no longer belong to this object.
			mod_tdl10_drc_gain_dataList = new System.Collections.Generic.List<tdl_1_0_0.mod_tdl10_drc_gain_dataTypeClass>();
			// With 2 elements in the child, the setter keeps p.Count at 2 and wraps p[0] and p[1],
			// each of which builds its trigger and HDR AEC list.
			if (m_parameter.Find("mod_tdl10_drc_gain_data") != null) mod_tdl10_drc_gain_dataCount = (uint)m_parameter.Find("mod_tdl10_drc_gain_data").Count;

			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Vector of DRC gain related element
		/// </summary>
		public uint mod_tdl10_drc_gain_dataCount
		{
			get
			{
				return (uint)mod_tdl10_drc_gain_dataList.Count;
			}
			set
			{
				RalnoZa.Parameter p = m_parameter["mod_tdl10_drc_gain_data"];
				// The count goes to the node first; the loops below then match the wrapper list to
				// p.Count.
				p.Count = (int)value;

				while (mod_tdl10_drc_gain_dataList.Count > p.Count)
				{
					mod_tdl10_drc_gain_dataList.RemoveAt(mod_tdl10_drc_gain_dataList.Count - 1);
				}
				while (mod_tdl10_drc_gain_dataList.Count < p.Count)
				{
					mod_tdl10_drc_gain_dataList.Add(new tdl_1_0_0.mod_tdl10_drc_gain_dataTypeClass((RalnoZa.Parameter)p[mod_tdl10_drc_gain_dataList.Count]));
				}
			}
		}
		/// <summary>
		/// Vector of DRC gain related element
		/// </summary>
		public tdl_1_0_0.mod_tdl10_drc_gain_dataTypeClass[] mod_tdl10_drc_gain_data
		{
			get
			{
				// The snapshot array's order matches the node's element order.
				return mod_tdl10_drc_gain_dataList.ToArray();
			}
		}

		/// <summary>
		/// Vector of DRC gain related element
		/// </summary>
		public void mod_tdl10_drc_gain_dataInsert(int index)
		{
			RalnoZa.Parameter p = m_parameter["mod_tdl10_drc_gain_data"];
			p.Insert(index);
			// Inserts at the same index in the node and the list, so later DRC gain wrappers move
			// up one place along with their elements.
			mod_tdl10_drc_gain_dataList.Insert(index, new mod_tdl10_drc_gain_dataTypeClass((RalnoZa.Parameter)p[index]));
		}

		/// <summary>
		/// Vector of DRC gain related element
		/// </summary>
		public void mod_tdl10_drc_gain_dataRemoveAt(int index)
		{
			m_parameter["mod_tdl10_drc_gain_data"].RemoveAt(index);
			mod_tdl10_drc_gain_dataList.RemoveAt(index);
		}

	};
}
