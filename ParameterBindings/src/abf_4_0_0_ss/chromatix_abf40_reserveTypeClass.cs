using System;
using globalelements;
using ispglobalelements_ss;
using RalnoZa;

namespace abf_4_0_0_ss
{
	// start of class definition for chromatix_abf40_reserveTypeClass
	/// <summary>
	/// chromatix_abf40_reserveTypeClass
	/// </summary>
	public class chromatix_abf40_reserveTypeClass
	{
		/// <summary>
		/// chromatix_abf40_reserveTypeClass.radial_anchor_tab
		/// </summary>
		public radial_anchor_tabClass radial_anchor_tab;
			/// <summary>
		/// chromatix_abf40_reserveTypeClass.radial_anchor_tabClass
		/// </summary>
		public class radial_anchor_tabClass
		{
			/// <summary>
			/// chromatix_abf40_reserveTypeClass.radial_anchor_tabClass.radial_anchor
		/// Indexable class for radial_anchor.
			/// </summary>
			public class radial_anchorClass
			{
				/// <summary>
				/// Holds no state of its own; every read and write goes straight to the parameter's
				/// children.
				/// </summary>
				protected Parameter m_parameter;
				public radial_anchorClass(Parameter parameter)
				{
					m_parameter = parameter;
				}

				///<summary>
				/// Indexer for radial_anchor.
				///</summary>
				///<param name="index">
				/// Index into the array to acesss.
				///</param>
				public float this[int index]
				{
					// The element's Value is cast on read, so a child holding a non-float value
					// throws here.
					get { return (float)m_parameter[index].Value; }
					// Writing through the indexer changes the parameter tree, which is the source
					// of the change notifications.
					set { m_parameter[index].Value = value; }
				}

				/// <summary>
				/// Parameter object that provides communication layer access.
				/// </summary>
				public Parameter Parameter
				{
					get { return m_parameter; }
				}
			}

			public radial_anchorClass radial_anchor;
			// start of constructors for radial_anchor_tabClass
			/// <summary>
			/// Constructor for chromatix_abf40_reserveTypeClass.radial_anchor_tabClass.
			/// </summary>
			/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
			public radial_anchor_tabClass(Parameter parameter = null)
			{
				m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
				if (parameter != null)
				{
					Initialize(parameter);
				}
			}
			// end of constructors for radial_anchor_tabClass

			/// <summary>
			/// Parameter object that provides communication layer access.
			/// </summary>
			public Parameter Parameter
			{
				get { return m_parameter; }
				set { Initialize(value); }
			}

			public event EventHandler Modified;

			protected Parameter m_parameter;

			// this function is not supposed to be modified
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					// Prevents this wrapper from relaying changes for a tree it no longer wraps.
					m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
				}

				m_parameter = parameter;

				// The wrapper is recreated on each Initialize; radial_anchor objects taken earlier
				// keep the old parameter.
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
			/// Returns the count for radial_anchor.
			/// </summary>
			public uint radial_anchorCount
			{
				// Read from the parameter tree on every call, so it follows the current child
				// count without caching.
				get { return (uint)m_parameter["radial_anchor"].Count; }
			}

		}
		/// <summary>
		/// chromatix_abf40_reserveTypeClass.cross_plane_en
		/// </summary>
		public RalnoZa.Parameter cross_plane_enParameter
		{
			// Looked up on each access rather than cached, so the value follows a Parameter
			// reassignment.
			get { return m_parameter["cross_plane_en"]; }
		}

		public int cross_plane_en
		{
			// The stored Value is cast to int; a value of another type throws here.
			get { return (int)cross_plane_enParameter.Value; }
			// Writes go directly to the parameter tree, which raises the change notification.
			set { cross_plane_enParameter.Value = value; }
		}
		/// <summary>
		/// chromatix_abf40_reserveTypeClass.dark_desat_en
		/// </summary>
		public RalnoZa.Parameter dark_desat_enParameter
		{
			get { return m_parameter["dark_desat_en"]; }
		}

		public int dark_desat_en
		{
			// Cast on read; a Value that is not an int throws here.
			get { return (int)dark_desat_enParameter.Value; }
			set { dark_desat_enParameter.Value = value; }
		}
		/// <summary>
		/// chromatix_abf40_reserveTypeClass.dark_smooth_en
		/// </summary>
		public RalnoZa.Parameter dark_smooth_enParameter
		{
			get { return m_parameter["dark_smooth_en"]; }
		}

		public int dark_smooth_en
		{
			// Cast on read; a Value that is not an int throws here.
			get { return (int)dark_smooth_enParameter.Value; }
			set { dark_smooth_enParameter.Value = value; }
		}
		/// <summary>
		/// chromatix_abf40_reserveTypeClass.act_adj_en
		/// </summary>
		public RalnoZa.Parameter act_adj_enParameter
		{
			get { return m_parameter["act_adj_en"]; }
		}

		public int act_adj_en
		{
			// Cast on read; a Value that is not an int throws here.
			get { return (int)act_adj_enParameter.Value; }
			set { act_adj_enParameter.Value = value; }
		}
		/// <summary>
		/// chromatix_abf40_reserveTypeClass.blk_opt
		/// </summary>
		public RalnoZa.Parameter blk_optParameter
		{
			get { return m_parameter["blk_opt"]; }
		}

		public int blk_opt
		{
			// Cast on read; a Value that is not an int throws here.
			get { return (int)blk_optParameter.Value; }
			set { blk_optParameter.Value = value; }
		}

		// start of constructors for chromatix_abf40_reserveTypeClass
		/// <summary>
		/// Constructor for chromatix_abf40_reserveTypeClass.
		/// </summary>
		/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
		public chromatix_abf40_reserveTypeClass(Parameter parameter = null)
		{
			m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		// end of constructors for chromatix_abf40_reserveTypeClass

		/// <summary>
		/// Parameter object that provides communication layer access.
		/// </summary>
		public Parameter Parameter
		{
			get { return m_parameter; }
			set { Initialize(value); }
		}

		public event EventHandler Modified;

		protected Parameter m_parameter;

		// this function is not supposed to be modified
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				// Unhooks from the previous tree so that change events come from the current tree
				// only.
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// The nested table is rebuilt on each Initialize, while the flag properties look up
			// the tree on every access.
			radial_anchor_tab = new radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));

			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				// Forwards only changes on this node, not changes raised inside radial_anchor_tab.
				Modified(this, new EventArgs());
			}
		}
	}
}
