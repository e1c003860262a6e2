/*
 * Binds the reserve section's RalnoZa.Parameter node to a typed object with four scalar properties
 * and two table wrappers. Each table class holds one float array helper built from a child of its
 * own node. Initialize drops the handler on the old node, rebuilds the table wrappers from Find
 * results and then subscribes again, and each wrapper re-raises the node's Modified event with
 * itself as sender. The scalar properties go through the indexer and cast Value on each access.
 */
namespace tdl_1_0_0
{
	public class chromatix_tdl10_reserveTypeClass
	{
		/// <summary>
		/// Internal LUT table for hue white-balance gain
		/// </summary>
		public chromatix_tdl10_reserveTypeClass.lut_1d_h_tabClass lut_1d_h_tab;

		/// <summary>
		/// Internal LUT table for saturation white-balance gain
		/// </summary>
		public chromatix_tdl10_reserveTypeClass.lut_1d_s_tabClass lut_1d_s_tab;


		/// <summary>
		/// Stays null until a non-null node reaches the constructor or the Parameter setter.
		/// </summary>
		protected RalnoZa.Parameter m_parameter;

		public chromatix_tdl10_reserveTypeClass(RalnoZa.Parameter parameter = null)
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

			// Both tables come from Find, so a missing child gives a table wrapper built with
			// null.
			lut_1d_h_tab = new chromatix_tdl10_reserveTypeClass.lut_1d_h_tabClass(m_parameter.Find("lut_1d_h_tab"));
			lut_1d_s_tab = new chromatix_tdl10_reserveTypeClass.lut_1d_s_tabClass(m_parameter.Find("lut_1d_s_tab"));


			// The subscription is added after both tables exist, matching the other wrappers.
			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		public RalnoZa.Parameter k_b_integerParameter
		{
			get
			{
				return m_parameter["k_b_integer"];
			}
		}

		/// <summary>
		/// blending ratio for B AWB gain
		/// </summary>
		public float k_b_integer
		{
			get
			{
				// The unboxing cast needs a boxed float; a boxed double or int throws
				// InvalidCastException.
				return (float)k_b_integerParameter.Value;
			}
			set
			{
				// Boxes the float as is, which the getter's cast then accepts.
				k_b_integerParameter.Value = value;
			}
		}

		public RalnoZa.Parameter k_r_integerParameter
		{
			get
			{
				return m_parameter["k_r_integer"];
			}
		}

		/// <summary>
		/// blending ratio for R AWB gain
		/// </summary>
		public float k_r_integer
		{
			get
			{
				return (float)k_r_integerParameter.Value;
			}
			set
			{
				k_r_integerParameter.Value = value;
			}
		}

		public RalnoZa.Parameter h_shiftParameter
		{
			get
			{
				return m_parameter["h_shift"];
			}
		}

		/// <summary>
		/// shift for hue lut table index
		/// </summary>
		public uint h_shift
		{
			get
			{
				// Needs a boxed uint; a boxed int throws InvalidCastException even when its value
				// is not negative.
				return (uint)h_shiftParameter.Value;
			}
			set
			{
				h_shiftParameter.Value = value;
			}
		}

		public RalnoZa.Parameter s_shiftParameter
		{
			get
			{
				return m_parameter["s_shift"];
			}
		}

		/// <summary>
		/// shift for saturation lut table index
		/// </summary>
		public uint s_shift
		{
			get
			{
				return (uint)s_shiftParameter.Value;
			}
			set
			{
				s_shiftParameter.Value = value;
			}
		}

		/// <summary>
		/// Wraps the "lut_1d_h" child of its node in a float array helper; it has no scalar
		/// properties of its own.
		/// </summary>
		public class lut_1d_h_tabClass
	{

		public lut_1d_h_tabClass(RalnoZa.Parameter parameter = null)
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
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Replaced on every bind, so a helper obtained earlier keeps the old node's child.
			lut_1d_h = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("lut_1d_h"));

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
		/// Only Initialize sets this, through the private setter.
		/// </summary>
		public RalnoZa.ParameterSimpleTypeArrayHelper<float> lut_1d_h { get; private set; }

	};
		/// <summary>
		/// Same pattern as lut_1d_h_tabClass, for the "lut_1d_s" child.
		/// </summary>
		public class lut_1d_s_tabClass
	{

		public lut_1d_s_tabClass(RalnoZa.Parameter parameter = null)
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
		protected RalnoZa.Parameter m_parameter;

		public event System.EventHandler Modified;
		private void Initialize(RalnoZa.Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// The Find result is passed to the helper as is, and it is null when the child is
			// missing.
			lut_1d_s = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("lut_1d_s"));

			m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, System.EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, new System.EventArgs());
			}
		}

		public RalnoZa.ParameterSimpleTypeArrayHelper<float> lut_1d_s { get; private set; }

	};
	};
}
