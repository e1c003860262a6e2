/*
 * Each class pairs one module data type with an XmlSerializer and hands it to the shared
 * BaseXmlHeader, which is what reads or writes that module's XML. Every constructor fills two
 * inherited fields, m_moduleName and m_xmlHandler. Most constructors leave the module name null
 * and let the type's own mapping decide the root element. The cc13, gamma15, tdl10 and lrme10 IPE
 * headers instead force the root element to the same string they store as the module name.
 * Construction and Dispose follow one pattern: a constructor that fails hands cleanup to
 * base.Dispose(true), and Dispose(true) clears the serializer before the base cleans up.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using xmlheader_fensalix_bps_main;
using xmlheader_fensalix_ipe_main;
using xmlheader_fensalix_sw_main;
using xmlheader_fensalix_ife_ss;
using System.Xml.Serialization;
namespace XmlHeaderLibrary {
	// BPS 
	public class BpsDemosaic36Header : BaseXmlHeader {
		/// <summary>
		/// Template for every class below. Control runs from the module name, to the serializer, to
		/// setting the flag, and the finally block inspects the flag to learn whether the body
		/// finished.
		/// </summary>
		public BpsDemosaic36Header() {
			// The flag becomes true only as the last statement of the try, so it is false whenever
			// an earlier statement threw.
			bool flag = false;
			try {
				// No module name is stored, and no root override is passed below. XmlSerializer
				// therefore takes the root element name from the type's own XmlRoot attribute, or
				// from the type name if the type has none.
				m_moduleName = null;
				// chromatix_demosaic36Type also exists in xmlheader_fensalix_ife_ss, which is
				// imported too. The namespace prefix is required to avoid an ambiguous reference,
				// and it picks the BPS mapping.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_main.chromatix_demosaic36Type));
				// This line runs only after the XmlSerializer constructor has returned. That
				// constructor throws InvalidOperationException when it cannot map the type, and in
				// that case this line is skipped.
				flag = true;
			}
			finally {
				// A false flag means an exception is propagating. Base cleanup runs first and the
				// exception then continues to the caller, who never receives the half-built
				// object.
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
		}
		/// <summary>
		/// Dispose has no catch block, so any exception raised here still leaves the method once
		/// the finally block has run.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// The disposing argument follows the standard dispose pattern: true when disposal is
			// explicit, false from a finalizer. Only the true branch touches the managed
			// serializer field.
			if(disposing) {
				try {
					// Dropping the reference is all the cleanup the serializer needs, because
					// XmlSerializer does not implement IDisposable.
					m_xmlHandler = null;
				}
				finally {
					// Because the call sits in finally, base cleanup with disposing set to true
					// runs whatever happens in the try.
					base.Dispose(true);
				}
			}
			else {
				// On the finalizer path the managed field is left alone and only the base's
				// unmanaged-side cleanup is requested.
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Same construction and disposal as BpsDemosaic36Header, but bound to the BPS gamma16 type.
	/// </summary>
	public class BpsGamma16Header : BaseXmlHeader {
		public BpsGamma16Header() {
			// The flag again guards the finally block, so base.Dispose(true) runs only if the
			// serializer could not be built.
			bool flag = false;
			try {
				m_moduleName = null;
				// chromatix_gamma16Type is also declared in xmlheader_fensalix_ife_ss. The
				// prefix selects the BPS type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_main.chromatix_gamma16Type));
				flag = true;
			}
			finally {
				// This is reached with a false flag only when the XmlSerializer constructor threw.
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// Explicit disposal clears the serializer first, then always reaches
			// base.Dispose(true) through finally.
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
	/// Same pattern as the other BPS headers, bound to the BPS gtm10 type.
	/// </summary>
	public class BpsGtm10Header : BaseXmlHeader {
		public BpsGtm10Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				// chromatix_gtm10Type is also declared in xmlheader_fensalix_ife_ss, which is imported
				// too. The namespace prefix picks the BPS mapping.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_main.chromatix_gtm10Type));
				flag = true;
			}
			finally {
				// Cleanup on failure lets the exception continue, so callers see the original
				// construction error.
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// The qualified name is required here. chromatix_cst12Type is declared in both
	/// xmlheader_fensalix_bps_main and xmlheader_fensalix_ipe_main, and IpeCst12Header uses the
	/// second one. With both namespaces imported, an unqualified name would not compile.
	/// </summary>
	public class BpsCst12Header : BaseXmlHeader {
		public BpsCst12Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This selects the BPS mapping. A serializer built for the IPE type of the same
				// name would map a different class.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_bps_main.chromatix_cst12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	
	public class IpeChromatixHeader : BaseXmlHeader {
		/// <summary>
		/// The IPE headers start here. chromatixIPEType is unqualified, so it resolves through the
		/// using directives and compiles only while exactly one imported namespace declares that
		/// name.
		/// </summary>
		public IpeChromatixHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// Without a root override, the element name comes from the type's own mapping.
				m_xmlHandler = new XmlSerializer(typeof(chromatixIPEType));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Same pattern as the headers above, bound to chromatix_cac22Type with the default root
	/// element.
	/// </summary>
	public class IpeCac22Header : BaseXmlHeader {
		public IpeCac22Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_cac22Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Same pattern, bound to chromatix_ltm13Type with the default root element.
	/// </summary>
	public class IpeLtm13Header : BaseXmlHeader {
		public IpeLtm13Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_ltm13Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// This is the IPE counterpart of BpsCst12Header. Both classes name chromatix_cst12Type but
	/// bind to types from different namespaces.
	/// </summary>
	public class IpeCst12Header : BaseXmlHeader {
		public IpeCst12Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				// The ipe_main prefix keeps this serializer on the IPE mapping and off the BPS
				// one.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_main.chromatix_cst12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// This is the first header that overrides the root element. It reads and writes the cc13 type
	/// under a fixed element name instead of the name the type would give itself.
	/// </summary>
	public class IpeCc13Header : BaseXmlHeader {
		public IpeCc13Header() {
			bool flag = false;
			try {
				// The module name is set to the same string as the root element name below, so
				// both stored values describe one element.
				m_moduleName = "cc13_ipe";
				// Passing this attribute to the serializer replaces any root mapping the type
				// declares. For example, the document root becomes cc13_ipe even if the type's own
				// attribute names something else.
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "cc13_ipe";
				// An empty namespace makes the root element unqualified. Deserialize throws
				// InvalidOperationException when the document's root name or namespace does not
				// match this element.
				xRoot.Namespace = "";
				// With IsNullable true, serializing a null object writes the root element marked
				// xsi:nil="true" instead of leaving it out.
				xRoot.IsNullable = true;
				// The type is qualified with ipe_main, so this serializer maps the IPE version of
				// the cc13 type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ipe_main.chromatix_cc13Type), xRoot);
				flag = true;
			}
			finally {
				// The same failure cleanup applies here. An invalid override can also make the
				// XmlSerializer constructor throw, which leaves the flag false.
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Same root override pattern as IpeCc13Header, with gamma15_ipe as both the module name and
	/// the root element.
	/// </summary>
	public class IpeGamma15Header : BaseXmlHeader {
		public IpeGamma15Header() {
			bool flag = false;
			try {
				// This value is kept equal to xRoot.ElementName below. Change both together so the
				// stored module name and the element the serializer uses stay the same.
				m_moduleName = "gamma15_ipe";
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "gamma15_ipe";
				// With no namespace, the root element is matched on its local name only.
				xRoot.Namespace = "";
				xRoot.IsNullable = true;
				// chromatix_gamma15Type is unqualified here, unlike the cc13 type, and resolves
				// through the using directives.
				m_xmlHandler = new XmlSerializer(typeof(chromatix_gamma15Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Same root override pattern, with tdl10_ipe as both the module name and the root element.
	/// </summary>
	public class IpeTdl10Header : BaseXmlHeader {
		public IpeTdl10Header() {
			bool flag = false;
			try {
				// This matches the ElementName set two lines below.
				m_moduleName = "tdl10_ipe";
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "tdl10_ipe";
				xRoot.Namespace = "";
				// As in the other overridden headers, serializing a null tdl10 object writes a nil
				// root element.
				xRoot.IsNullable = true;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_tdl10Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// This header returns to the default pattern: no module name and the type's own root element.
	/// </summary>
	public class IpeCv12Header : BaseXmlHeader {
		public IpeCv12Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_cv12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_cs20Type.
	/// </summary>
	public class IpeCs20Header : BaseXmlHeader {
		public IpeCs20Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_cs20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_sce11Type.
	/// </summary>
	public class IpeSce11Header : BaseXmlHeader {
		public IpeSce11Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_sce11Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_asf30Type.
	/// </summary>
	public class IpeAsf30Header : BaseXmlHeader {
		public IpeAsf30Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_asf30Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_upscale20Type.
	/// </summary>
	public class IpeUpscale20Header : BaseXmlHeader {
		public IpeUpscale20Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_upscale20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_gra10Type.
	/// </summary>
	public class IpeGra10Header : BaseXmlHeader {
		public IpeGra10Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_gra10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_anr10Type.
	/// </summary>
	public class IpeAnr10Header : BaseXmlHeader {
		public IpeAnr10Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_anr10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_tf10Type.
	/// </summary>
	public class IpeTf10Header : BaseXmlHeader {
		public IpeTf10Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_tf10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_ica20Type.
	/// </summary>
	public class IpeIca20Header : BaseXmlHeader {
		public IpeIca20Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_ica20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// This is the last IPE header. It uses the same fixed-root pattern as cc13, gamma15 and tdl10,
	/// with lrme10_ipe as the module name and the root element.
	/// </summary>
	public class IpeLrme10Header : BaseXmlHeader {
		public IpeLrme10Header() {
			bool flag = false;
			try {
				// This string and the ElementName below must stay identical, as in the other
				// overridden headers.
				m_moduleName = "lrme10_ipe";
				XmlRootAttribute xRoot = new XmlRootAttribute();
				xRoot.ElementName = "lrme10_ipe";
				xRoot.Namespace = "";
				xRoot.IsNullable = true;
				// Only a document whose root is lrme10_ipe, with no namespace, deserializes
				// through this serializer.
				m_xmlHandler = new XmlSerializer(typeof(chromatix_lrme10Type), xRoot);
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// The headers from here to IfeChromatixHeader bind types from the sw_main namespace, using the
	/// default pattern with no root override.
	/// </summary>
	public class SwControlHeader : BaseXmlHeader {
		public SwControlHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// chromatixSW_controlType comes from xmlheader_fensalix_sw_main and must stay
				// unique across the imported namespaces.
				m_xmlHandler = new XmlSerializer(typeof(chromatixSW_controlType));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_tintless20Type.
	/// </summary>
	public class SwTintless20Header : BaseXmlHeader {
		public SwTintless20Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				// This name is unqualified, so it must stay unique among the four imported
				// namespaces or the line stops compiling.
				m_xmlHandler = new XmlSerializer(typeof(chromatix_tintless20Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_tmc11Type.
	/// </summary>
	public class SwTmc11Header : BaseXmlHeader {
		public SwTmc11Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_tmc11Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_mf10Type.
	/// </summary>
	public class SwMf10Header : BaseXmlHeader {
		public SwMf10Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_mf10Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// The IFE headers start here. They use the same default construction and disposal as the
	/// headers above.
	/// </summary>
	public class IfeChromatixHeader : BaseXmlHeader {
		public IfeChromatixHeader() {
			bool flag = false;
			try {
				m_moduleName = null;
				// chromatixIFEType is unqualified and resolves through the using directives.
				m_xmlHandler = new XmlSerializer(typeof(chromatixIFEType));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_abf34Type.
	/// </summary>
	public class IfeAbf34Header : BaseXmlHeader {
		public IfeAbf34Header() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_abf34Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// The classes from here to the end carry a trailing 2 in their names but follow the same
	/// pattern as every other header.
	/// </summary>
	public class IfePedestal13Header2 : BaseXmlHeader {
		public IfePedestal13Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				// The ife_ss prefix pins this serializer to the pedestal13 type declared in that
				// namespace.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_pedestal13Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_linearization33Type through the using directives.
	/// </summary>
	public class IfeLinearization33Header2 : BaseXmlHeader {
		public IfeLinearization33Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_linearization33Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_pdpc11Type.
	/// </summary>
	public class IfePdpc11Header2 : BaseXmlHeader {
		public IfePdpc11Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_pdpc11Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to the hdr22 type from xmlheader_fensalix_ife_ss.
	/// </summary>
	public class IfeHdr22Header2 : BaseXmlHeader {
		public IfeHdr22Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				// The prefix selects the ife_ss declaration explicitly.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_hdr22Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to chromatix_bpcbcc50Type.
	/// </summary>
	public class IfeBpcbcc50Header2 : BaseXmlHeader {
		public IfeBpcbcc50Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(chromatix_bpcbcc50Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to the bls12 type from xmlheader_fensalix_ife_ss.
	/// </summary>
	public class IfeBls12Header2 : BaseXmlHeader {
		public IfeBls12Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_bls12Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// This is the IFE counterpart of BpsDemosaic36Header. It shares the type name with that class
	/// but uses the ife_ss declaration.
	/// </summary>
	public class IfeDemosaic36Header2 : BaseXmlHeader {
		public IfeDemosaic36Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				// The ife_ss prefix resolves the name that also exists in bps_main, so this
				// serializer maps the IFE type.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_demosaic36Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// Default pattern, bound to the demux13 type from xmlheader_fensalix_ife_ss.
	/// </summary>
	public class IfeDemux13Header2 : BaseXmlHeader {
		public IfeDemux13Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_demux13Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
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
	/// This is the IFE counterpart of BpsGamma16Header, with the same type name taken from the
	/// ife_ss namespace.
	/// </summary>
	public class IfeGamma16Header2 : BaseXmlHeader {
		public IfeGamma16Header2() {
			bool flag = false;
			try {
				m_moduleName = null;
				// The prefix makes this serializer map the ife_ss gamma16 type instead of the BPS
				// type of the same name.
				m_xmlHandler = new XmlSerializer(typeof(xmlheader_fensalix_ife_ss.chromatix_gamma16Type));
				flag = true;
			}
			finally {
				if(!flag)
					base.Dispose(true);
			}
		}
		void init_nullChecker() {
			m_xmlHandler = null;
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// As in every header, explicit disposal clears the serializer and always reaches
			// base.Dispose(true) through finally.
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
}
