/*
 * Each class builds one XmlSerializer for a secondary chromatix type and leaves it, together with
 * an optional module name, in the inherited m_xmlHandler and m_moduleName for BaseXmlHeader. Most
 * rely on the root element that the serializer takes from the type. Five set an explicit root
 * (cc13_bps, gamma15_ipe, cc13_ipe, tdl10_ipe, lrme10_ipe) and store that same string as the
 * module name. Every constructor sets a success flag as its last step and, if anything before it
 * throws, calls base.Dispose(true) in finally before the exception leaves. Dispose(true) drops the
 * serializer reference and then always runs the base disposal; Dispose(false) goes straight to the
 * base.
 */
using System.Runtime.ExceptionServices;
using System.Xml.Serialization;
// Secondary (ss) parsers that XmlParserFactory.createHeaderParser_ss names.
// Each is built like its mainline neighbour in mydll.cs, over the xmlheader_fensalix_*_ss type.
namespace XmlHeaderLibrary {
	// IFE
	public class IfeLensShadingHeader : BaseXmlHeader {
		/// <summary>
		/// flag becomes true only after both fields are set, so any exception before that point,
		/// such as one from the XmlSerializer constructor, leaves it false.
		/// </summary>
		public IfeLensShadingHeader() {
			bool flag = false;
			try {
				// A null module name means this parser depends on the root element that the
				// serializer derives from chromatix_lsc34Type itself.
				m_moduleName = null;
				// The Type-only constructor is cached by the framework per type, so building many
				// of these parsers reuses one generated serializer.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_lsc34Type));
				flag = true;
			}
			finally {
				// On the failure path, base.Dispose(true) lets BaseXmlHeader release what it holds
				// even though the caller never receives the object; the original exception still
				// propagates afterwards.
				if(!flag)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// As in the mapper classes, this attribute lets corrupted-state exceptions during disposal
		/// reach this method's handling.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// On the explicit path the managed serializer reference is cleared; the finalizer path
			// leaves managed references alone.
			if(disposing) {
				try {
					// XmlSerializer does not implement IDisposable, so dropping the reference is
					// all the release it needs.
					m_xmlHandler = null;
				}
				finally {
					// The finally keeps base disposal running even if the step above throws.
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This follows the same pattern over chromatix_cc12Type from the IFE secondary namespace,
	/// while the BPS and IPE colour-correction parsers below use cc13 types.
	/// </summary>
	public class IfeColorCorrectionHeader : BaseXmlHeader {
		public IfeColorCorrectionHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_cc12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// The IFE and BPS groups each have a gtm10 parser, and they deserialize different types
	/// because their namespaces differ.
	/// </summary>
	public class IfeGlobalToneMappingHeader : BaseXmlHeader {
		public IfeGlobalToneMappingHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_gtm10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is one of three cst12 parsers, one each from the IFE, BPS and IPE secondary namespaces,
	/// and all three use the default root.
	/// </summary>
	public class IfeColorSpaceTransformHeader : BaseXmlHeader {
		public IfeColorSpaceTransformHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_cst12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	// BPS
	public class BpsLinearizationHeader : BaseXmlHeader {
		/// <summary>
		/// This one is built over chromatix_linearization34Type, with a null module name.
		/// </summary>
		public BpsLinearizationHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_linearization34Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// The BPS group parses pdpc20 types.
	/// </summary>
	public class BpsPdpcHeader : BaseXmlHeader {
		public BpsPdpcHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_pdpc20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class BpsGreenImbalanceHeader : BaseXmlHeader {
		public BpsGreenImbalanceHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_gic30Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class BpsAdaptiveBilateralHeader : BaseXmlHeader {
		public BpsAdaptiveBilateralHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_abf40Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Like the other four explicit-root parsers, this one fixes the root element name itself
	/// instead of taking it from the type.
	/// </summary>
	public class BpsColorCorrectionHeader : BaseXmlHeader {
		public BpsColorCorrectionHeader() {
			bool flag = false;
			try {
				// The module name repeats the root element name, so keep the two in step if either
				// one changes.
				m_moduleName = "cc13_bps";
				// The XmlRootAttribute overrides the root the serializer expects: the document
				// root must be named cc13_bps, or Deserialize throws an InvalidOperationException.
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "cc13_bps";
				// An empty Namespace means the root element must carry no namespace.
				xRoot.Namespace = "";
				// IsNullable lets a root element marked xsi:nil="true" deserialize to null instead
				// of an object.
				xRoot.IsNullable = true;
				// The framework does not cache the (Type, XmlRootAttribute) overload, so every
				// instance of this class builds its own serializer code, which makes repeated
				// construction costlier than for the Type-only parsers.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_cc13Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_hnr10Type, using the default root.
	/// </summary>
	public class BpsNoiseReductionHeader : BaseXmlHeader {
		public BpsNoiseReductionHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_hnr10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_pedestal13Type, using the default root.
	/// </summary>
	public class BpsPedestalHeader : BaseXmlHeader {
		public BpsPedestalHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_pedestal13Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_hdr22Type, using the default root.
	/// </summary>
	public class BpsHdrHeader : BaseXmlHeader {
		public BpsHdrHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_hdr22Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_bls12Type, using the default root.
	/// </summary>
	public class BpsBlackLevelHeader : BaseXmlHeader {
		public BpsBlackLevelHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_bls12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// The BPS group has its own lsc34 parser, built the same way as IfeLensShadingHeader but over
	/// the BPS namespace's type.
	/// </summary>
	public class BpsLensShadingHeader : BaseXmlHeader {
		public BpsLensShadingHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_lsc34Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_demosaic36Type.
	/// </summary>
	public class BpsDemosaicHeader : BaseXmlHeader {
		public BpsDemosaicHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_demosaic36Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// The BPS gamma parser uses gamma16 with the default root, while the IPE one below uses
	/// gamma15 with an explicit root.
	/// </summary>
	public class BpsGammaHeader : BaseXmlHeader {
		public BpsGammaHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_gamma16Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_gtm10Type from the BPS namespace.
	/// </summary>
	public class BpsGlobalToneMappingHeader : BaseXmlHeader {
		public BpsGlobalToneMappingHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_gtm10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class BpsColorSpaceTransformHeader : BaseXmlHeader {
		public BpsColorSpaceTransformHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatix_cst12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This parser deserializes chromatixBPSType instead of a chromatix_-prefixed module type, and
	/// it still keeps a null module name.
	/// </summary>
	public class BpsTuningHeader : BaseXmlHeader {
		public BpsTuningHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_ss.chromatixBPSType));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	// IPE
	public class IpeChromaAberrationHeader : BaseXmlHeader {
		/// <summary>
		/// The IPE group starts here, with every type coming from xmlheader_fensalix_ipe_ss.
		/// </summary>
		public IpeChromaAberrationHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_cac22Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_ltm13Type, using the default root.
	/// </summary>
	public class IpeLocalToneMappingHeader : BaseXmlHeader {
		public IpeLocalToneMappingHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_ltm13Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// The explicit root gamma15_ipe sets both the expected element name and the module name.
	/// </summary>
	public class IpeGammaHeader : BaseXmlHeader {
		public IpeGammaHeader() {
			bool flag = false;
			try {
				m_moduleName = "gamma15_ipe";
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "gamma15_ipe";
				xRoot.Namespace = "";
				xRoot.IsNullable = true;
				// This overload is uncached, as with BpsColorCorrectionHeader, so each instance
				// builds its own serializer.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_gamma15Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_cv12Type.
	/// </summary>
	public class IpeChromaVarianceHeader : BaseXmlHeader {
		public IpeChromaVarianceHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_cv12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_cs20Type.
	/// </summary>
	public class IpeChromaSuppressionHeader : BaseXmlHeader {
		public IpeChromaSuppressionHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_cs20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class IpeSkyColorHeader : BaseXmlHeader {
		public IpeSkyColorHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This uses chromatix_sce11Type, which has no matching struct among the mapper
				// types.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_sce11Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class IpeSharpnessFilterHeader : BaseXmlHeader {
		public IpeSharpnessFilterHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_asf30Type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_asf30Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class IpeNoiseReductionHeader : BaseXmlHeader {
		public IpeNoiseReductionHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_anr10Type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_anr10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class IpeTemporalFilterHeader : BaseXmlHeader {
		public IpeTemporalFilterHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_tf10Type, using the default root.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_tf10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Because the root is cc13_ipe, this parser rejects a document rooted at cc13_bps, and the BPS
	/// parser rejects this one, even though both types are named chromatix_cc13Type.
	/// </summary>
	public class IpeColorCorrectionHeader : BaseXmlHeader {
		public IpeColorCorrectionHeader() {
			bool flag = false;
			try {
				m_moduleName = "cc13_ipe";
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "cc13_ipe";
				xRoot.Namespace = "";
				xRoot.IsNullable = true;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_cc13Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This is built over chromatix_cst12Type from the IPE namespace.
	/// </summary>
	public class IpeColorSpaceTransformHeader : BaseXmlHeader {
		public IpeColorSpaceTransformHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_cst12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This sets tdl10_ipe as both the root element and the module name, under the same
	/// uncached-overload rule.
	/// </summary>
	public class IpeTdlHeader : BaseXmlHeader {
		public IpeTdlHeader() {
			bool flag = false;
			try {
				m_moduleName = "tdl10_ipe";
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "tdl10_ipe";
				xRoot.Namespace = "";
				xRoot.IsNullable = true;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_tdl10Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class IpeUpscaleHeader : BaseXmlHeader {
		public IpeUpscaleHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_upscale20Type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_upscale20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class IpeGraphicsHeader : BaseXmlHeader {
		public IpeGraphicsHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_gra10Type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_gra10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class IpeImageCorrectionHeader : BaseXmlHeader {
		public IpeImageCorrectionHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_ica20Type, using the default root.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_ica20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// It is named with a Parser suffix, but it is built like the explicit-root headers, with
	/// lrme10_ipe as both the root and the module name.
	/// </summary>
	public class LrmeV10IpeSsParser : BaseXmlHeader {
		public LrmeV10IpeSsParser() {
			bool flag = false;
			try {
				m_moduleName = "lrme10_ipe";
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "lrme10_ipe";
				xRoot.Namespace = "";
				xRoot.IsNullable = true;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatix_lrme10Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This parser deserializes chromatixIPEType, matching BpsTuningHeader in the BPS group.
	/// </summary>
	public class IpeTuningHeader : BaseXmlHeader {
		public IpeTuningHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_ss.chromatixIPEType));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	// software control
	public class TintlessV20SwControlSsParser : BaseXmlHeader {
		/// <summary>
		/// The software-control parsers read types from xmlheader_fensalix_sw_ss, and each keeps
		/// the default root and a null module name.
		/// </summary>
		public TintlessV20SwControlSsParser() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_sw_ss.chromatix_tintless20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class TmcV11SwControlSsParser : BaseXmlHeader {
		public TmcV11SwControlSsParser() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_tmc11Type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_sw_ss.chromatix_tmc11Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	public class MfV10SwControlSsParser : BaseXmlHeader {
		public MfV10SwControlSsParser() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This is built over chromatix_mf10Type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_sw_ss.chromatix_mf10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// This parser deserializes chromatixSW_controlType instead of a chromatix_-prefixed module
	/// type, in parallel with the BPS and IPE tuning headers.
	/// </summary>
	public class SwControlModuleListSsParser : BaseXmlHeader {
		public SwControlModuleListSsParser() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_sw_ss.chromatixSW_controlType));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// Disposal follows the same pattern as every parser above: clear the serializer, then hand
		/// off to BaseXmlHeader.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					m_xmlHandler = null;
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				// On the finalizer path the serializer reference is left as is, and only the base
				// disposal runs.
				base.Dispose(false);
			}
		}
	}
}
