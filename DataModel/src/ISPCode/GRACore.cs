/*
 * Exposes one strength value and three per-channel weight tables from an XML node as fixed-point
 * wrappers, and GRACore.Get chooses the concrete class by version.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	public abstract class GRACore : XmlWrappersGroop
	{
		#region Properties
		public XmlWrapperFix grain_strength{get{return Node["grain_strength", 0] as XmlWrapperFix;}}
		/// <summary>
		/// Each table is read by looking up the table node first and then its entry, both at index
		/// 0, with an as cast, so a mismatched wrapper type gives null.
		/// </summary>
		public XmlWrapperArrFix y_weight_lut_tab_0_y_weight_lut{get{return Node["y_weight_lut_tab", 0]["y_weight_lut", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix cb_weight_lut_tab_0_cb_weight_lut{get{return Node["cb_weight_lut_tab", 0]["cb_weight_lut", 0] as XmlWrapperArrFix;}}
		public XmlWrapperArrFix cr_weight_lut_tab_0_cr_weight_lut{get{return Node["cr_weight_lut_tab", 0]["cr_weight_lut", 0] as XmlWrapperArrFix;}}
		#endregion //Properties

		#region C-tor
		protected GRACore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Only Major.Minor 1.0 resolves, for example 1.0.3; any other version throws.
		/// </summary>
		public static GRACore Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			GRACore res = null;
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "1.0":
					res = new GRA_1_0_0Core(model, node);
					break;
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	public class GRA_1_0_0Core : GRACore
	{
		#region C-tor
		internal GRA_1_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
