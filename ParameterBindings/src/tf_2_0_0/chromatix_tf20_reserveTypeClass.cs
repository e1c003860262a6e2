/*
 * Gives typed, indexable access to a parameter node that holds a list of pass-reserve entries.
 * Initialize binds the node, wraps its "mod_tf20_pass_reserve_data" child in the nested list class
 * and relays the node's Modified event as this object's own, while the list class turns each
 * indexed element into a new mod_tf20_pass_reserve_dataTypeClass.
 */
using RalnoZa;
using System;

namespace tf_2_0_0
{
	public class chromatix_tf20_reserveTypeClass
	{
		public chromatix_tf20_reserveTypeClass.mod_tf20_pass_reserve_dataClass mod_tf20_pass_reserve_data;
		protected Parameter m_parameter;
		public chromatix_tf20_reserveTypeClass(Parameter parameter = null)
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
		public event EventHandler Modified;
		/// <summary>
		/// The old node's handler is removed first, so rebinding never leaves this object relaying
		/// events from two nodes; the argument must be non-null because Find is called on it.
		/// </summary>
		private void Initialize(Parameter parameter)
		{
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}
			m_parameter = parameter;
			mod_tf20_pass_reserve_data = new chromatix_tf20_reserveTypeClass.mod_tf20_pass_reserve_dataClass(m_parameter.Find("mod_tf20_pass_reserve_data"));
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}
		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (this.Modified != null)
			{
				this.Modified(this, new EventArgs());
			}
		}
		public uint mod_tf20_pass_reserve_dataCount
		{
			get
			{
				// Counts through the indexer on the bound node rather than through the stored list
				// wrapper, and casts the int Count to uint.
				return (uint)m_parameter["mod_tf20_pass_reserve_data"].Count;
			}
		}
		#region Nested types
		#region mod_tf20_pass_reserve_dataClass
		public class mod_tf20_pass_reserve_dataClass
		{
			protected Parameter m_parameter;
			public mod_tf20_pass_reserve_dataClass(Parameter parameter)
			{
				m_parameter = parameter;
			}
			public mod_tf20_pass_reserve_dataTypeClass this[int index]
			{
				get
				{
					// A fresh wrapper is built on every access, so two reads of one index give
					// distinct objects with separate Modified subscriptions.
					return new mod_tf20_pass_reserve_dataTypeClass(m_parameter[index]);
				}
			}
			public Parameter Parameter
			{
				get
				{
					return m_parameter;
				}
			}
		}
		#endregion
		#endregion
	}
}
