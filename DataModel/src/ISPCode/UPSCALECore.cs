/*
 * Exposes one float setting from an XML node, and UPSCALECore.Get picks the version-specific
 * class.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	public abstract class UPSCALECore : XmlWrappersGroop
	{
		#region Properties
		public XmlWrapperFloat sharp_factor{get{return Node["sharp_factor", 0] as XmlWrapperFloat;}}
		#endregion //Properties

		#region C-tor
		protected UPSCALECore(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Major.Minor must be 2.0, as in 2.0.4; anything else throws.
		/// </summary>
		public static UPSCALECore Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			UPSCALECore res = null;
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "2.0":
					res = new UPSCALE_2_0_0Core(model, node);
					break;
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	public class UPSCALE_2_0_0Core : UPSCALECore
	{
		#region C-tor
		internal UPSCALE_2_0_0Core(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
