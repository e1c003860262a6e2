using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using RalnoZa;

namespace lsc_3_4_1
{
	/// <summary>
	/// Golden table for version 3.4.1: a resizable list of colour-temperature entries mirrored one
	/// to one onto the children of "mod_lsc34_cct_data".
	/// </summary>
	public class chromatix_lsc34_goldenTypeClass
	{
		protected Parameter m_parameter = null;
		public chromatix_lsc34_goldenTypeClass(Parameter parameter = null)
		{
			if (parameter != null)
				Initialize(parameter);
		}
		public Parameter Parameter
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
		public event EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			//
			// Remove all event handlers from the old Header
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			//
			// Get the new Header object
			m_parameter = parameter;
			//
			// Get the new Blocks objects
			mod_lsc34_cct_dataList = new List<mod_lsc34_cct_dataTypeClass>();
			// Unlike version 3.5, this uses the indexer rather than Find, so a missing node fails
			// here the way the indexer fails. The setter call also fills the new list.
			mod_lsc34_cct_dataCount = (uint)m_parameter["mod_lsc34_cct_data"].Count;
			//
			// Add event handlers to notify the user of changes to values
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			//
			// Notify the user of changes to values
			if (Modified != null)
 				Modified(this, new EventArgs());
		}
		private List<mod_lsc34_cct_dataTypeClass> mod_lsc34_cct_dataList;
		public uint mod_lsc34_cct_dataCount
		{
			get { return (uint)mod_lsc34_cct_dataList.Count; }
			set
			{
				Parameter p = m_parameter["mod_lsc34_cct_data"];
				// The loops below compare against value rather than p.Count, so if the tree does
				// not take the requested size exactly, the list and the tree can end up with
				// different lengths.
				p.Count = (int)value;
				// When shrinking, entries are dropped from the end, matching a tree that
				// truncates. Example: 5 becomes 3 by removing list entries 4 and then 3.
				while (mod_lsc34_cct_dataList.Count > value)
					mod_lsc34_cct_dataList.RemoveAt(mod_lsc34_cct_dataList.Count - 1);
				while (mod_lsc34_cct_dataList.Count < value)
					mod_lsc34_cct_dataList.Add(new mod_lsc34_cct_dataTypeClass(p[mod_lsc34_cct_dataList.Count]));
			}
		}
		/// <summary>
		/// Returns a snapshot copy. Resize through the Count setter, Insert or RemoveAt.
		/// </summary>
		public mod_lsc34_cct_dataTypeClass[] mod_lsc34_cct_data { get { return mod_lsc34_cct_dataList.ToArray(); } }
		public void mod_lsc34_cct_dataInsert(int index)
		{
			Parameter p = m_parameter["mod_lsc34_cct_data"];
			// The tree child must exist before it is wrapped, so the tree is changed before the
			// list.
			p.Insert(index);
			mod_lsc34_cct_dataList.Insert(index, new mod_lsc34_cct_dataTypeClass(p[index]));
		}
		public void mod_lsc34_cct_dataRemoveAt(int index)
		{
			// Tree first, then the list, so a failure in the tree leaves the list unchanged.
			m_parameter["mod_lsc34_cct_data"].RemoveAt(index);
			mod_lsc34_cct_dataList.RemoveAt(index);
		}
	}
	/// <summary>
	/// Per-region gain tables for the four Bayer channels, named r, gr, gb and b. Children are
	/// fetched with the indexer, so every table must exist in the tree.
	/// </summary>
	public class lsc34_rgn_dataTypeClass
	{
		protected Parameter m_parameter = null;
		public lsc34_rgn_dataTypeClass(Parameter parameter = null)
		{
			if (parameter != null)
				Initialize(parameter);
		}
		public Parameter Parameter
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
		public event EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			//
			// Remove all event handlers from the old Header
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			//
			// Get the new Header object
			m_parameter = parameter;
			//
			// Get the new Component objects
			r_gain_tab = new r_gain_tabClass(m_parameter["r_gain_tab"]);
			gr_gain_tab = new gr_gain_tabClass(m_parameter["gr_gain_tab"]);
			gb_gain_tab = new gb_gain_tabClass(m_parameter["gb_gain_tab"]);
			b_gain_tab = new b_gain_tabClass(m_parameter["b_gain_tab"]);
			//
			// Add event handlers to notify the user of changes to values
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			//
			// Notify the user of changes to values
			if (Modified != null)
				Modified(this, new EventArgs());
		}
		public r_gain_tabClass r_gain_tab;
		public gr_gain_tabClass gr_gain_tab;
		public gb_gain_tabClass gb_gain_tab;
		public b_gain_tabClass b_gain_tab;

		/// <summary>
		/// Binds to one channel's table and exposes its "r_gain" array as indexed floats.
		/// </summary>
		public class r_gain_tabClass
		{
			protected Parameter m_parameter = null;
			public r_gain_tabClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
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
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Get the new Arrays objects
				r_gain = new r_gainClass(m_parameter["r_gain"]);
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			/// <summary>
			/// A thin view with no cached values: every read and write goes straight to the child
			/// Parameter. It does not subscribe to Modified.
			/// </summary>
			public class r_gainClass
			{
				protected Parameter m_parameter;
				public r_gainClass(Parameter parameter) { m_parameter = parameter; }
				public float this[int index]
				{
					// The unboxing cast requires a stored float exactly. A boxed double throws
					// InvalidCastException.
					get { return (float)m_parameter[index].Value; }
					set { m_parameter[index].Value = value; }
				}
				public Parameter Parameter { get { return m_parameter; } }
			}
			public r_gainClass r_gain;
			/// <summary>
			/// Read live from the tree, so it reflects resizes made through the Parameter directly.
			/// The wrapper has no resize method for this array.
			/// </summary>
			public uint r_gainCount { get { return (uint)m_parameter["r_gain"].Count; } }
		}

		public class gr_gain_tabClass
		{
			protected Parameter m_parameter = null;
			public gr_gain_tabClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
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
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Get the new Arrays objects
				gr_gain = new gr_gainClass(m_parameter["gr_gain"]);
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			/// <summary>
			/// Same live float view as r_gainClass, over "gr_gain".
			/// </summary>
			public class gr_gainClass
			{
				protected Parameter m_parameter;
				public gr_gainClass(Parameter parameter) { m_parameter = parameter; }
				public float this[int index]
				{
					get { return (float)m_parameter[index].Value; }
					set { m_parameter[index].Value = value; }
				}
				public Parameter Parameter { get { return m_parameter; } }
			}
			public gr_gainClass gr_gain;
			public uint gr_gainCount { get { return (uint)m_parameter["gr_gain"].Count; } }
		}

		public class gb_gain_tabClass
		{
			protected Parameter m_parameter = null;
			public gb_gain_tabClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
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
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Get the new Arrays objects
				gb_gain = new gb_gainClass(m_parameter["gb_gain"]);
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			/// <summary>
			/// Same live float view, over "gb_gain".
			/// </summary>
			public class gb_gainClass
			{
				protected Parameter m_parameter;
				public gb_gainClass(Parameter parameter) { m_parameter = parameter; }
				public float this[int index]
				{
					get { return (float)m_parameter[index].Value; }
					set { m_parameter[index].Value = value; }
				}
				public Parameter Parameter { get { return m_parameter; } }
			}
			public gb_gainClass gb_gain;
			public uint gb_gainCount { get { return (uint)m_parameter["gb_gain"].Count; } }
		}

		public class b_gain_tabClass
		{
			protected Parameter m_parameter = null;
			public b_gain_tabClass(Parameter parameter = null)
			{
				if (parameter != null)
					Initialize(parameter);
			}
			public Parameter Parameter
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
			public event EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				//
				// Remove all event handlers from the old Header
				if (m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				//
				// Get the new Header object
				m_parameter = parameter;
				//
				// Get the new Arrays objects
				b_gain = new b_gainClass(m_parameter["b_gain"]);
				//
				// Add event handlers to notify the user of changes to values
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				//
				// Notify the user of changes to values
				if (Modified != null)
					Modified(this, new EventArgs());
			}
			/// <summary>
			/// Same live float view, over "b_gain".
			/// </summary>
			public class b_gainClass
			{
				protected Parameter m_parameter;
				public b_gainClass(Parameter parameter) { m_parameter = parameter; }
				public float this[int index]
				{
					get { return (float)m_parameter[index].Value; }
					set { m_parameter[index].Value = value; }
				}
				public Parameter Parameter { get { return m_parameter; } }
			}
			public b_gainClass b_gain;
			public uint b_gainCount { get { return (uint)m_parameter["b_gain"].Count; } }
		}
	}
	/// <summary>
	/// One colour-temperature entry: its trigger point and its region gain tables. Unlike version
	/// 3.5, both children are fetched with the indexer, so both are required.
	/// </summary>
	public class mod_lsc34_cct_dataTypeClass
	{
		protected Parameter m_parameter = null;
		public mod_lsc34_cct_dataTypeClass(Parameter parameter = null)
		{
			if (parameter != null)
				Initialize(parameter);
		}
		public Parameter Parameter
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
		public event EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			//
			// Remove all event handlers from the old Header
			if (m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			//
			// Get the new Header object
			m_parameter = parameter;
			//
			// Get the new Component objects
			cct_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter["cct_trigger"]);
			lsc34_rgn_data = new lsc34_rgn_dataTypeClass(m_parameter["lsc34_rgn_data"]);
			//
			// Add event handlers to notify the user of changes to values
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			//
			// Notify the user of changes to values
			if (Modified != null)
				Modified(this, new EventArgs());
		}
		public ispglobalelements.trigger_pt_typeClass cct_trigger;
		public lsc34_rgn_dataTypeClass lsc34_rgn_data;
	}
}
