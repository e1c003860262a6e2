/*
 * Wraps the per-region data node with three nested wrappers, each over a single float array found
 * by name, and six scalar values read and written through the node's indexer on each access. It
 * follows the same bind-then-subscribe cycle as the other wrappers, and
 * mod_gic30_aec_dataTypeClass creates one of these for each entry of its array.
 */
using System;
using RalnoZa;

namespace gic_3_0_0
{
	/// <summary>
	/// Each instance is built by mod_gic30_aec_dataTypeClass over that entry's gic30_rgn_data
	/// child, and it relays only its own node's Modified event.
	/// </summary>
	public class gic30_rgn_dataTypeClass
	{
		public gic30_rgn_dataTypeClass.noise_std_lut_tabClass noise_std_lut_tab;
		public gic30_rgn_dataTypeClass.pnr_noise_scale_tabClass pnr_noise_scale_tab;
		public gic30_rgn_dataTypeClass.radial_pnr_str_adj_tabClass radial_pnr_str_adj_tab;

		protected Parameter m_parameter;
		public gic30_rgn_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if (parameter != null)
			{
				Initialize(parameter);
			}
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
		public event System.EventHandler Modified;
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
			}
			m_parameter = parameter;
			// The three tables are rebuilt together on each bind; any one missing from the node
			// yields an unbound table wrapper.
			noise_std_lut_tab = new gic30_rgn_dataTypeClass.noise_std_lut_tabClass(m_parameter.Find("noise_std_lut_tab"));
			pnr_noise_scale_tab = new gic30_rgn_dataTypeClass.pnr_noise_scale_tabClass(m_parameter.Find("pnr_noise_scale_tab"));
			radial_pnr_str_adj_tab = new gic30_rgn_dataTypeClass.radial_pnr_str_adj_tabClass(m_parameter.Find("radial_pnr_str_adj_tab"));
			m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified.Invoke(this, new System.EventArgs());
			}
		}
		
		/// <summary>
		/// Two Int32 flags and four numeric settings follow, each a pair of the raw child node and
		/// a typed view of its Value.
		/// </summary>
		public Parameter enable_gicParameter
		{
			get
			{
				return m_parameter["enable_gic"];
			}
		}
		
		public Int32 enable_gic
		{
			get
			{
				return (Int32)enable_gicParameter.Value;
			}
			set
			{
				enable_gicParameter.Value = value;
			}
		}
		
		public Parameter enable_pnrParameter
		{
			get
			{
				return m_parameter["enable_pnr"];
			}
		}
		
		public Int32 enable_pnr
		{
			get
			{
				return (Int32)enable_pnrParameter.Value;
			}
			set
			{
				enable_pnrParameter.Value = value;
			}
		}
		
		public Parameter gic_noise_scaleParameter
		{
			get
			{
				return m_parameter["gic_noise_scale"];
			}
		}
		
		/// <summary>
		/// No range check is made here; any float passed to the setter goes to the node as it is.
		/// </summary>
		public float gic_noise_scale
		{
			get
			{
				return (float)gic_noise_scaleParameter.Value;
			}
			set
			{
				gic_noise_scaleParameter.Value = value;
			}
		}
		
		public Parameter gic_correction_strengthParameter
		{
			get
			{
				return m_parameter["gic_correction_strength"];
			}
		}
		
		public float gic_correction_strength
		{
			get
			{
				return (float)gic_correction_strengthParameter.Value;
			}
			set
			{
				gic_correction_strengthParameter.Value = value;
			}
		}
		
		public Parameter thin_line_noise_offsetParameter
		{
			get
			{
				return m_parameter["thin_line_noise_offset"];
			}
		}
		
		/// <summary>
		/// Typed UInt32 in the binding, so this setter cannot hand the node a negative number.
		/// </summary>
		public UInt32 thin_line_noise_offset
		{
			get
			{
				return (UInt32)thin_line_noise_offsetParameter.Value;
			}
			set
			{
				thin_line_noise_offsetParameter.Value = value;
			}
		}
		
		public Parameter pnr_correction_strengthParameter
		{
			get
			{
				return m_parameter["pnr_correction_strength"];
			}
		}
		
		public float pnr_correction_strength
		{
			get
			{
				return (float)pnr_correction_strengthParameter.Value;
			}
			set
			{
				pnr_correction_strengthParameter.Value = value;
			}
		}
		/// <summary>
		/// The three table classes differ only in the child name they pass to Find and the property
		/// they fill.
		/// </summary>
		public class noise_std_lut_tabClass
		{
			protected Parameter m_parameter;
			public noise_std_lut_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				// Built over Find's result, which is null if the node lacks the array.
				noise_std_lut = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("noise_std_lut"));
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			public ParameterSimpleTypeArrayHelper<float> noise_std_lut
			{
				get;
				private set;
			}
		}

		public class pnr_noise_scale_tabClass
		{
			protected Parameter m_parameter;
			public pnr_noise_scale_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				pnr_noise_scale = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("pnr_noise_scale"));
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			public ParameterSimpleTypeArrayHelper<float> pnr_noise_scale
			{
				get;
				private set;
			}
		}

		public class radial_pnr_str_adj_tabClass
		{
			protected Parameter m_parameter;
			public radial_pnr_str_adj_tabClass(Parameter parameter = null)
			{
				m_parameter = null;
				if (parameter != null)
				{
					Initialize(parameter);
				}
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
			public event System.EventHandler Modified;
			private void Initialize(Parameter parameter)
			{
				if (m_parameter != null)
				{
					m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
				}
				m_parameter = parameter;
				radial_pnr_str_adj = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_pnr_str_adj"));
				m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
			}
			private void HeaderObject_Modified(object sender, System.EventArgs e)
			{
				if (Modified != null)
				{
					Modified.Invoke(this, new System.EventArgs());
				}
			}
			public ParameterSimpleTypeArrayHelper<float> radial_pnr_str_adj
			{
				get;
				private set;
			}
		}
	}
}
