/*
 * Provides a typed view of one region's four offsets. Each offset is read from and written to a
 * child of the bound node by name, and the node's Modified event is raised again from this
 * wrapper. The constructor binds only when it is given a node; the Parameter setter rebinds and
 * detaches from the previous node first.
 */
using System;
using System.Windows.Forms;
using RalnoZa;

namespace demuxblklevel_1_4_0
{
	public class demuxblklevel14_rgn_dataTypeClass
	{
		protected Parameter m_parameter;
		
		public demuxblklevel14_rgn_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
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
			if (m_parameter != null)
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			
			m_parameter = parameter;
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
				Modified.Invoke(this, new System.EventArgs());
		}
		
		public Parameter r_offsetParameter
		{
			get
			{
				return m_parameter["r_offset"];
			}
		}
		
		/// <summary>
		/// The getter unboxes Value, so the node must hold a boxed uint; an int stored there throws
		/// InvalidCastException, even a positive one. The four offsets are independent, and none of
		/// them is range-checked here.
		/// </summary>
		public uint r_offset
		{
			get
			{
				return (uint)r_offsetParameter.Value;
			}
			set
			{
				r_offsetParameter.Value = value;
			}
		}
		public Parameter gr_offsetParameter
		{
			get
			{
				return m_parameter["gr_offset"];
			}
		}
		
		public uint gr_offset
		{
			get
			{
				return (uint)gr_offsetParameter.Value;
			}
			set
			{
				gr_offsetParameter.Value = value;
			}
		}
		public Parameter gb_offsetParameter
		{
			get
			{
				return m_parameter["gb_offset"];
			}
		}
		
		public uint gb_offset
		{
			get
			{
				return (uint)gb_offsetParameter.Value;
			}
			set
			{
				gb_offsetParameter.Value = value;
			}
		}
		public Parameter b_offsetParameter
		{
			get
			{
				return m_parameter["b_offset"];
			}
		}
		
		public uint b_offset
		{
			get
			{
				return (uint)b_offsetParameter.Value;
			}
			set
			{
				b_offsetParameter.Value = value;
			}
		}
	}
}
