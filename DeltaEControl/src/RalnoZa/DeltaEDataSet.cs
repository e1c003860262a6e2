// DeltaEDataSet: one row of DeltaEControl's data grid (patch number or "Avg", and its colour and
// chroma errors as text).
namespace RalnoZa
{
    public class DeltaEDataSet
    {
        public string ID { get; set; }

        public string DeltaE { get; set; }

        public string Delta { get; set; }
    }
}
