/*
 * Presents entry ID of two parallel fixed-array XML parameters as editable X and Y strings,
 * writing a value only when the shared regex matches it; rejected input is dropped silently.
 */
using System.Text.RegularExpressions;
using DataModel.Xml;

namespace LdcBaseGui
{
  public class GridLine
  {
    readonly XmlWrapperArrFix m_xParam;
    readonly XmlWrapperArrFix m_yParam;
    readonly Regex m_regex;

    public GridLine(int id, XmlWrapperArrFix xParam, XmlWrapperArrFix yParam, Regex regex)
    {
      ID = id;
      m_xParam = xParam;
      m_yParam = yParam;
      m_regex = regex;
    }

    /// <summary>
    /// One index into both arrays, fixed at construction.
    /// </summary>
    public int ID { get; }

    public string X
    {
      get => m_xParam[ID];
      set
      {
        if (m_regex.IsMatch(value))
        {
          m_xParam[ID] = value;
        }
      }
    }

    public string Y
    {
      get => m_yParam[ID];
      set
      {
        if (m_regex.IsMatch(value))
        {
          m_yParam[ID] = value;
        }
      }
    }
  }

}
