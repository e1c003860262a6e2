using System;
using globalelements;
using ispglobalelements_ss;
using RalnoZa;

namespace abf_4_0_0_ss
{
	// start of class definition for mod_abf40_hdr_aec_dataTypeClass
	/// <summary>
	/// mod_abf40_hdr_aec_dataTypeClass
	/// </summary>
	public class mod_abf40_hdr_aec_dataTypeClass
	{
		/// <summary>
		/// mod_abf40_hdr_aec_dataTypeClass.hdr_aec_trigger
		/// </summary>
		public trigger_pt_type_aec_hdrClass hdr_aec_trigger;
		/// <summary>
		/// mod_abf40_hdr_aec_dataTypeClass.abf40_rgn_data
		/// </summary>
		public abf40_rgn_dataTypeClass abf40_rgn_data;
		// start of constructors for mod_abf40_hdr_aec_dataTypeClass
		/// <summary>
		/// Constructor for mod_abf40_hdr_aec_dataTypeClass.
		/// </summary>
		/// <param name="parameter">The parameter object for this type, or null to create a new one.</param>
		public mod_abf40_hdr_aec_dataTypeClass(Parameter parameter = null)
		{
			m_parameter = null;	// to ensure correct behaviour for Initialize function, set variable to null before calling
			if (parameter != null)
			{
				Initialize(parameter);
			}
		}
		// end of constructors for mod_abf40_hdr_aec_dataTypeClass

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
			// Unsubscribing from the old tree first keeps one wrapper from raising Modified for
			// two trees after Parameter is reassigned.
			if (m_parameter != null)
			{
				m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
			}

			m_parameter = parameter;

			// Both children are rebuilt on every Initialize, so references taken from the old
			// fields keep pointing at the previous parameter tree.
			hdr_aec_trigger = new trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
			abf40_rgn_data = new abf40_rgn_dataTypeClass(m_parameter.Find("abf40_rgn_data"));

			// Subscribing last means a Find failure above leaves this wrapper unhooked from the
			// new tree.
			m_parameter.Modified += new EventHandler(HeaderObject_Modified);
		}

		private void HeaderObject_Modified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				// Only changes raised on this node's own parameter are relayed; child wrappers
				// have their own Modified events that this class does not forward.
				Modified(this, new EventArgs());
			}
		}
	}
}
