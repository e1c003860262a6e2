/*
 * Gives the inherited m_xmlHandler an XmlSerializer for
 * xmlheader_fensalix_bps_main.chromatix_cc13Type, with the root element overridden to cc13_bps in
 * no namespace. It also sets m_moduleName to that same name, so the stored name matches the root
 * element the serializer expects. Dispose(true) drops the serializer before base cleanup.
 */
using xmlheader_fensalix_bps_main;
using System.Xml.Serialization;

namespace XmlHeaderLibrary
{
  public class BpsCc13Header : BaseXmlHeader
  {
    public BpsCc13Header()
    {
      bool initOK = false;

      try
      {
        m_moduleName = "cc13_bps";
        const string Namespace                               = "";
        XmlRootAttribute      xmlRootAttribute               = new XmlRootAttribute();
        xmlRootAttribute.ElementName                         = "cc13_bps";
        xmlRootAttribute.Namespace                           = Namespace;
        // With IsNullable true, a null object is written as a root element marked xsi:nil instead
        // of being left out.
        xmlRootAttribute.IsNullable                          = true;
       
        m_xmlHandler  = new XmlSerializer(typeof(xmlheader_fensalix_bps_main.chromatix_cc13Type), xmlRootAttribute);        
        initOK = true;
      }
      finally
      {  
        // initOK is still false only when building the root attribute or serializer threw; the
        // base is then disposed and the exception still propagates.
        if (initOK == false)
        {
          base.Dispose(true);
        }
      }
     }

    /// <summary>
    /// delete the xml serializer instance 
    /// </summary>
    void deleteSerializerInstance()
    {
      m_xmlHandler = null;      
    }

    protected override void Dispose(bool disposing) 
    {
      if (disposing) 
      {      
         try
         {     
           // free the serializer instance 
           m_xmlHandler = null;	   
         }
         finally
         {  
            base.Dispose(disposing);
         }
      }
      else
      {
        base.Dispose(disposing);
      }
    }
  }
}
