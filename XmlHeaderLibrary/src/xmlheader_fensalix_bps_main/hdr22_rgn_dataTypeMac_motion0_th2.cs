namespace xmlheader_fensalix_bps_main{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Xml.Serialization;

	[SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("xsd", "4.6.81.0")]
	public class hdr22_rgn_dataTypeMac_motion0_th2 {
		
		private string typeField;
		
		private string descriptionField;
		
		private string default_valueField;
		
		private string rangeField;
		
		private string bit_depthField;
		
		private int lengthField;
		
		private bool lengthFieldSpecified;
		
		private string conversionField;
		
		private string tuning_parameter_levelField;
		
		private string additional_notesField;
		
		private string tool_hintField;
		
		private uint valueField;
		
		public hdr22_rgn_dataTypeMac_motion0_th2() {
			this.typeField = "uint";
			this.descriptionField = "Noise model is: noise = th2*sqrt(gain*intensity)+th1. This value represents th" +
				"e noise-luma slope for motion detection.";
			this.default_valueField = "24";
			this.rangeField = "[0,255]";
			this.bit_depthField = "8u";
			this.lengthField = 1;
			this.conversionField = "No Conversion needed";
			this.tuning_parameter_levelField = "must_tune";
			this.additional_notesField = "none";
			this.tool_hintField = "float";
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("uint")]
		public string type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("Noise model is: noise = th2*sqrt(gain*intensity)+th1. This value represents th" +
			"e noise-luma slope for motion detection.")]
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("24")]
		public string default_value {
			get {
				return this.default_valueField;
			}
			set {
				this.default_valueField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("[0,255]")]
		public string range {
			get {
				return this.rangeField;
			}
			set {
				this.rangeField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("8u")]
		public string bit_depth {
			get {
				return this.bit_depthField;
			}
			set {
				this.bit_depthField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		public int length {
			get {
				return this.lengthField;
			}
			set {
				this.lengthField = value;
			}
		}
		
		[XmlIgnoreAttribute()]
		public bool lengthSpecified {
			get {
				return this.lengthFieldSpecified;
			}
			set {
				this.lengthFieldSpecified = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("No Conversion needed")]
		public string conversion {
			get {
				return this.conversionField;
			}
			set {
				this.conversionField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("must_tune")]
		public string tuning_parameter_level {
			get {
				return this.tuning_parameter_levelField;
			}
			set {
				this.tuning_parameter_levelField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("none")]
		public string additional_notes {
			get {
				return this.additional_notesField;
			}
			set {
				this.additional_notesField = value;
			}
		}
		
		[XmlAttributeAttribute()]
		[DefaultValueAttribute("float")]
		public string tool_hint {
			get {
				return this.tool_hintField;
			}
			set {
				this.tool_hintField = value;
			}
		}
		
		[XmlTextAttribute()]
		public uint Value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
	}
}
