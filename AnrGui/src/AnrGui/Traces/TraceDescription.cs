/*
 * Describes one kind of trace file by display name, file-name fragment, labels, element type and
 * packing. CanParse matches paths by the fragment, and ParseFile decodes a file into a Trace with
 * one plane per label.
 */
using System.Linq;

namespace AnrGui.Traces
{
    internal class TraceDescription
    {
        public TraceDescription(string name, string fileName, string[] labels, ElementType elementType, PackagingType packagingType)
        {
            Name = name;
            FileName = fileName;
            Labels = labels;
            ElementsType = elementType;
            Packaging = packagingType;
        }
        public string Name { get; private set; }
        public string FileName { get; private set; }
        public string[] Labels { get; private set; }
        public ElementType ElementsType { get; private set; }
        public PackagingType Packaging { get; private set; }

        public Trace ParseFile(string path, int width, int height)
        {
            // The label count serves as the number of elements per pixel.
            int[][,] convertedTrace = TraceConverter.Convert(path, width, height, Labels.Length, ElementsType, Packaging);
            return new Trace(Name, convertedTrace, Labels);
        }


        public bool CanParse(string path)
        {
            // A case-sensitive substring test on the whole path, so a folder name containing the
            // fragment also matches.
            return path.Contains(FileName);
        }
    }
}
