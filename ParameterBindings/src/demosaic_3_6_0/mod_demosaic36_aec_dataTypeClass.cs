/*
 * Wraps one parameter-tree node as an exposure trigger plus region data, rebuilding both child
 * wrappers whenever the node is rebound and re-raising the node's Modified event as its own.
 */
using System;
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_6_0
{
/// <summary>
/// One exposure-triggered region: the trigger point and its tuning data.
/// </summary>
public class mod_demosaic36_aec_dataTypeClass
	 
	{
		
		public globalelements.trigger_pt_type_aecClass aec_trigger;
		
		public demosaic36_rgn_dataTypeClass demosaic36_rgn_data;
		protected Parameter m_parameter;
		/// <summary>
		/// With no node given, both members stay null until Parameter is set.
		/// </summary>
		public mod_demosaic36_aec_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if(parameter != null)
			{
				Initialize(parameter);
			}
		}
		[XmlAttributeAttribute(AttributeName="mod_demosaic36_aec_dataType_IQData")]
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
		/// The node must be non-null, since Find is called on it directly.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			// Detaching from the old node first keeps its later edits from still firing this
			// object's Modified.
			if(m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// Both children are found by name; an absent child leaves that member unbound.
			aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
			demosaic36_rgn_data = new demosaic36_rgn_dataTypeClass(m_parameter.Find("demosaic36_rgn_data"));
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if(Modified != null)
			{
				// Listeners see this wrapper as the sender, not the underlying node.
				Modified(this, new EventArgs());
			}
		}
	}
}
