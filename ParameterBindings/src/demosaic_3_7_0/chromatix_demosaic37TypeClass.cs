/*
 * Binds the top-level demosaic tuning record to a Parameter node and splits it into six section
 * wrappers, one per named child. The sections are the enable flag, module and parameter versions,
 * control variables, control method and the core data. Binding goes through Initialize, which
 * builds fresh section wrappers from the node's children and then subscribes to the node. Each
 * section binds its own child the same way, and most read or write values straight from that child
 * on each access. Modified at every level reports only the node that level is bound to.
 */
using System;
using System.Xml.Serialization;
using RalnoZa;
namespace demosaic_3_7_0
{
public class chromatix_demosaic37TypeClass
	 
	{
		
		public enable_sectionClass enable_section;
		
		public module_versionClass module_version;
		
		public parameter_versionClass parameter_version;
		
		public control_variablesClass control_variables;
		
		public control_methodClass control_method;
		
		/// <summary>
		/// Wraps the core child, which holds the list of DRC gain entries.
		/// </summary>
		public chromatix_demosaic37_coreTypeClass chromatix_demosaic37_core;
		protected Parameter m_parameter;
		public chromatix_demosaic37TypeClass(Parameter parameter = null)
		{
			m_parameter = null;
			if(parameter != null)
			{
				Initialize(parameter);
			}
		}
		[XmlAttributeAttribute(AttributeName="chromatix_demosaic37Type_IQData")]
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
			// The old node is unsubscribed before the swap, so it no longer raises Modified on
			// this wrapper.
			if(m_parameter != null)
			{
				m_parameter.Modified -= HeaderObject_Modified;
			}
			m_parameter = parameter;
			// Find may return null; a section built that way holds no node, and its value
			// properties need one before use. All six wrappers are new objects after every bind.
			enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
			control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
			control_method = new control_methodClass(m_parameter.Find("control_method"));
			chromatix_demosaic37_core = new chromatix_demosaic37_coreTypeClass(m_parameter.Find("chromatix_demosaic37_core"));
			// Subscribing last means the node is hooked only after all sections are built. The
			// sections' own Modified events are not forwarded from here.
			m_parameter.Modified += HeaderObject_Modified;
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if(Modified != null)
			{
				// Handlers receive this wrapper as sender rather than the node.
				Modified(this, new EventArgs());
			}
		}
		/// <summary>
		/// Holds the single demosaic_enable value of its child node.
		/// </summary>
		public class enable_sectionClass 
		{
			
