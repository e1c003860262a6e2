/*
 * Exposes four fixed-point settings from an XML node, each looked up by name on every access, and
 * picks the concrete class by version.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	public abstract class GRAReserve : XmlWrappersGroop
	{
		#region Properties
		public XmlWrapperFix enable_dithering_y{get{return Node["enable_dithering_y", 0] as XmlWrapperFix;}}
		public XmlWrapperFix enable_dithering_c{get{return Node["enable_dithering_c", 0] as XmlWrapperFix;}}
		public XmlWrapperFix mcg_a{get{return Node["mcg_a", 0] as XmlWrapperFix;}}
		public XmlWrapperFix skip_ahead_a_jump{get{return Node["skip_ahead_a_jump", 0] as XmlWrapperFix;}}
		#endregion //Properties

		#region C-tor
		protected GRAReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Keyed on Major.Minor: 1.0 gives a GRA_1_0_0Reserve, and other versions such as 1.1 throw
		/// instead of returning null.
		/// </summary>
		public static GRAReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			GRAReserve res = null;
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "1.0":
					res = new GRA_1_0_0Reserve(model, node);
					break;
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	public class GRA_1_0_0Reserve : GRAReserve
	{
		#region C-tor
		internal GRA_1_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
