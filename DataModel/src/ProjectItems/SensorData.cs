namespace DataModel.ProjectItems
{
	using System.IO;
	using System.Xml.Linq;

	using DataModel;
	using DataModel.Xml;
	using DataModel.Xsd;

	/// <summary>
	/// Sensor setting
	/// </summary>
	public class SensorData : XmlDataWrapperRoot
	{
		/// <summary>
		/// Width of sensor in pisel
		/// </summary>
		public int Width { get { return (int)(RawImageWidth.Value - CropLeft.Value - CropRight.Value); } }

		/// <summary>
		/// Height of sensor in pisel
		/// </summary>
		public int Height { get { return (int)(RawImageHeight.Value - CropTop.Value - CropBottom.Value); } }

		/// <summary>
		/// Bits per pixel
		/// </summary>
		public int Bpp { get { return (int)BPP.Value; } }


		/// <summary>
		/// Width of sensor in pisel wrapper
		/// </summary>
		internal XmlWrapperFix RawImageWidth { get { return Node["RawImageWidth"] as XmlWrapperFix; } }
		/// <summary>
		/// Height of sensor in pisel wrapper
		/// </summary>
		internal XmlWrapperFix RawImageHeight { get { return Node["RawImageHeight"] as XmlWrapperFix; } }
		/// <summary>
		/// Bits per pixel wrapper
		/// </summary>
		internal XmlWrapperFix BPP { get { return Node["BPP"] as XmlWrapperFix; } }
		/// <summary>
		/// CropLeft, number of pixels
		/// </summary>
		internal XmlWrapperFix CropLeft { get { return Node["CropLeft"] as XmlWrapperFix; } }
		/// <summary>
		/// CropRight, number of pixels
		/// </summary>
		internal XmlWrapperFix CropRight { get { return Node["CropRight"] as XmlWrapperFix; } }
		/// <summary>
		/// CropTop, number of pixels
		/// </summary>
		internal XmlWrapperFix CropTop { get { return Node["CropTop"] as XmlWrapperFix; } }
		/// <summary>
		/// CropBottom, number of pixels
		/// </summary>
		internal XmlWrapperFix CropBottom { get { return Node["CropBottom"] as XmlWrapperFix; } }

		/// <summary>
		/// class constructor
		/// </summary>		
		/// <param name="sensorDataXml">sensorData xml full path</param>	
		internal SensorData(FileInfo sensorDataXml)
			: base(sensorDataXml, true, DataSchema)
		{
		}

		/// <summary>
		/// Sensor setting XSD schema
		/// </summary>
		private static XsdSchema DataSchema { get; set; }

		/// <summary>
		/// Initializes XSD parameters upon first load
		/// </summary>
		static SensorData()
		{
			// The schema is built once per process from an embedded resource; the file path gives
			// the schema its location without reading it from disk.
			var xsdFile = new FileInfo(Path.Combine(ModelManager.AppPath, "sensorData.xsd"));

			var xsdString = ModelManager.CopyResourceToString("DataModel.ProjectItems.sensorData.xsd", null);
			DataSchema = new XsdSchema(XDocument.Parse(xsdString), xsdFile, null);
		}

	}
}
