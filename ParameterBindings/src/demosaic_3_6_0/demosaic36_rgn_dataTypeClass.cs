/*
 * Binds one region's demosaic tuning values to a Parameter node. Each typed property reads or
 * writes a named child of that node on every access, so the wrapper keeps no copy of the values. A
 * node is bound either through the constructor or through the Parameter setter, and both paths go
 * through Initialize. Changes the node reports are re-raised from this object as Modified.
 */
using System;
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_6_0
{
public class demosaic36_rgn_dataTypeClass
	 
	{
		
		/// <summary>
		/// Null until a node is bound. Every value property indexes into it, so they all need a
		/// bound node.
		/// </summary>
		protected Parameter m_parameter;
		public demosaic36_rgn_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if(parameter != null)
			{
				Initialize(parameter);
			}
		}
		[XmlAttributeAttribute(AttributeName="demosaic36_rgn_dataType_IQData")]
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
		/// <summary>
		/// Moves the Modified subscription from the old node to the new one, so a replaced node no
		/// longer raises events on this wrapper. The new node must be non-null because it is
		/// subscribed at once.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if(m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			m_parameter.Modified += HeaderObject_Modified;
		}
		/// <summary>
		/// Re-raises the event with this wrapper as sender and fresh EventArgs, so listeners see
		/// the wrapper rather than the node.
		/// </summary>
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if(Modified != null)
			{
				Modified(this, new EventArgs());
			}
		}
		public Parameter edge_det_weightParameter
		{
			get
			{
				return m_parameter["edge_det_weight"];
			}
		}
		/// <summary>
		/// The getter casts the child's Value to float and the setter stores the float as given.
		/// The other value properties follow the same pattern with their own types.
		/// </summary>
		[XmlElementAttribute(ElementName="edge_det_weight")]
		public float edge_det_weight
		{
			get
			{
				return (float)edge_det_weightParameter.Value; 
			}
			set
			{
				edge_det_weightParameter.Value = value;
			}
		}
		public Parameter edge_det_noise_offsetParameter
		{
			get
			{
				return m_parameter["edge_det_noise_offset"];
			}
		}
		[XmlElementAttribute(ElementName="edge_det_noise_offset")]
		public uint edge_det_noise_offset
		{
			get
			{
				return (uint)edge_det_noise_offsetParameter.Value; 
			}
			set
			{
				edge_det_noise_offsetParameter.Value = value;
			}
		}
		public Parameter dis_directional_gParameter
		{
			get
			{
				return m_parameter["dis_directional_g"];
			}
		}
		[XmlElementAttribute(ElementName="dis_directional_g")]
		public uint dis_directional_g
		{
			get
			{
				return (uint)dis_directional_gParameter.Value; 
			}
			set
			{
				dis_directional_gParameter.Value = value;
			}
		}
		public Parameter dis_directional_rbParameter
		{
			get
			{
				return m_parameter["dis_directional_rb"];
			}
		}
		[XmlElementAttribute(ElementName="dis_directional_rb")]
		public uint dis_directional_rb
		{
			get
			{
				return (uint)dis_directional_rbParameter.Value; 
			}
			set
			{
				dis_directional_rbParameter.Value = value;
			}
		}
		public Parameter lambda_gParameter
		{
			get
			{
				return m_parameter["lambda_g"];
			}
		}
		/// <summary>
		/// Unlike the unsigned fields around them, the two lambda values are read and written as
		/// signed int.
		/// </summary>
		[XmlElementAttribute(ElementName="lambda_g")]
		public int lambda_g
		{
			get
			{
				return (int)lambda_gParameter.Value; 
			}
			set
			{
				lambda_gParameter.Value = value;
			}
		}
		public Parameter lambda_rbParameter
		{
			get
			{
				return m_parameter["lambda_rb"];
			}
		}
		[XmlElementAttribute(ElementName="lambda_rb")]
		public int lambda_rb
		{
			get
			{
				return (int)lambda_rbParameter.Value; 
			}
			set
			{
				lambda_rbParameter.Value = value;
			}
		}
		public Parameter en_dyna_clamp_gParameter
		{
			get
			{
				return m_parameter["en_dyna_clamp_g"];
			}
		}
		[XmlElementAttribute(ElementName="en_dyna_clamp_g")]
		public uint en_dyna_clamp_g
		{
			get
			{
				return (uint)en_dyna_clamp_gParameter.Value; 
			}
			set
			{
				en_dyna_clamp_gParameter.Value = value;
			}
		}
		public Parameter en_dyna_clamp_rbParameter
		{
			get
			{
				return m_parameter["en_dyna_clamp_rb"];
			}
		}
		[XmlElementAttribute(ElementName="en_dyna_clamp_rb")]
		public uint en_dyna_clamp_rb
		{
			get
			{
				return (uint)en_dyna_clamp_rbParameter.Value; 
			}
			set
			{
				en_dyna_clamp_rbParameter.Value = value;
			}
		}
	}
}
