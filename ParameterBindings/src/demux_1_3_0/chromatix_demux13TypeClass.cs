/*
 * Provides a typed view over a parameter node. The top class holds four sub-wrappers, each built
 * from the child node of the same name, and three of their classes are nested here to read and
 * write single child values through cast properties. Binding happens in Initialize, which the
 * constructor calls when it is given a node and which the Parameter setter calls on every
 * assignment, so any wrapper can be rebound later. Each wrapper listens to its own node's Modified
 * event and raises its own Modified event in turn, with itself as the sender. Until a node is
 * bound, m_parameter is null and the sub-wrapper fields stay null.
 */
using System;
using System.Windows.Forms;
using RalnoZa;

namespace demux_1_3_0
{
	public class chromatix_demux13TypeClass
	{
		/// <summary>
		/// Initialize replaces this field rather than updating it, so a reference kept from before
		/// a rebind still points at the old child node.
		/// </summary>
		public enable_sectionClass enable_section;
		public module_versionClass module_version;
		public parameter_versionClass parameter_version;
		public chromatix_demux13_reserveTypeClass chromatix_demux13_reserve;
		
		protected Parameter m_parameter;
		
		/// <summary>
		/// Called with no argument, the object stays unbound until the Parameter setter is
		/// assigned.
		/// </summary>
		public chromatix_demux13TypeClass(Parameter parameter = null)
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
		
		/// <summary>
		/// Detaching from the previous node first leaves exactly one subscription, on the new node.
		/// A freshly built delegate can remove the old one because delegates compare equal by
		/// target and method. The top wrapper subscribes only to its own node and not to the
		/// sub-wrappers' events, so it forwards only what that node raises.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			
			m_parameter = parameter;
			enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
			module_version = new module_versionClass(m_parameter.Find("module_version"));
			parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
			chromatix_demux13_reserve = new chromatix_demux13_reserveTypeClass(m_parameter.Find("chromatix_demux13_reserve"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			// The null test skips raising the event when nobody has subscribed. Subscribers
			// receive this wrapper as the sender, not the node that changed.
			if (Modified != null)
				Modified.Invoke(this, new System.EventArgs());
		}
		
		public class enable_sectionClass
		{
			protected Parameter m_parameter;
			
			public enable_sectionClass(Parameter parameter = null)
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
			
			/// <summary>
			/// The getter looks the child up by name on every read instead of caching it, so it
			/// follows a rebind at once.
			/// </summary>
			public Parameter demux_enableParameter
			{
				get
				{
					return m_parameter["demux_enable"];
				}
			}
			
			/// <summary>
			/// The getter unboxes Value, so it works only when the node holds a boxed int; a value
			/// of any other numeric type throws InvalidCastException. The setter stores the int
			/// boxed.
			/// </summary>
			public int demux_enable
			{
				get
				{
					return (int)demux_enableParameter.Value;
				}
				set
				{
					demux_enableParameter.Value = value;
				}
			}
		}
		
		public class module_versionClass
		{
			protected Parameter m_parameter;
			
			public module_versionClass(Parameter parameter = null)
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
			
			public Parameter major_revisionParameter
			{
				get
				{
					return m_parameter["major_revision"];
				}
			}
			
			/// <summary>
			/// The three revision numbers each read and write their own child by name; none of them
			/// is checked against the others.
			/// </summary>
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
		
		public class parameter_versionClass
		{
			protected Parameter m_parameter;
			
			public parameter_versionClass(Parameter parameter = null)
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
			
			public Parameter revisionParameter
			{
				get
				{
					return m_parameter["revision"];
				}
			}
			
			/// <summary>
			/// This is a reference conversion, so a null Value reads back as null, while a Value
			/// that is not a string throws InvalidCastException.
			/// </summary>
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
	}
}
