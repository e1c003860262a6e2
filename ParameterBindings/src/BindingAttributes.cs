using System;

/// <summary>
/// Marks a generated binding class as one the Chromatix parser handles; the flag is kept as given.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class ChromatixParserAttribute : Attribute
{
    public ChromatixParserAttribute(bool value)
    {
        Value = value;
    }

    public bool Value { get; private set; }
}

namespace RalnoZa
{
    /// <summary>
    /// The part of a pipeline header version that a version constant gives.
    /// </summary>
    public enum PipelineVersionField
    {
        VERSION_MAJOR,
        VERSION_MINOR,
        VERSION_PATCH
    }

    /// <summary>
    /// Marks a constant of a binding class as the given field of the pipeline header version it matches.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false)]
    public class PipelineHeaderAttribute : Attribute
    {
        public PipelineHeaderAttribute(PipelineVersionField field)
        {
            Field = field;
        }

        public PipelineVersionField Field { get; private set; }
    }
}
