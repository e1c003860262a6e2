using System.Xml.Serialization;
using RalnoZa;

namespace hdr_2_0_0
{
}
