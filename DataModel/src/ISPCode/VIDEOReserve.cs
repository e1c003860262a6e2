/*
 * Exposes settings grouped under the general, fusion and sat child nodes of one XML node, and
 * VIDEOReserve.Get picks the concrete class by version. Each getter first looks up its group by
 * name at index 0 and then its entry. The group node is therefore searched again on every property
 * access.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	public abstract class VIDEOReserve : XmlWrappersGroop
	{
		#region Properties
		/// <summary>
		/// Scalar entries are two levels deep, group then parameter, each at index 0.
		/// </summary>
		public XmlWrapperFloat general_0_res_param_1{get{return Node["general", 0]["res_param_1", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat general_0_res_param_2{get{return Node["general", 0]["res_param_2", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat general_0_res_param_3{get{return Node["general", 0]["res_param_3", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat general_0_res_param_4{get{return Node["general", 0]["res_param_4", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat general_0_res_param_5{get{return Node["general", 0]["res_param_5", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat general_0_res_param_6{get{return Node["general", 0]["res_param_6", 0] as XmlWrapperFloat;}}
		/// <summary>
		/// Table entries are three levels deep, group then table node then entry, each at index 0.
		/// The third table is read as fixed-point and the first two as floats.
		/// </summary>
		public XmlWrapperArrFloat general_0_res_lut_param_1_tab_1_res_lut_param_1{get{return Node["general", 0]["res_lut_param_1_tab", 0]["res_lut_param_1", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFloat general_0_res_lut_param_2_tab_1_res_lut_param_2{get{return Node["general", 0]["res_lut_param_2_tab", 0]["res_lut_param_2", 0] as XmlWrapperArrFloat;}}
		public XmlWrapperArrFix general_0_res_lut_param_3_tab_1_res_lut_param_3{get{return Node["general", 0]["res_lut_param_3_tab", 0]["res_lut_param_3", 0] as XmlWrapperArrFix;}}
		/// <summary>
		/// fusion holds one fixed-point mode value; sat holds a fixed-point enable and three float
		/// ratios.
		/// </summary>
		public XmlWrapperFix fusion_0_mode{get{return Node["fusion", 0]["mode", 0] as XmlWrapperFix;}}
		public XmlWrapperFix sat_0_sat_enable{get{return Node["sat", 0]["sat_enable", 0] as XmlWrapperFix;}}
		public XmlWrapperFloat sat_0_min_margin_ratio{get{return Node["sat", 0]["min_margin_ratio", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat sat_0_max_margin_ratio{get{return Node["sat", 0]["max_margin_ratio", 0] as XmlWrapperFloat;}}
		public XmlWrapperFloat sat_0_dz_for_max_margin_ratio{get{return Node["sat", 0]["dz_for_max_margin_ratio", 0] as XmlWrapperFloat;}}
		#endregion //Properties

		#region C-tor
		protected VIDEOReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Only Major.Minor 1.0 resolves, for example 1.0.2; other versions throw.
		/// </summary>
		public static VIDEOReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			VIDEOReserve res = null;
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "1.0":
					res = new VIDEO_1_0_0Reserve(model, node);
					break;
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	/// <summary>
	/// Adds nothing to the base and exists so that Get has a concrete type to build.
	/// </summary>
	public class VIDEO_1_0_0Reserve : VIDEOReserve
	{
		#region C-tor
		internal VIDEO_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
