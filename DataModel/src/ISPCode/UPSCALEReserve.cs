/*
 * Exposes twelve fixed-point settings from an XML node as wrapper properties, each read live by
 * name at index 0, and picks the concrete class by version.
 */
namespace DataModel.ISPCode
{
	using System;
	using DataModel.Xml;

	public abstract class UPSCALEReserve : XmlWrappersGroop
	{
		#region Properties
		/// <summary>
		/// Every entry here is cast to XmlWrapperFix, so a node held as a float wrapper reads as
		/// null.
		/// </summary>
		public XmlWrapperFix enable{get{return Node["enable", 0] as XmlWrapperFix;}}
		public XmlWrapperFix de_clip_shift{get{return Node["de_clip_shift", 0] as XmlWrapperFix;}}
		public XmlWrapperFix sharpening_strength1{get{return Node["sharpening_strength1", 0] as XmlWrapperFix;}}
		public XmlWrapperFix sharpening_strength2{get{return Node["sharpening_strength2", 0] as XmlWrapperFix;}}
		public XmlWrapperFix tquiet{get{return Node["tquiet", 0] as XmlWrapperFix;}}
		public XmlWrapperFix decurvet1{get{return Node["decurvet1", 0] as XmlWrapperFix;}}
		public XmlWrapperFix decurvet2{get{return Node["decurvet2", 0] as XmlWrapperFix;}}
		public XmlWrapperFix curverange{get{return Node["curverange", 0] as XmlWrapperFix;}}
		public XmlWrapperFix delimiter{get{return Node["delimiter", 0] as XmlWrapperFix;}}
		public XmlWrapperFix blend_filter{get{return Node["blend_filter", 0] as XmlWrapperFix;}}
		public XmlWrapperFix comp0_filter_method{get{return Node["comp0_filter_method", 0] as XmlWrapperFix;}}
		public XmlWrapperFix comp1_2_filter_method{get{return Node["comp1_2_filter_method", 0] as XmlWrapperFix;}}
		#endregion //Properties

		#region C-tor
		protected UPSCALEReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }

		/// <summary>
		/// Uses the same rule as UPSCALECore.Get: only 2.0 resolves, and 2.1 throws a
		/// System.Exception that carries the version text.
		/// </summary>
		public static UPSCALEReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
		{
			UPSCALEReserve res = null;
			switch(string.Format("{0}.{1}", version.Major, version.Minor))
			{
				case "2.0":
					res = new UPSCALE_2_0_0Reserve(model, node);
					break;
				default:
					throw new Exception(string.Format("Wrong Module Version {0}", version));
			}
			return res;
		}
		#endregion //C-tor
	}

	public class UPSCALE_2_0_0Reserve : UPSCALEReserve
	{
		#region C-tor
		/// <summary>
		/// Internal constructor, so outside code must go through Get.
		/// </summary>
		internal UPSCALE_2_0_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
		#endregion //C-tor
	}
}
