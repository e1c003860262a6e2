/*
 * Exposes four per-channel tables, one each for r, gr, gb and b, as fixed-point array wrappers
 * over an XML node, and PEDESTALCore.Get selects the concrete class by version.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	public abstract class PEDESTALCore : XmlWrappersGroop
	{
		#region Properties
		/// <summary>
		/// The table is found by name under Node and the entry by name under the table, both at
		/// index 0; the four getters differ only in the channel suffix.
		/// </summary>
		public XmlWrapperArrFix channel_black_level_r_tab_0_channel_black_level_r{get{return Node["channel_black_level_r_tab", 0]["channel_black_level_r", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix channel_black_level_gr_tab_0_channel_black_level_gr{get{return Node["channel_black_level_gr_tab", 0]["channel_black_level_gr", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix channel_black_level_gb_tab_0_channel_black_level_gb{get{return Node["channel_black_level_gb_tab", 0]["channel_black_level_gb", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix channel_black_level_b_tab_0_channel_black_level_b{get{return Node["channel_black_level_b_tab", 0]["channel_black_level_b", 0] as XmlWrapperArrFix;}}
		#endregion //Properties

		#region C-tor
		protected PEDESTALCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Only version 1.3 is known: 1.3.2 maps to PEDESTAL_1_3_0Core, while 1.2 throws with the
		/// version in the message.
		/// </summary>
		public static PEDESTALCore Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			PEDESTALCore res = null;
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "1.3":
					res = new PEDESTAL_1_3_0Core(model, node);
					break;
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	public class PEDESTAL_1_3_0Core : PEDESTALCore
	{
		#region C-tor
		internal PEDESTAL_1_3_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
