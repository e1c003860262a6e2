/*
 * Gives the inherited m_xmlHandler an XmlSerializer for
 * xmlheader_fensalix_bps_main.chromatix_lsc34Type and leaves m_moduleName null. Dispose(true)
 * drops that serializer reference before the base cleanup runs, and Dispose(false) goes straight
 * to the base.
 */
using xmlheader_fensalix_bps_main;
using System.Xml.Serialization;

namespace XmlHeaderLibrary
{
  public class BpsLsc34Header : BaseXmlHeader
  {
    public BpsLsc34Header()
    {
      bool initOK = false;

      try
      {
        m_moduleName = null;
        m_xmlHandler  = new XmlSerializer(typeof(xmlheader_fensalix_bps_main.chromatix_lsc34Type));        
        initOK = true;
      }
      finally
      {  
        // initOK is still false only when the serializer constructor threw; the base is then
        // disposed and the exception still propagates.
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
