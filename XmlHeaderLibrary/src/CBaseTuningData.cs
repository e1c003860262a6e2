/*
 * Keeps one lazily built parser handler and one mapper handler for each header type, and drives
 * parsing and mapping through them. A caller gets a handler from createXmlParserHandler or
 * createXmlMapperHandler and passes it to parseHeaderData or mapHeaderData. It then reads the
 * result with getXmlHeaderData or getChromatixHeaderData. Both handler arrays are indexed by the
 * numeric HeaderType value and act as a cache that lasts until resetHandlerList or Dispose. While
 * a factory field is null, creation returns null, and parseHeaderData, mapHeaderData and
 * getChromatixHeaderData then return false or null.
 */
using System;


public class CBaseTuningData : IDisposable
{
    /// <summary>
    /// Stored as Object and cast to XmlParserFactory on each create call; the constructor leaves
    /// both factories null, so creation yields null until a factory is assigned.
    /// </summary>
    protected Object m_xmlParserFactory;
    protected Object m_xmlMapperFactory;
    /// <summary>
    /// One slot per HeaderType value; a non-null slot is the cached handler for that type.
    /// </summary>
    protected Object[] m_xmlParserHandlerList;
    protected Object[] m_xmlMapperHandlerList;


    public CBaseTuningData()
    {
        m_xmlParserFactory = null;
        m_xmlMapperFactory = null;

        // Covers indices 0 to HEADER_TYPE_MAX-1, so a type whose int value is at or above
        // HEADER_TYPE_MAX makes the create methods throw IndexOutOfRangeException.
        m_xmlParserHandlerList = new Object[(int)HeaderType.HEADER_TYPE_MAX];
        int i;

        for (i = 0; i < (int)HeaderType.HEADER_TYPE_MAX; i++)
        {
            m_xmlParserHandlerList[i] = null;
        }

        m_xmlMapperHandlerList = new Object[(int)HeaderType.HEADER_TYPE_MAX];
        int j;

        for (j = 0; j < (int)HeaderType.HEADER_TYPE_MAX; j++)
        {
            m_xmlMapperHandlerList[j] = null;
        }
    }

    private void releaseResources()
    {
        m_xmlParserFactory = null;
        m_xmlMapperFactory = null;

        // Handlers are disposed before the arrays are dropped, because resetHandlerList reads both
        // arrays.
        resetHandlerList();
        m_xmlParserHandlerList = null;
        m_xmlMapperHandlerList = null;
    }

    /// <summary>
    /// Disposes each cached handler that implements IDisposable and clears its slot, so the next
    /// create call for that type builds a fresh handler; handlers that are not IDisposable are just
    /// dropped.
    /// </summary>
    public void resetHandlerList()
    {
        int i;

        for (i = 0; i < (int)HeaderType.HEADER_TYPE_MAX; i++)
        {
            Object obj = m_xmlParserHandlerList[i];
            if (obj != null)
            {
                IDisposable disposableObj = obj as IDisposable;
                if (disposableObj != null)
                {
                    disposableObj.Dispose();
                }
            }
            m_xmlParserHandlerList[i] = null;
        }

        int j;

        for (j = 0; j < (int)HeaderType.HEADER_TYPE_MAX; j++)
        {
            Object obj = m_xmlMapperHandlerList[j];
            if (obj != null)
            {
                IDisposable disposableObj = obj as IDisposable;
                if (disposableObj != null)
                {
                    disposableObj.Dispose();
                }
            }
            m_xmlMapperHandlerList[j] = null;
        }
    }

    public Object getXmlParserFactory()
    {
        return m_xmlParserFactory;
    }

    public Object getXmlMapperFactory()
    {
        return m_xmlMapperFactory;
    }

    public Object createXmlParserHandler(HeaderType type, bool isMainline)
    {
        XmlHeaderLibrary.XmlParserFactory xmlParserFactory = (XmlHeaderLibrary.XmlParserFactory)m_xmlParserFactory;

        if (xmlParserFactory == null)
        {
            return null;
        }

        // The cache is keyed by type alone, so isMainline counts only on the first call; a type
        // first created with true keeps returning the main handler when later asked with false,
        // until resetHandlerList runs.
        Object xmlHandler = m_xmlParserHandlerList[(int)type];
        if (xmlHandler != null)
        {
            return xmlHandler;
        }

        if (isMainline)
        {
            m_xmlParserHandlerList[(int)type] = xmlParserFactory.createHeaderParser_main(type);
        }
        else
        {
            m_xmlParserHandlerList[(int)type] = xmlParserFactory.createHeaderParser_ss(type);
        }

        // If the factory returns null for an unsupported type, the slot stays null and the next
        // call asks the factory again.
        return m_xmlParserHandlerList[(int)type];
    }

    public Object createXmlMapperHandler(HeaderType type, bool isMainline)
    {
        XmlHeaderLibrary.XmlMapperFactory xmlMapperFactory = (XmlHeaderLibrary.XmlMapperFactory)m_xmlMapperFactory;

        if (xmlMapperFactory == null)
        {
            return null;
        }

        Object xmlMapper = m_xmlMapperHandlerList[(int)type];
        if (xmlMapper != null)
        {
            return xmlMapper;
        }

        if (isMainline)
        {
            m_xmlMapperHandlerList[(int)type] = xmlMapperFactory.createHeaderMapper_main(type);
        }
        else
        {
            m_xmlMapperHandlerList[(int)type] = xmlMapperFactory.createHeaderMapper_ss(type);
        }

        return m_xmlMapperHandlerList[(int)type];
    }

    public bool parseHeaderData(Object xmlParserHandler, string schemaFileName, string dataFileName, bool bValidation)
    {
        if (xmlParserHandler == null)
        {
            return false;
        }
        // The handler must be a BaseXmlHeader, as the parser factory returns; any other object
        // makes this cast throw InvalidCastException instead of returning false.
        XmlHeaderLibrary.BaseXmlHeader xmlParser = (XmlHeaderLibrary.BaseXmlHeader)xmlParserHandler;
        bool ret = xmlParser.parseHeaderData(schemaFileName, dataFileName, bValidation);

        return ret;
    }

    public bool mapHeaderData(Object xmlMapperHandler, Object xmlData)
    {
        if (xmlMapperHandler == null)
        {
            return false;
        }
        XmlHeaderLibrary.BaseChromatixHeader xmlMapper = (XmlHeaderLibrary.BaseChromatixHeader)xmlMapperHandler;
        bool ret = xmlMapper.mapHeaderData(xmlData);

        return ret;
    }

    public Object getXmlHeaderData(Object xmlParserHandler)
    {
        // Precondition: a non-null BaseXmlHeader handler, since neither the cast nor the call
        // checks for null.
        return ((XmlHeaderLibrary.BaseXmlHeader)xmlParserHandler).get_data();
    }

    public Object getChromatixHeaderData(Object xmlMapperHandler)
    {
        if (xmlMapperHandler == null)
        {
            return null;
        }
        return ((XmlHeaderLibrary.BaseChromatixHeader)xmlMapperHandler).getManagedHeaderData();
    }

    protected virtual void Dispose(bool disposing)
    {
        // Managed cleanup runs only on the true path; the class declares no finalizer, so false
        // does nothing.
        if (disposing) releaseResources();
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