			protected Parameter m_parameter;
			public enable_sectionClass(Parameter parameter = null)
			{
				m_parameter = null;
				if(parameter != null)
				{
					Initialize(parameter);
				}
			}
			[XmlAttributeAttribute(AttributeName="enable_sectionType_IQData")]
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
				if(m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				// Sections bind no children of their own, so Initialize here only swaps the node
				// and its subscription.
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if(Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
			/// <summary>
			/// Indexes the node afresh on each access, so a rebind takes effect at once for every
			/// value property.
			/// </summary>
			public Parameter demosaic_enableParameter
			{
				get
				{
					return m_parameter["demosaic_enable"];
				}
			}
			/// <summary>
			/// Stored and read as int, so any integer passes through; no range is enforced here.
			/// </summary>
			[XmlElementAttribute(ElementName="demosaic_enable")]
			public int demosaic_enable
			{
				get
				{
					return (int)demosaic_enableParameter.Value; 
				}
				set
				{
					demosaic_enableParameter.Value = value;
				}
			}
		}
		/// <summary>
		/// Holds three int revision numbers, each read from and written to its own named child.
		/// </summary>
		public class module_versionClass 
		{
			
			protected Parameter m_parameter;
			public module_versionClass(Parameter parameter = null)
			{
				m_parameter = null;
				if(parameter != null)
				{
					Initialize(parameter);
				}
			}
			[XmlAttributeAttribute(AttributeName="module_versionType_IQData")]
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
				if(m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if(Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
			public Parameter major_revisionParameter
			{
				get
				{
					return m_parameter["major_revision"];
				}
			}
			/// <summary>
			/// Each revision getter casts the child's Value to int on every read; nothing is
			/// cached.
			/// </summary>
			[XmlElementAttribute(ElementName="major_revision")]
			public int major_revision
			{
				get
				{
					return (int)major_revisionParameter.Value; 
				}
				set
				{
					major_revisionParameter.Value = value;
				}
			}
			public Parameter minor_revisionParameter
			{
				get
				{
					return m_parameter["minor_revision"];
				}
			}
			[XmlElementAttribute(ElementName="minor_revision")]
			public int minor_revision
			{
				get
				{
					return (int)minor_revisionParameter.Value; 
				}
				set
				{
					minor_revisionParameter.Value = value;
				}
			}
			public Parameter incr_revisionParameter
			{
				get
				{
					return m_parameter["incr_revision"];
				}
			}
			[XmlElementAttribute(ElementName="incr_revision")]
			public int incr_revision
			{
				get
				{
					return (int)incr_revisionParameter.Value; 
				}
				set
				{
					incr_revisionParameter.Value = value;
				}
			}
		}
		/// <summary>
		/// Wraps one string-valued revision child.
		/// </summary>
		public class parameter_versionClass 
		{
			
			protected Parameter m_parameter;
			public parameter_versionClass(Parameter parameter = null)
			{
				m_parameter = null;
				if(parameter != null)
				{
					Initialize(parameter);
				}
			}
			[XmlAttributeAttribute(AttributeName="parameter_versionType_IQData")]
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
				if(m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if(Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
			public Parameter revisionParameter
			{
				get
				{
					return m_parameter["revision"];
				}
			}
			/// <summary>
			/// The getter casts Value to string, and the setter hands the given string to the node
			/// as it is.
			/// </summary>
			[XmlElementAttribute(ElementName="revision")]
			public string revision
			{
				get
				{
					return (string)revisionParameter.Value; 
				}
				set
				{
					revisionParameter.Value = value;
				}
			}
		}
		/// <summary>
		/// Exposes the control_var_type child through an array helper of Enum values instead of
		/// per-element properties.
		/// </summary>
		public class control_variablesClass 
		{
			
			protected Parameter m_parameter;
			public control_variablesClass(Parameter parameter = null)
			{
				m_parameter = null;
				if(parameter != null)
				{
					Initialize(parameter);
				}
			}
			[XmlAttributeAttribute(AttributeName="control_variablesType_IQData")]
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
				if(m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				// Rebuilt on every bind from Find's result, which may be null and is handed to the
				// helper as it is.
				control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if(Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
			/// <summary>
			/// The private setter leaves Initialize as the only place that replaces the helper.
			/// </summary>
			[XmlElementAttribute(ElementName="control_var_type", IsNullable=true)]
			public ParameterSimpleTypeArrayHelper<Enum> control_var_type
			{
				get;
				private set;
			}
		}
		/// <summary>
		/// Holds two values typed with enums from ispglobalelements.
		/// </summary>
		public class control_methodClass 
		{
			
			protected Parameter m_parameter;
			public control_methodClass(Parameter parameter = null)
			{
				m_parameter = null;
				if(parameter != null)
				{
					Initialize(parameter);
				}
			}
			[XmlAttributeAttribute(AttributeName="control_methodType_IQData")]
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
				if(m_parameter != null)
				{
					m_parameter.Modified -= HeaderObject_Modified;
				}
				m_parameter = parameter;
				m_parameter.Modified += HeaderObject_Modified;
			}
			private void HeaderObject_Modified(object sender, EventArgs e)
			{
				if(Modified != null)
				{
					Modified(this, new EventArgs());
				}
			}
			public Parameter aec_exp_controlParameter
			{
				get
				{
					return m_parameter["aec_exp_control"];
				}
			}
			/// <summary>
			/// The getter casts the child's Value to the enum type, and the setter stores the enum
			/// value itself.
			/// </summary>
			[XmlElementAttribute(ElementName="aec_exp_control")]
			public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
			{
				get
				{
					return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; 
				}
				set
				{
					aec_exp_controlParameter.Value = value;
				}
			}
			public Parameter aec_hdr_controlParameter
			{
				get
				{
					return m_parameter["aec_hdr_control"];
				}
			}
			/// <summary>
			/// Same pattern as aec_exp_control, with its own HDR control enum type.
			/// </summary>
			[XmlElementAttribute(ElementName="aec_hdr_control")]
			public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
			{
				get
				{
					return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; 
				}
				set
				{
					aec_hdr_controlParameter.Value = value;
				}
			}
		}
	}
}
