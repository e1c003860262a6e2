/*
 * Wraps a small set of fixed-point settings under one XML node, reading each one live by name at
 * index 0, and picks the concrete class by module version.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	public abstract class CACCore : XmlWrappersGroop
	{
		#region Properties
		public XmlWrapperFix cac_en{get{return Node["cac_en", 0] as XmlWrapperFix;}}
		public XmlWrapperFix y_spot_thr{get{return Node["y_spot_thr", 0] as XmlWrapperFix;}}
		public XmlWrapperFix y_saturation_thr{get{return Node["y_saturation_thr", 0] as XmlWrapperFix;}}
		public XmlWrapperFix c_spot_thr{get{return Node["c_spot_thr", 0] as XmlWrapperFix;}}
		public XmlWrapperFix c_saturation_thr{get{return Node["c_saturation_thr", 0] as XmlWrapperFix;}}
		#endregion //Properties

		#region C-tor
		protected CACCore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Keyed on Major.Minor, so both 2.2 and 2.3 resolve: 2.3.1 gives a CAC_2_3_0Core, and any
		/// other pair, such as 2.4, throws.
		/// </summary>
		public static CACCore Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			CACCore res = null;
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "2.2":
					res = new CAC_2_2_0Core(model, node);
					break;
				case "2.3":
					res = new CAC_2_3_0Core(model, node);
					break;
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	public class CAC_2_2_0Core : CACCore
	{
		#region C-tor
		internal CAC_2_2_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}

	/// <summary>
	/// Identical in content to the 2.2 class; only the concrete type tells the two versions apart.
	/// </summary>
	public class CAC_2_3_0Core : CACCore
	{
		#region C-tor
		internal CAC_2_3_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
