/*
 * Gives typed access to a Parameter node holding six integer enable flags and a nested table of
 * float radial anchors. The flag properties look up their child by name on every get and set, so
 * they read the node's current value and keep no copy. Initialize wraps the radial_anchor_tab
 * child in a radial_anchor_tabClass. That class in turn wraps its radial_anchor child in an
 * indexer over float values. The two bound levels each relay their own node's Modified event with
 * themselves as sender.
 */
using RalnoZa;
using System;

namespace asf_3_0_0_ss
{
	public class chromatix_asf30_reserveTypeClass
	{
		public radial_anchor_tabClass radial_anchor_tab;

		protected Parameter m_parameter;
		public chromatix_asf30_reserveTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}

		public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

		public event EventHandler Modified;
		/// <summary>
		/// Unsubscribes from the previous node before binding the new one, so a rebound wrapper
		/// stops relaying the old node's changes; the table wrapper is rebuilt against the new
		/// node.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			radial_anchor_tab = new radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}

		/// <summary>
		/// Each ...Parameter property exposes the raw child node for callers that need more than
		/// its value, and the int property beside it casts that node's Value.
		/// </summary>
		public Parameter face_enableParameter { get { return m_parameter["face_enable"]; } }
		public int face_enable
		{
			get { return (int)face_enableParameter.Value; }
			set { face_enableParameter.Value = value; }
		}
		public Parameter edge_alignment_enableParameter { get { return m_parameter["edge_alignment_enable"]; } }
		public int edge_alignment_enable
		{
			get { return (int)edge_alignment_enableParameter.Value; }
			set { edge_alignment_enableParameter.Value = value; }
		}
		public Parameter layer_1_enableParameter { get { return m_parameter["layer_1_enable"]; } }
		public int layer_1_enable
		{
			get { return (int)layer_1_enableParameter.Value; }
			set { layer_1_enableParameter.Value = value; }
		}
		public Parameter layer_2_enableParameter { get { return m_parameter["layer_2_enable"]; } }
		public int layer_2_enable
		{
			get { return (int)layer_2_enableParameter.Value; }
			set { layer_2_enableParameter.Value = value; }
		}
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
			public radial_anchorClass radial_anchor;

			protected Parameter m_parameter;
			public radial_anchor_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}

			public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }

			public event EventHandler Modified;
			/// <summary>
			/// Same rebinding steps as the outer class: unsubscribe from the old node, rebuild
			/// radial_anchor from the new node's child, then subscribe.
			/// </summary>
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}
				m_parameter = parameter;
				radial_anchor = new radial_anchorClass(m_parameter.Find("radial_anchor"));
				m_parameter.Modified += new EventHandler(HeaderObject_Modified);
			}

			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if (Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}

			/// <summary>
			/// Reads the node on each call instead of caching, so it reflects entries added or
			/// removed elsewhere.
			/// </summary>
			public uint radial_anchorCount
			{
				get { return (uint)m_parameter["radial_anchor"].Count; }
			}
			/// <summary>
			/// Binds once in its constructor, has no Parameter setter and raises no events; each
			/// index reads or writes the Value of that child entry as a float.
			/// </summary>
			public class radial_anchorClass
			{
				protected Parameter m_parameter;
				public radial_anchorClass(Parameter parameter)
				{
					m_parameter = parameter;
				}

				public float this[int index]
				{
					get { return (float)m_parameter[index].Value; }
					set { m_parameter[index].Value = value; }
				}

				public Parameter Parameter { get { return m_parameter; } }
			}
		}
	}
}
