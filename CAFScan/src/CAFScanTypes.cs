namespace CAFScan
{
    using System.Collections.Generic;

    /// <summary>
    /// The distance (type) labels found per test while parsing the logs; UpdateComboBox copies
    /// them into the type box.
    /// </summary>
    public static class CAFScanTypes
    {
        public static List<string> values1 = new List<string>();
        public static List<string> values2 = new List<string>();
        public static List<string> HAFPDAFvalues = new List<string>();
        public static List<string> HAFTOFvalues = new List<string>();
        public static List<string> Distancevalues = new List<string>();
    }

    /// <summary>
    /// The names of the tests whose logs were parsed, mirrored from the offline window's list.
    /// </summary>
    public static class CAFScanTests
    {
        public static List<string> value = new List<string>();
    }

    /// <summary>
    /// One row of the PDLib table (eight fields of a CSV row or a check_data log line), shown in
    /// the offline window's grid.
    /// </summary>
    public class PDLIBData
    {
        public PDLIBData(string index, string value1, string value2, string value3, string value4, string value5, string value6, string value7)
        {
            Index = index;
            Value1 = value1;
            Value2 = value2;
            Value3 = value3;
            Value4 = value4;
            Value5 = value5;
            Value6 = value6;
            Value7 = value7;
        }

        public string Index { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
        public string Value4 { get; set; }
        public string Value5 { get; set; }
        public string Value6 { get; set; }
        public string Value7 { get; set; }
    }
}
