/*
 * Models one node of a parameter tree read from XSD schema files, and turns that tree into
 * generated C# wrapper source. The XML constructor dispatches on the lowercased node name into the
 * ParseXSD methods, which fill the type, occurrence counts, defaults, ranges, tuning level, enum
 * values, tool hints and children. A node whose named type cannot be found yet stores its XmlNode
 * and an XmlParseType, so Resolve can rerun that parse later. CopyFrom merges a resolved type
 * definition into an element and mostly fills only the fields still unset, while type lookups and
 * error reports both go through the shared m_parameterFile and m_parent links each node to its
 * enclosing structure. After resolution, Validate checks duplicate names, defaults, types and
 * ranges, and WriteCSharp walks the tree emitting classes, enums and accessors.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Xml;
using System.IO;
using System.CodeDom.Compiler;

namespace RalnoZa
{
    /// <summary>
    /// Each node is also an enumerable over its direct children, in insertion order, through the
    /// nested Enumerator; CopyFrom relies on this when it walks a source definition with foreach.
    /// Enumerating a node with no children yields nothing, because Count is 0 while m_children is
    /// still null.
    /// </summary>
    public class ParameterData : IEnumerable
    {
        // XSD xml constants
        public const string XS_SCHEMA           = "xs:schema";
        /// <summary>
        /// All XS_ names are stored lower-case because every comparison lowercases XmlNode.Name
        /// first, so "xs:complexType" and "xs:simpleType" written in a schema match these.
        /// </summary>
        public const string XS_INCLUDE          = "xs:include";
        public const string XS_ELEMENT          = "xs:element";
        public const string XS_ANNOTATION       = "xs:annotation";
        public const string XS_DOCUMENTATION    = "xs:documentation";
        public const string XS_COMPLEXTYPE      = "xs:complextype";
        public const string XS_COMPLEXCONTENT   = "xs:complexcontent";
        public const string XS_SEQUENCE         = "xs:sequence";
        public const string XS_CHOICE           = "xs:choice";
        public const string XS_ATTRIBUTE        = "xs:attribute";
        public const string XS_SIMPLETYPE       = "xs:simpletype";
        public const string XS_SIMPLECONTENT    = "xs:simplecontent";
        public const string XS_RESTRICTION      = "xs:restriction";
        public const string XS_LIST             = "xs:list";
        public const string XS_PATTERN          = "xs:pattern";
        public const string XS_EXTENSION        = "xs:extension";
        public const string XS_ENUMERATION      = "xs:enumeration";
        public const string XS_MAXLENGTH        = "xs:maxlength";
        public const string XS_STRING           = "xs:string";
        public const string XS_LONG             = "xs:long";
        public const string XS_ULONG            = "xs:unsignedlong";
        public const string XS_INT              = "xs:int";            // 4 Bytes Signed
        public const string XS_UINT             = "xs:unsignedint";    // 4 Bytes Unsigned
        public const string XS_SHORT            = "xs:short";
        public const string XS_USHORT           = "xs:unsignedshort";
        public const string XS_SBYTE            = "xs:byte";
        public const string XS_BYTE             = "xs:unsignedbyte";
        public const string XS_FLOAT            = "xs:float";
        public const string XS_DOUBLE           = "xs:double";          // 8 Bytes Double
        public const string XS_BOOLEAN          = "xs:boolean";
        public const string XS_LENGTH           = "xs:length";     
        public const string SCHEMA_LOC          = "xsi:noNamespaceSchemaLocation";

        // General constants
        public const string TAG_XML             = "xml";
        /// <summary>
        /// System.Xml names every XmlComment node "#comment", so the parse loops detect schema
        /// comments with the same name test they use for elements and keep the comment text as
        /// annotations.
        /// </summary>
        public const string TAG_COMMENT         = "#comment";
        /// <summary>
        /// Shared sentinel text: it can appear in maxOccurs, as a range end and as a min/max value,
        /// and MaxCountString prints it back when m_maxCount is int.MaxValue.
        /// </summary>
        public const string UNBOUNDED           = "unbounded";

        // Parameter types
        public const string HEX8                = "hex8";
        public const string HEX16               = "hex16";
        public const string HEX32               = "hex32";
        public const string LONG                = "long";
        public const string ULONG               = "ulong";
        public const string INT                 = "int";     // 4 Bytes Signed
        public const string UINT                = "uint";    // 4 Bytes Unsigned
        public const string SHORT               = "short";
        public const string USHORT              = "ushort";
        public const string SBYTE               = "sbyte";
        public const string BYTE                = "byte";
        public const string FLOAT               = "float";
        public const string DOUBLE              = "double";  // 8 Bytes Double
        public const string BOOL                = "bool";
        public const string STRING              = "string";

        // General Attributes
        public const string TYPE                = "type";
        /// <summary>
        /// Names of xs:attribute entries that ParseXSDAttribute stores as metadata on the node; an
        /// attribute with any other name becomes a child element instead.
        /// </summary>
        public const string DESCRIPTION         = "description";
        public const string DEFAULT_VALUE       = "default_value";
        public const string RANGE               = "range";
        public const string BIT_DEPTH           = "bit_depth";
        public const string LENGTH              = "length";
        public const string CONVERSION          = "conversion";
        public const string LEVEL               = "tuning_parameter_level";
        public const string NOTES               = "additional_notes";
        public const string TOOL_HINT           = "tool_hint";

        // Module version attributes
        public const string MAJOR               = "major_revision";
        /// <summary>
        /// Children with these names under a module_version node are read by AddChild into the
        /// parent's Version; ParseXSDAttribute also suppresses its unknown-attribute warning for
        /// them.
        /// </summary>
        public const string MINOR               = "minor_revision";
        public const string INCR                = "incr_revision";

        // ENUM ARRAY ideality Constants
        public const string MUST_TUNE           = "must_tune";
        /// <summary>
        /// Level compares LevelString against these case-sensitively; any text other than
        /// never_tune, rarely_tune or often_tune, null included, is treated as MustTune.
        /// </summary>
        public const string OFTEN_TUNE          = "often_tune";
        public const string RARELY_TUNE         = "rarely_tune";
        public const string NEVER_TUNE          = "never_tune";

        // Indenting
        public const int SINGLE                 = 1;
        public const int XML_INDENT             = 2;
        /// <summary>
        /// Spaces per nesting level in generated source; WriteSource, BeginComment, EndComment,
        /// CommentLine and the WriteCSharp family multiply the level by this.
        /// </summary>
        public const int SOURCE_INDENT          = 4;

        /// <summary>
        /// BeginComment and EndComment print this banner minus level*SOURCE_INDENT leading
        /// characters, so indented banners end in the same column: at level 2 eight characters are
        /// dropped. A level deep enough that level*4 exceeds the banner length makes Substring
        /// throw.
        /// </summary>
        public const string COMMENT_WRAPPER     = "////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////";
        /// <summary>
        /// CommentLine trims the trailing space for an empty comment, leaving a bare "///".
        /// </summary>
        public const string COMMENT_HEADER      = "/// ";
        public const string COPYRIGHT_HEADER    = "// ";

        public const int POINTER_SIZE           = 12;    // 4 Bytes Pointer, 4 Bytes Length, 4 Bytes Offset

        /// <summary>
        /// Filled by AddChild as the major, minor and incr children of a module_version node are
        /// added, so it only holds real numbers once that part of the tree is built; Initialize
        /// starts it at 0.0.0.
        /// </summary>
        public VersionStruct Version; // Targeted usage is only for Module Definition Files not Combined Definition Files

        /// <summary>
        /// Enclosing node; null marks a top-level definition, which is what IsTypedef tests.
        /// AddChild and CopyFrom both reassign it.
        /// </summary>
        protected ParameterData                 m_parent;
        /// <summary>
        /// Created lazily by AddChild; null means no children, and Count, Children, Find and the
        /// enumerator all treat null as empty.
        /// </summary>
        protected List<ParameterData>           m_children;
        protected List<ToolHint>                m_hints;
        protected List<EnumValue>               m_enumValues;
        /// <summary>
        /// Starts as Unknown; parsing, CopyFrom and Resolve replace it. Unknown together with a
        /// non-null m_typeName is how GetUnresolved spots a type that was never found.
        /// </summary>
        protected ObjectType                    m_type;
        /// <summary>
        /// Saved XML for a deferred parse; together with m_parseType it tells Resolve which
        /// ParseXSD method to rerun and on which node.
        /// </summary>
        protected XmlNode                       m_node;
        protected XmlParseType                  m_parseType;
        protected ParameterType                 m_parameterType;
        protected ParameterFile                 m_parameterFile;
        protected List<string>                  m_annotations;

        /// <summary>
        /// m_lcName mirrors m_name in lower case and is kept in step only by the Name setter; Find,
        /// AddChild and Validate compare the lowercase form, so any direct write to m_name must
        /// also update m_lcName.
        /// </summary>
        protected string                        m_name;
        protected string                        m_lcName;
        protected string                        m_parentSymbolID;
        protected string                        m_description;
        protected string                        m_typeDesc;
        protected string                        m_typeName;
        protected string                        m_length;
        protected string                        m_bitDepth;
        protected string                        m_conversion;
        protected string                        m_notes;

        /// <summary>
        /// m_default holds the working default, either as text or, for a single non-array
        /// default_value, as the value converted by GetValue; m_defaultAttr records only what a
        /// default_value attribute gave. m_level/m_levelAttr and m_range/m_rangeAttr follow the
        /// same split, and CopyFrom fills each from a type definition only while it is still null.
        /// </summary>
        protected object                        m_default;
        protected object                        m_defaultAttr;
        protected string                        m_level;
        protected string                        m_levelAttr;
        protected string                        m_range;
        protected string                        m_rangeAttr;
        /// <summary>
        /// Only filled by CopyFrom in this class; null or the text "unbounded" makes MinValue and
        /// MaxValue fall back to the limits of the numeric type.
        /// </summary>
        protected object                        m_minValue;
        protected object                        m_maxValue;

        /// <summary>
        /// m_isAttribute marks children made from xs:attribute entries, m_isReadOnly comes from a
        /// fixed value or a ReadOnly tool hint, m_isSequenceArray marks a node whose xs:sequence or
        /// xs:choice repeats, and m_isList marks xs:list types. CopyFrom ORs the attribute,
        /// read-only and sequence flags but overwrites m_isList.
        /// </summary>
        protected bool                          m_isAttribute;
        protected bool                          m_isTypeDef;
        protected bool                          m_isList;
        protected bool                          m_isReadOnly;
        protected bool                          m_isSequenceArray;

        /// <summary>
        /// Occurrence counts start at 1..1, and int.MaxValue is used as the unbounded maximum.
        /// IsArray, IsOptional and the writers derive everything from this pair: 0..1 is optional,
        /// 3..3 a fixed array and 1..int.MaxValue a variable one.
        /// </summary>
        protected int                           m_minCount;
        protected int                           m_maxCount;
        /// <summary>
        /// Non-zero only for strings restricted by xs:maxLength or xs:length; it makes IsCharArray
        /// true and IsString false.
        /// </summary>
        protected int                           m_maxLength;
        /// <summary>
        /// Position of this copy within an array, set by CopyFrom; it picks the per-element entry
        /// from an array's tuning level list.
        /// </summary>
        protected int                           m_index;
        /// <summary>
        /// Count of metadata xs:attribute entries plus xs:maxLength and xs:length facets;
        /// element-like attributes are added and then subtracted again. HasAttributes and
        /// HasComment only test whether it is above zero.
        /// </summary>
        protected int                           m_attributes;

        /// <summary>
        /// One C# code provider shared by all instances; ValidateVariableName asks it whether a
        /// name is a legal C# identifier, so names such as "9lives" or "class" are rejected.
        /// </summary>
        protected static CodeDomProvider        m_nameValidator = CodeDomProvider.CreateProvider("C#");

        /// <summary>
        /// A single tool hint: a Hints kind plus an optional value string, taken from the text
        /// after '=' in a tool_hint attribute.
        /// </summary>
        public class ToolHint
        {
            /// <summary>
            /// Member names are matched case-insensitively by Enum.TryParse, so "readonly" and
            /// "ReadOnly" both work. In this class ReadOnly sets m_isReadOnly through ProcessHints
            /// and Float changes CTypeNameSpace; the other kinds are only stored.
            /// </summary>
            public enum Hints
            {
                Trigger,
                Curve,
                CC_Matrix,
                ReadOnly,
                Unique,
                Ascending,
                Descending,
                Range_Low,
                Range_High,
                Name,

                Float
            }
            public ToolHint(Hints hint, string value)
            {
                Hint    = hint;
                Value   = value;
            }
            // Assuming only one hint per comma separated list
            // Expected format: hint1=path1.path2.value
            public static ToolHint FromString(string hintString)
            {
                // Splits on commas, then each piece on '='; pieces whose first part is not a Hints
                // name are skipped and each recognised one replaces the previous result, so the
                // last one wins. For "bogus,Curve=a.b" the result is Curve with value "a.b", for
                // "ReadOnly" it is ReadOnly with a null value, and text with no known hint returns
                // null. Only the text between the first and second '=' is kept as the value.
                ToolHint outHint = null;
                foreach (string hintValue in hintString.Split(new char[] { ',' }))
                {
                    string[] hintPiece = hintValue.Split(new char[] { '=' });
                    Hints hint;
                    if (Enum.TryParse<ParameterData.ToolHint.Hints>(hintPiece[0].Trim(), true, out hint))
                    {
                        if (hintPiece.Length == 1)
                        {
                            outHint = new ToolHint(hint, null);
                        }
                        else
                        {
                            outHint = new ToolHint(hint, hintPiece[1].Trim());
                        }
                    }
                }
                return outHint;
            }
            public Hints Hint { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Declaration order matters: IsNumeric tests Int..Double, IsInteger Int..Hex32, IsHex
        /// Hex8..Hex32 and IsSimpleType Enum..String by comparing enum values, so inserting or
        /// moving a member changes those properties.
        /// </summary>
        public enum ObjectType
        {
            Unknown,
            Structure,
            Union,
            Attribute,

            Enum,
            Int,
            UInt,
            Short,
            UShort,
            Long,
            ULong,
            SByte,
            Byte,
            Hex8,
            Hex16,
            Hex32,
            Float,
            Double,
            Boolean,
            String,
        }

        /// <summary>
        /// Flags combined into a UInt32 and tested by IsValidType; Normal and Invalid share zero,
        /// so neither can be tested as a flag, and All sets the four bits Module, Include, Combined
        /// and XML.
        /// </summary>
        public enum ParameterType
        {
            Normal      = 0x00,
            Invalid     = 0x00,

            Module      = 0x01,
            Include     = 0x02,
            Combined    = 0x04,
            XML         = 0x08,

            All         = 0x0F,
        }

        public enum LoadedState
        {
            NotLoaded,
            Partial,
            Loaded,
        }

        /// <summary>
        /// One enumerator: its name, numeric value and whether the value was given explicitly
        /// rather than counted. Value is internally settable because ParseXSDRestriction rewrites
        /// it from a base enum; CopyFrom and ParseXSDList copy lists by reference, so a change to
        /// Value shows through every list that holds the same instance.
        /// </summary>
        public class EnumValue
        {
            public EnumValue(string name, int value, bool isValueEnum)
            {
                Name            = name;
                Value           = value;
                IsValueEnum     = isValueEnum;
            }
            public string Name
            {
                get;
            }
            public int Value
            {
                get;
                internal set;
            }
            public bool IsValueEnum
            {
                get;
            }
            public override string ToString()
            {
                return string.Format("{0} {1} {2}", Name, Value, IsValueEnum);
            }
        }
        /// <summary>
        /// Index-based walk over the node's children through the int indexer. Reset puts the
        /// position at -1 so the first MoveNext lands on child 0, and Count is reread on each step,
        /// so children appended during iteration are still visited.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            private ParameterData m_enumerable;
            private int m_position;

            public Enumerator(ParameterData enumerable)
            {
                m_enumerable    = enumerable;
                Reset();
            }

            public object Current
            {
                get { return m_enumerable[m_position]; }
            }

            public bool MoveNext()
            {
                m_position++;
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                m_position      = -1;
            }
        }

        /// <summary>
        /// Names of XML attributes read through Utilities.GetAttribute, such as minOccurs,
        /// maxOccurs, base and itemType.
        /// </summary>
        public enum Attributes
        {
            Name,
            Id,
            Type,
            Default,
            Fixed,
            SchemaLocation,

            MinOccurs,
            MaxOccurs,
            Value,
            Base,
            ItemType,
        }
        public enum AttributeBitmask // DEPRECATED.  Application logic should no longer use or be dependent on this.
        {
            AdditionalNotes = 0x01,
            BitDepth        = 0x02,
            Conversion      = 0x04,
            DefaultValue    = 0x08,
            Description     = 0x10,
            Length          = 0x20,
            Range           = 0x40,
            TuningLevel     = 0x80,
            Type            = 0x100,

            All             = 0xFFF,
        }
        /// <summary>
        /// Names of fixed child sections; code compares Component.X.ToString() with node names and
        /// lowercase names, so each member's spelling must match the schema element name exactly,
        /// for example "module_version".
        /// </summary>
        public enum Component
        {
            enable_section,
            module_version,
            control_variables,
            control_method,
        }
        /// <summary>
        /// Numeric order serves as a scale: 0 (MustTune) is the most demanding and 3 (NeverTune)
        /// the least; GetLowestTuningLevel takes the largest value among descendants and
        /// GetHighestTuningLevel the smallest.
        /// </summary>
        public enum TuningLevel
        {
            MustTune    = 0,
            OftenTune   = 1,
            RarelyTune  = 2,
            NeverTune   = 3,
        }
        public enum TunedState
        {
            Untuned     = 0,
            Partial     = 1,
            Tuned       = 2,
        }

        /// <summary>
        /// Done means nothing is pending; XSDElement, XSDRestriction and XSDExtension are the only
        /// states any Parse method records and the only ones Resolve acts on.
        /// </summary>
        public enum XmlParseType
        {
            Done,
            XSDElement,
            XSDSimpleType,
            XSDComplexType,
            XSDAnnotation,
            XSDRestriction,
            XSDList,
            XSDSimpleContent,
            XSDSequence,
            XSDAttribute,
            XSDExtension,
        }
        /// <summary>
        /// Builds a standalone root with no parameter file: a structure with module_version and
        /// enable_section children, the latter holding a boolean named enable whose read-only flag
        /// is the argument. Adding the module_version child makes AddChild mark the root as a
        /// module and set its VersionParameter.
        /// </summary>
        public static ParameterData CreateEnableModuleData(bool readOnly)
        {
            ParameterData tempData          = new ParameterData(null);
            ParameterData moduleVersion     = new ParameterData(tempData, ObjectType.Structure);
            ParameterData enableData        = new ParameterData(tempData, ObjectType.Structure);
            moduleVersion.Name              = Component.module_version.ToString();
            enableData.Name                 = Component.enable_section.ToString();
            // The root must be a Structure before the AddChild calls, because AddChild ignores
            // children of non-structure nodes; the names were set first for the same reason, so
            // AddChild can recognise module_version.
            tempData.m_type                 = ObjectType.Structure;
            tempData.AddChild(moduleVersion);
            tempData.AddChild(enableData);
            ParameterData enableParam       = new ParameterData(enableData, ObjectType.Boolean);
            enableData.AddChild(enableParam);
            enableParam.Name                = "enable";
            enableParam.m_isReadOnly        = readOnly;
            return tempData;
        }

        /// <summary>
        /// Creates an empty, parentless node, which IsTypedef treats as a top-level definition.
        /// parameterFile may be null, as in CreateEnableModuleData, but type lookups for a non-null
        /// type name and error reporting dereference it.
        /// </summary>
        public ParameterData(ParameterFile parameterFile)
        {
            Initialize();
            m_parameterFile = parameterFile;
        }
        /// <summary>
        /// Deep-copies rhs under parent: CopyFrom is passed Count, which is 0 here because
        /// Initialize has just cleared the children, so the copy's index is 0. Children of rhs are
        /// copied recursively through this same constructor.
        /// </summary>
        public ParameterData(ParameterData parent, ParameterData rhs)
        {
            Initialize();
            m_parameterFile = rhs.ParameterFile;
            m_parent        = parent;
            CopyFrom(parent, rhs, Count);
        }
        /// <summary>
        /// Creates an empty node of the given type under parent and shares the parent's parameter
        /// file, so parent must not be null. The node is not added to the parent's children;
        /// callers do that with AddChild.
        /// </summary>
        public ParameterData(ParameterData parent, ObjectType type)
        {
            Initialize();
            m_parameterFile = parent.m_parameterFile;
            m_parent        = parent;
            m_type          = type;
        }
        /// <summary>
        /// Builds a node from one schema node. m_parameterFile must be non-null because its Errors
        /// list is passed to the parsers. Node kinds other than element, simpleType, complexType
        /// and comment leave the node empty and Unknown but marked Done.
        /// </summary>
        public ParameterData(ParameterFile parameterFile, ParameterData parent, XmlNode node, int minCount, int maxCount)
        {
            Initialize();
            m_parameterFile = parameterFile;
            m_parent        = parent;

            if (m_parent == this)
            {
                throw new Exception("Self parent");
            }

            // Set before parsing so that a parse that succeeds leaves Done, while one that meets
            // an unknown type overwrites it with a deferred state.
            m_parseType     = XmlParseType.Done;
            if (node.Name.ToLower() == XS_ELEMENT)
            {
                ParseXSDElement(node, minCount, maxCount, m_parameterFile.Errors);
            }
            else if (node.Name.ToLower() == XS_SIMPLETYPE)
            {
                ParseXSDSimpleType(node, m_parameterFile.Errors);
            }
            else if (node.Name.ToLower() == XS_COMPLEXTYPE)
            {
                ParseXSDComplexType(node, m_parameterFile.Errors);
            }
            else if (node.Name.ToLower() == TAG_COMMENT)
            {
                ParseXSDComment(node, m_parameterFile.Errors);
            }
        }

        /// <summary>
        /// Creates a new node in the same file and merges this node into it at its own Index, so
        /// name, metadata and a deep copy of the children are carried over. The clone points at the
        /// same parent but is not inserted into that parent's child list.
        /// </summary>
        public ParameterData Clone()
        {
            ParameterData cloned = new ParameterData(m_parameterFile);
            cloned.CopyFrom(m_parent, this, Index);
            return cloned;
        }

        /// <summary>
        /// Puts every field into its unset state. CopyFrom treats these values (null, 1, 0, false)
        /// as "not yet given" when merging, so changing a starting value here changes which fields
        /// a type definition may fill.
        /// </summary>
        private void Initialize()
        {
            m_parent        = null;
            m_children      = null;
            m_hints         = null;
            m_enumValues    = null;

            m_type          = ObjectType.Unknown;
            m_parameterType = ParameterType.Normal;
            m_typeName      = null;
            m_annotations   = null;
            m_description   = null;
            m_default       = null;
            m_defaultAttr   = null;
            m_level         = null;
            m_minValue      = null;
            m_maxValue      = null;
            m_minCount      = 1;
            m_maxCount      = 1;
            m_maxLength     = 0;
            m_index         = 0;

            m_bitDepth      = null;
            m_length        = null;
            m_conversion    = null;
            m_notes         = null;
            m_attributes    = 0;

            m_isTypeDef     = false;
            m_isAttribute   = false;
            m_isList        = false;
            m_isReadOnly    = false;
            m_isSequenceArray = false;

            VersionParameter = null;
            Version         = new VersionStruct(0, 0, 0);
        }

        /// <summary>
        /// Merges the definition temp into this node under parent at the given array index. Text
        /// fields and defaults are filled only while still null, counts only while still at 1 and
        /// the max length at 0, flags are ORed, the attribute count is summed, and type, index and
        /// list flag are overwritten. Children are matched by name: a match is merged recursively
        /// and a new name is deep-copied. Values set on the element therefore win over the type,
        /// and repeated merges with more general types add only what is still missing.
        /// </summary>
        public void CopyFrom(ParameterData parent, ParameterData temp, int index)
        {
            // Do not copy Name from other definition as we need to handle arrays with duplicate names and/or with a different index
            m_parent = parent;
            // The name is taken only when this node has none, so an element keeps its own name and
            // only an unnamed copy, such as a Clone, inherits the definition's name.
            if (m_name == null)
            {
                // Name added for when copying a typedef to an element where there is no name
                Name = temp.m_name;
            }
            if (m_description == null)
            {
                m_description = temp.m_description;
            }
            // Annotations are merged by exact text, so a comment already on the element is not
            // repeated when the type's comments are added.
            if (temp.m_annotations != null)
            {
                if (m_annotations == null)
                {
                    m_annotations = new List<string>();
                }
                foreach (string annotation in temp.m_annotations)
                {
                    if (m_annotations.Find(x => x == annotation) == null)
                    {
                        m_annotations.Add(annotation);
                    }
                }
            }
            if (m_typeName == null)
            {
                m_typeName = temp.m_typeName;
            }
            if (m_typeDesc == null)
            {
                m_typeDesc = temp.m_typeDesc;
            }

            // These do not override
            if (m_default == null)
            {
                m_default = temp.m_default;
            }
            // For an array definition the tuning level may hold one entry per element, and the
            // entry at index is chosen. With "must_tune, often_tune" and index 1 the level becomes
            // "often_tune"; with index 2 there is no entry and m_level stays null.
            if (m_level == null && (temp.m_level != null))
            {
                if (temp.IsArray)   // Must be an array of per ISP parameters.
                {
                    string[] levels = temp.m_level.Split(new char[] { ',', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (index < levels.Length)   // Could be another index
                    {
                        m_level = levels[index];
                    }
                }
                else
                {
                    m_level = temp.m_level;
                }
            }
            if (m_levelAttr == null)
            {
                m_levelAttr = temp.m_levelAttr;
            }
            if (m_range == null)
            {
                Range = temp.m_range;
            }
            if (m_rangeAttr == null)
            {
                m_rangeAttr = temp.m_rangeAttr;
            }
            if (m_defaultAttr == null)
            {
                m_defaultAttr = temp.m_defaultAttr;
            }
            // These are deprecated, but will be incorporated into future revision of ToolHint, but with a more structured format
            if (m_bitDepth == null)
            {
                m_bitDepth = temp.m_bitDepth;
            }
            if (m_length == null)
            {
                m_length = temp.m_length;
            }
            if (m_conversion == null)
            {
                m_conversion = temp.m_conversion;
            }
            if (m_notes == null)
            {
                m_notes = temp.m_notes;
            }
            if (m_minValue == null)
            {
                m_minValue = temp.m_minValue;
            }
            if (m_maxValue == null)
            {
                m_maxValue = temp.m_maxValue;
            }
            // Attributes for arrays
            if (m_minCount == 1)
            {
                // A count still at 1 counts as unset, so an element at 1..1 takes the definition's
                // counts: merging a 0..5 definition gives 0..5.
                m_minCount = temp.m_minCount;
            }
            if (m_maxCount == 1)
            {
                m_maxCount = temp.m_maxCount;
            }
            if (m_maxLength == 0)
            {
                m_maxLength = temp.m_maxLength;
            }
            // Special case attributes
            if (m_isAttribute == false) // Needed as rather than overwrite, if any are flagged, then they should be flagged
            {
                m_isAttribute = temp.m_isAttribute;
            }
            if (m_isReadOnly == false) // Needed as rather than overwrite, if any are flagged, then they should be flagged
            {
                m_isReadOnly = temp.m_isReadOnly;
            }
            if (m_isSequenceArray == false) // Needed as rather than overwrite, if any are flagged, then they should be flagged
            {
                m_isSequenceArray = temp.m_isSequenceArray;
            }
            // Summed rather than replaced, so HasAttributes stays true if either node had metadata
            // attributes.
            m_attributes      += temp.m_attributes;
            // The type always comes from temp: an element typed by a structure definition becomes
            // a Structure here even if it started as Unknown.
            m_type             = temp.m_type;           // Always copied over with the new type, even if it was the type
            m_index            = index;                 // Always override
            m_isList           = temp.m_isList;         // Always override
            // Walks temp's children through the enumerator. Find matches names case-insensitively;
            // a new child goes through AddChild, which keeps it only when this node is a
            // structure, and that holds whenever temp was one because m_type was just copied.
            foreach (ParameterData child in temp)
            {
                ParameterData existingChild = Find(child.Name);
                if (existingChild != null)
                {
                    existingChild.CopyFrom(this, child, child.Index);
                }
                else
                {
                    AddChild(new ParameterData(this, child));
                }
            }
            // Special Case handling for ToolHints on each child
            if (m_children != null)
            {
                // Rechecks every child's hints after the merge so a ReadOnly hint copied onto a
                // child also marks that child read-only.
                foreach (ParameterData child in m_children)
                {
                    child.ProcessHints();
                }
            }

            // Special Case handling for Enums and Hints
            // Parameter was declared before depenedencies were resolved
            if (m_enumValues == null || m_enumValues.Count == 0)
            {
                // Enum values are taken only when this node has none of its own; EnumValue is a
                // class, so the entries are shared with temp rather than duplicated.
                if (temp.m_enumValues != null && temp.m_enumValues.Count > 0)
                {
                    if (m_enumValues == null)
                    {
                        m_enumValues = new List<EnumValue>();
                    }
                    foreach (EnumValue enumValue in temp.m_enumValues)
                    {
                        m_enumValues.Add(enumValue);
                    }
                }
            }
            // Hints are copied only when this node has none; ProcessHints then applies a copied
            // ReadOnly hint.
            if (m_hints == null || m_hints.Count == 0)
            {
                if (temp.m_hints != null && temp.m_hints.Count > 0)
                {
                    if (m_hints == null)
                    {
                        m_hints = new List<ToolHint>();
                    }
                    m_hints.AddRange(temp.m_hints);
                    ProcessHints();
                }
            }
        }

        /// <summary>
        /// True when the flag for attribute is set in attributeFlags; flags 0x18, for example, show
        /// DefaultValue (0x08) and Description (0x10).
        /// </summary>
        public static bool ShowAttribute(UInt32 attributeFlags, AttributeBitmask attribute)
        {
            return (attributeFlags & (UInt32)attribute) != 0;
        }
        /// <summary>
        /// True when element declares its type inline through an xs:simpleType or xs:complexType
        /// child, compared case-insensitively.
        /// </summary>
        public static bool HasType(XmlNode element)
        {
            bool hasType = false;
            foreach(XmlNode child in element.ChildNodes)
            {
                if(child.Name.ToLower() == XS_SIMPLETYPE || child.Name.ToLower() == XS_COMPLEXTYPE)
                {
                    hasType = true;
                    break;
                }
            }
            return hasType;
        }
        /// <summary>
        /// Bitwise test of a ParameterType flag; testing Normal, which is zero, gives false for any
        /// input.
        /// </summary>
        public static bool IsValidType(UInt32 types, ParameterType type)
        {
            return (types & (UInt32)type) != 0;
        }
        // Type Properties
        public ParameterData Module
        {
            // Walks up the parents to the nearest node marked as a module, starting with this one;
            // null when no ancestor is a module.
            get
            {
                if(IsModule)
                {
                    return this;
                }
                else if(m_parent != null)
                {
                    return m_parent.Module;
                }
                return null;
            }
        }
        /// <summary>
        /// The module_version child that made this node a module; set only by AddChild.
        /// </summary>
        public ParameterData VersionParameter
        {
            get;
            private set;
        }
        public ParameterData Parent
        {
            get
            {
                return m_parent;
            }
        }
        public string Name
        {
            get
            {
                return m_name;
            }
            // Keeps m_lcName in step; Find, AddChild and Validate compare LCName, so names must be
            // assigned through this setter.
            internal set
            {
                m_name      = value;
                m_lcName    = m_name != null ? m_name.ToLower() : null;
            }
        }
        public string LCName
        {
            get
            {
                return m_lcName;
            }
        }
        /// <summary>
        /// Set only in AddChild, when a child named module_version is added; it is never cleared.
        /// </summary>
        public bool IsModule
        {
            get;
            private set;
        }
        public bool IsCombined
        {
            get
            {
                // A node is combined when any direct child is a module or is itself combined, so
                // the test recurses through combined children down to the modules.
                bool isCombined = false;
                if(m_children != null)
                {
                    foreach (ParameterData child in m_children)
                    {
                        if(child.IsModule || child.IsCombined)
                        {
                            isCombined = true;
                            break;
                        }
                    }
                }
                return isCombined;
            }
        }
        public bool IsEnableParameter
        {
            get
            {
                // Case-sensitive match on the exact name "enable_section"; otherwise the parent is
                // asked, so everything inside that section also counts.
                bool isEnableParameter = (m_name == Component.enable_section.ToString());
                if(!isEnableParameter && m_parent != null)
                {
                    isEnableParameter = m_parent.IsEnableParameter;
                }
                return isEnableParameter;
            }
        }
        public bool IsReserveParameter
        {
            get
            {
                // Case-sensitive suffix test on the name; the node must have a name.
                return m_name.EndsWith("_reserve");
            }
        }
        public bool HasAttributes
        {
            get
            {
                return (m_attributes > 0);
            }
        }

        // Property Flags
        public bool IsAttribute
        {
            get
            {
                return m_isAttribute;
            }
        }
        public bool IsTypedef
        {
            get
            {
                // Decided only by the missing parent, so top-level definitions and
                // CreateEnableModuleData's root count as typedefs and any child that has been
                // added does not.
                return m_parent == null;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return m_isReadOnly;
            }
        }
        public bool IsSequenceArray
        {
            get
            {
                return m_isSequenceArray;
            }
        }
        public bool HasComment
        {
            get
            {
                // Decides whether WriteCComment prints a full banner or only raw annotations:
                // structures, enums and nodes with metadata attributes or annotations get the
                // banner.
                return IsStructure || IsEnum || HasAttributes || Annotations.Length > 0;
            }
        }
        public string NameSpace
        {
            get
            {
                // Uses the name of the file that defines this node's type; a leading digit gets an
                // underscore in front so the text can serve as an identifier, so "3a" becomes
                // "_3a".
                string ns = TypeParameterFile.Name;   
                if(ns != null && Char.IsDigit(ns[0]))
                {
                    ns = "_" + ns;
                }
                return ns;
            }
        }
        public UInt32 SymbolTableID     // TOOL ONLY
        {
            get;
            set;
        }
        public bool IsTwoDimensional
        {
            get
            {
                // An array whose first child wraps a single child that is itself the inner row
                // described by IsDimension2.
                return IsArray && Children.Length > 0 && Children[0].Count == 1 && Children[0][0].IsDimension2;
            }
        }
        public bool IsDimension2
        {
            get
            {
                // A simple-type array sitting alone inside a wrapper whose own parent is an array:
                // the inner row of an array of rows.
                return IsArray && IsSimpleType && m_parent != null && m_parent.m_parent != null && m_parent.Count == 1 && m_parent.m_parent.IsArray;
            }
        }

        // Type Properties
        public ObjectType Type
        {
            get
            {
                return m_type;
            }
            internal set
            {
                m_type = value;
            }
        }
        public string TypeName
        {
            get
            {
                return m_typeName;
            }
            internal set
            {
                m_typeName = value;
            }
        }
        public string TypeDesc
        {
            get
            {
                return m_typeDesc;
            }
            set
            {
                m_typeDesc = value;
            }
        }
        public bool IsNumeric
        {
            get
            {
                // Covers Int through Double in ObjectType order, which includes the hex types,
                // Float and Double but not Enum, Boolean or String.
                return m_type >= ObjectType.Int && m_type <= ObjectType.Double;
            }
        }
        public bool IsInteger
        {
            get
            {
                // Int through Hex32, so Float and Double are excluded and the hex types included.
                return m_type >= ObjectType.Int && m_type <= ObjectType.Hex32;
            }
        }
        public bool IsSimpleType
        {
            get
            {
                return m_type >= ObjectType.Enum && m_type <= ObjectType.String;
            }
        }
        public bool IsArray
        {
            get
            {
                // More than one allowed, or a variable count: 1..1 is not an array, 0..1 is (so
                // optional elements count as arrays), and 3..3 and 1..int.MaxValue are too.
                return m_maxCount > 1 || m_minCount < m_maxCount;
            }
        }
        public bool IsFixedArray
        {
            get
            {
                return IsArray && m_minCount == m_maxCount;
            }
        }
        public bool IsCharArray
        {
            get
            {
                return m_maxLength > 0;
            }
        }
        public bool IsString
        {
            get
            {
                // Only strings without a length limit; a string with xs:maxLength is a char array
                // instead.
                return m_type == ObjectType.String && !IsCharArray;
            }
        }
        public bool IsList
        {
            get
            {
                // Also true when the named type is a list; that type is looked up through the
                // parameter file on every call.
                return m_isList || (TypeParameter != null && TypeParameter.IsList);
            }
        }
        public bool IsFixedList
        {
            get
            {
                return IsList && (m_minCount == m_maxCount);
            }
        }
        public bool IsStructure
        {
            get
            {
                // Unions are handled as structures everywhere IsStructure is tested.
                return m_type == ObjectType.Structure || IsUnion;
            }
        }
        public bool IsUnion
        {
            get
            {
                return m_type == ObjectType.Union;
            }
        }
        public bool IsEnum
        {
            get
            {
                return m_type == ObjectType.Enum;
            }
        }
        public bool IsHex
        {
            get
            {
                return m_type >= ObjectType.Hex8 && m_type <= ObjectType.Hex32;
            }
        }

        // Misc Properties
        public int MinCount
        {
            get
            {
                return m_minCount;
            }
            set
            {
                m_minCount = value;
            }
        }
        public int MaxCount
        {
            get
            {
                return m_maxCount;
            }
            set
            {
                m_maxCount = value;
            }
        }
        public int MaxLength
        {
            get
            {
                return m_maxLength;
            }
        }

        // Value Properties
        public bool MinUnbounded
        {
            // Null or the text "unbounded" both mean no lower limit was given.
            get
            {
                return (m_minValue == null || m_minValue.ToString() == UNBOUNDED);
            }
        }
        public bool MaxUnbounded
        {
            get
            {
                return (m_maxValue == null || m_maxValue.ToString() == UNBOUNDED);
            }
        }
        public object MinValue
        {
            get
            {
                // Falls back to the lower limit of the node's numeric type when none was given,
                // boxed as that C# type: Hex16 gives UInt16.MinValue (0) and Int gives
                // Int32.MinValue. For Float the fallback is Single.MinValue, the most negative
                // float. Enum, Boolean, String and structure nodes return the stored value, which
                // may be null or "unbounded".
                object min = m_minValue;
                if (m_minValue == null || m_minValue.ToString() == UNBOUNDED)
                {
                    switch(Type)
                    {
                        case ObjectType.Int:        min = Int32.MinValue;   break;
                        case ObjectType.UInt:
                        case ObjectType.Hex32:      min = UInt32.MinValue;  break;
                        case ObjectType.Short:      min = Int16.MinValue;   break;
                        case ObjectType.UShort:
                        case ObjectType.Hex16:      min = UInt16.MinValue;  break;
                        case ObjectType.Long:       min = Int64.MinValue;   break;
                        case ObjectType.ULong:      min = UInt64.MinValue;  break;
                        case ObjectType.SByte:      min = SByte.MinValue;   break;
                        case ObjectType.Byte:
                        case ObjectType.Hex8:       min = Byte.MinValue;    break;
                        case ObjectType.Float:      min = Single.MinValue;  break;
                        case ObjectType.Double:     min = Double.MinValue;  break;
                    }
                }
                return min;
            }
        }
        public object MaxValue
        {
            get
            {
                // Same fallback at the upper end: Hex8 gives Byte.MaxValue (255), and UInt and
                // Hex32 give UInt32.MaxValue.
                object max = m_maxValue;
                if (m_maxValue == null || m_maxValue.ToString() == UNBOUNDED)
                {
                    switch(Type)
                    {
                        case ObjectType.Int:        max = Int32.MaxValue;   break;
                        case ObjectType.UInt:
                        case ObjectType.Hex32:      max = UInt32.MaxValue;  break;
                        case ObjectType.Short:      max = Int16.MaxValue;   break;
                        case ObjectType.UShort:
                        case ObjectType.Hex16:      max = UInt16.MaxValue;  break;
                        case ObjectType.Long:       max = Int64.MaxValue;   break;
                        case ObjectType.ULong:      max = UInt64.MaxValue;  break;
                        case ObjectType.SByte:      max = SByte.MaxValue;   break;
                        case ObjectType.Byte:
                        case ObjectType.Hex8:       max = Byte.MaxValue;    break;
                        case ObjectType.Float:      max = Single.MaxValue;  break;
                        case ObjectType.Double:     max = Double.MaxValue;  break;
                    }
                }
                return max;
            }
        }

        // Parameter Properties
        public ParameterData TypeParameter      // Parameter for the current TypeName
        {
            // Looked up by name through the parameter file on every access, with no caching; null
            // when m_typeName is null or not found.
            get
            {
                return GetTypeParameter(m_typeName);
            }
        }
        public ParameterData BaseTypeParameter  // Parameter for the end of m_typeName chain
        {
            get
            {
                // Follows the chain of named types to its end: for an element of type A, where A's
                // type name is B and B has none, the result is B. Null when the first lookup
                // fails.
                ParameterData baseParameter = TypeParameter;
                while(baseParameter != null && baseParameter.TypeParameter != null)
                {
                    baseParameter = baseParameter.TypeParameter;
                }
                return baseParameter;
            }
        }
        public ParameterFile ParameterFile
        {
            get
            {
                return m_parameterFile;
            }
        }
        public ParameterFile TypeParameterFile  // Parameter file for the Type
        {
            get
            {
                // The file that defines the named type, falling back to this node's file when
                // there is no named type or it is not found.
                ParameterFile parameterFile = m_parameterFile;
                ParameterData typeParameter = TypeParameter;
                if (typeParameter != null)
                {
                    parameterFile = typeParameter.ParameterFile;
                }
                return parameterFile;
            }
        }
        public ParameterFile BaseTypeParameterFile // Parameter file for the BaseType
        {
            get
            {
                // Same fallback as TypeParameterFile, but for the file at the end of the type
                // chain.
                ParameterFile parameterFile = m_parameterFile;
                ParameterData baseParameter = BaseTypeParameter;
                if (baseParameter != null)
                {
                    parameterFile   = baseParameter.ParameterFile;
                }
                return parameterFile;
            }
        }

        // Attribute Properties
        public object Default
        {
            get
            {
                return m_default;
            }
            set
            {
                m_default = value;
            }
        }
        public object DefaultAttr
        {
            get
            {
                return m_defaultAttr;
            }
        }
        public object RangeAttr
        {
            get
            {
                return m_rangeAttr;
            }
        }
        public object LevelAttr
        {
            get
            {
                return m_levelAttr;
            }
        }
        public string Range
        {
            get
            {
                return m_range;
            }
            set
            {
                m_range = value;
            }
        }

        // Child Object Properties
        public ParameterData[] Children     // Handle null Children array more elegantly
        {
            get
            {
                // Returns a fresh array on each call, so changes to it do not touch the tree, and
                // callers that index it repeatedly, like IsTwoDimensional, copy the list each
                // time.
                if (m_children != null)
                {
                    return m_children.ToArray();
                }
                return new ParameterData[0];
            }
        }
        public EnumValue[] Enums     // Handle null Enums array more elegantly
        {
            get
            {
                // A fresh array, but the EnumValue objects in it are the node's own instances.
                if (m_enumValues != null)
                {
                    return m_enumValues.ToArray();
                }
                return new EnumValue[0];
            }
        }

        // Comment Properties
        public string Description
        {
            get
            {
                return m_description;
            }
        }
        public string[] Annotations     // Handle null Annotations array more elegantly
        {
            get
            {
                if (m_annotations != null)
                {
                    return m_annotations.ToArray();
                }
                return new string[0];
            }
        }
        public string BitDepth
        {
            get
            {
                return m_bitDepth;
            }
        }
        public string Conversion
        {
            get
            {
                return m_conversion;
            }
        }
        public string Length
        {
            get
            {
                return m_length;
            }
        }
        public string Notes
        {
            get
            {
                return m_notes;
            }
        }

        // Other Properties
        public bool IsOptional
        {
            get
            {
                // Exactly 0..1; 0..3 is a variable array, not optional.
                return m_minCount == 0 && m_maxCount == 1;
            }
        }

        public string Path
        {
            get
            {
                // Dot-joined names from the root down: root "mod", child "a" and grandchild "b"
                // give "mod.a.b". Used as the location text in error entries.
                if (m_parent != null)
                {
                    return m_parent.Path + "." + m_name;
                }
                return m_name;
            }
        }
        public string MaxCountString
        {
            get
            {
                // Prints int.MaxValue as "unbounded", the form used by maxOccurs.
                string maxCount = m_maxCount.ToString();
                if (m_maxCount == int.MaxValue)
                {
                    maxCount = UNBOUNDED;
                }
                return maxCount;
            }
        }
        public TuningLevel Level
        {
            get
            {
                // Missing or unrecognised level text falls back to MustTune, the most demanding
                // level.
                string level = LevelString;
                TuningLevel tuningLevel = TuningLevel.MustTune;
                if (level == NEVER_TUNE)
                {
                    tuningLevel = TuningLevel.NeverTune;
                }
                else if (level == RARELY_TUNE)
                {
                    tuningLevel = TuningLevel.RarelyTune;
                }
                else if (level == OFTEN_TUNE)
                {
                    tuningLevel = TuningLevel.OftenTune;
                }
                return tuningLevel;
            }
            /* No set.  Set/override at a lower level */
        }
        public string LevelString
        {
            get
            {
                return m_level;
            }
            /* No set.  Set/override at a lower level */
        }
        public TuningLevel LowestLevel
        {
            get
            {
                return GetLowestTuningLevel();
            }
        }
        public TuningLevel HighestLevel
        {
            get
            {
                return GetHighestTuningLevel();
            }
        }
        public int Index
        {
            get
            {
                return m_index;
            }
        }

        public ToolHint GetHint(ToolHint.Hints hint)
        {
            // First hint of the requested kind, or null when there is none or no hints were
            // parsed.
            ToolHint toolHint = null;
            if(m_hints != null)
            {
                toolHint = m_hints.Find(X => X.Hint == hint);
            }
            return toolHint;
        }

        // Cannot call until after type variables have been generated.
        public int Count
        {
            get
            {
                // Counts direct children only; a null m_children gives 0.
                int count = 0;
                if (m_children != null)
                {
                    count = m_children.Count;
                }
                return count;
            }
        }
        public ParameterData this[int index]
        {
            get
            {
                // No bounds or null handling: on a node without children, any index throws.
                return (m_children[index]);
            }
        }
        public ParameterData this[string name]
        {
            get
            {
                // Case-insensitive lookup through Find that throws instead of returning null:
                // IndexOutOfRangeException naming the full path when the child is missing,
                // NullReferenceException for a null name.
                ParameterData child = null;
                if (name != null)
                {
                    child  = Find(name);
                    if (child == null)
                    {
                        throw new IndexOutOfRangeException("Header object " + Path + "." + name + " not found");
                    }
                }
                else
                {
                    throw new NullReferenceException();
                }
                return child;
            }
        }
        public void AddComments(String[] comments)
        {
            // Appends the strings as they are, with no duplicate check, unlike the merge in
            // CopyFrom.
            if (m_annotations == null)
            {
                m_annotations = new List<string>();
            }
            m_annotations.AddRange(comments);
        }
        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }
        internal void AddEnumValue(string name, int value = -1)
        {
            // Ignored unless this node is an enum, and a name already present in any case is
            // ignored. A value of -1 means "next": 0 for the first entry, otherwise the last
            // entry's value plus one, so adding A, then B with 10, then C gives 0, 10, 11.
            // IsValueEnum is true only for explicit values, and an explicit -1 cannot be told
            // apart from an automatic one.
            if(IsEnum)
            {
                if(m_enumValues == null)
                {
                    m_enumValues = new List<EnumValue>();
                }
                if(m_enumValues.Find(x => (String.Compare(x.Name, name, true) == 0)) == null)
                {
                    int newValue = value;
                    if(newValue == -1)
                    {
                        if(m_enumValues.Count == 0)
                        {
                            newValue = 0;
                        }
                        else
                        {
                            newValue = m_enumValues[m_enumValues.Count - 1].Value + 1;
                        }
                    }
                    m_enumValues.Add(new EnumValue(name, newValue, value!=-1));
                }
            }
        }
        internal void AddChild(ParameterData child)
        {
            // Children are kept only on structures and unions; for any other type the call does
            // nothing, so callers set m_type first. The child's parent is rewritten to this node.
            if (IsStructure)
            {
                if (m_children == null)
                {
                    m_children = new List<ParameterData>();
                }
                child.m_parent  = this;

                // Special case for module_version nodes to pull out Version information during parsing
                if(!IsModule && child.LCName == Component.module_version.ToString())
                {
                    // The first child named module_version marks this node as a module and becomes
                    // its VersionParameter; the name comparison uses LCName, so any casing of
                    // module_version in the schema works.
                    IsModule = true;
                    VersionParameter = child;
                }
                else if (LCName == Component.module_version.ToString() && Parent != null)
                {
                    // When this node is itself module_version, the default of its major, minor and
                    // incr children is converted into the parent's Version, so a child's default
                    // must be set before the child is added; ParseXSDElement reads the default
                    // first.
                    if (child.LCName == MAJOR)
                    {
                        Parent.Version.Major = Utilities.ConvertToUShort(child.Default);
                    }
                    else if (child.LCName == MINOR)
                    {
                        Parent.Version.Minor = Utilities.ConvertToUShort(child.Default);
                    }
                    else if (child.LCName == INCR)
                    {
                        Parent.Version.Patch = Utilities.ConvertToUShort(child.Default);
                    }
                }

                m_children.Add(child);
            }
        }
        protected TuningLevel GetLowestTuningLevel()
        {
            // A leaf returns its own Level. A structure returns the numerically largest level
            // among all descendants, starting from MustTune, and stops once NeverTune is found:
            // children at MustTune and RarelyTune give RarelyTune, and an empty structure gives
            // MustTune.
            TuningLevel lowestLevel = Level;
            if (IsStructure)
            {
                lowestLevel = TuningLevel.MustTune;
                if (m_children != null)
                {
                    foreach (ParameterData child in m_children)
                    {
                        TuningLevel childLevel = child.GetLowestTuningLevel();
                        if (lowestLevel < childLevel)
                        {
                            lowestLevel = childLevel;
                            if (childLevel == TuningLevel.NeverTune)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return lowestLevel;
        }
        protected TuningLevel GetHighestTuningLevel()
        {
            // Mirror image: a structure returns the smallest level among its descendants, starting
            // from NeverTune, and stops at MustTune; an empty structure gives NeverTune.
            TuningLevel highestLevel = Level;
            if (IsStructure)
            {
                highestLevel = TuningLevel.NeverTune;
                if (m_children != null)
                {
                    foreach (ParameterData child in m_children)
                    {
                        TuningLevel childLevel = child.GetHighestTuningLevel();
                        if (highestLevel > childLevel)
                        {
                            highestLevel = childLevel;
                            if (childLevel == TuningLevel.MustTune)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return highestLevel;
        }
        protected ParameterData GetTypeParameter(string type)
        {
            // A null type returns null without touching the file; otherwise the parameter file
            // does the name lookup, so it must be set.
            ParameterData typeParameter = null;
            if (type != null)
            {
                typeParameter = m_parameterFile.FindType(type);
            }
            return typeParameter;
        }
        public ParameterData[] Modules
        {
            get
            {
                // A module returns itself, a combined node gathers its children's modules
                // recursively, and any other node returns an empty array, so a plain child of a
                // combined node contributes nothing.
                List<ParameterData> modules = new List<ParameterData>();
                if (IsModule)
                {
                    modules.Add(this);
                }
                else if (IsCombined)
                {
                    foreach (ParameterData child in Children)
                    {
                        ParameterData[] childModules = child.Modules;
                        if (childModules != null)
                        {
                            modules.AddRange(childModules);
                        }
                    }
                }
                return modules.ToArray();
            }
        }
        public ParameterData Find(string name)
        {
            // First direct child whose lowercase name matches name ignoring case; null for a null
            // name, no children or no match. Only direct children are searched.
            ParameterData found = null;
            if (name != null && m_children != null)
            {
                foreach (ParameterData p in m_children)
                {
                    if (String.Compare(p.m_lcName, name, true) == 0)
                    {
                        found = p;
                        break;
                    }
                }
            }
            return found;
        }
        public ParameterData Find(Component component)
        {
            return Find(component.ToString());
        }
        public string CTypeNameSpace
        {
            get
            {
                // Returns the defining file's namespace plus "::" when the base type lives in
                // another file, otherwise "". Fixed lists get no prefix unless their base type is
                // an enum, and a plain simple type with a Float hint also gets none. For an
                // element in file A whose base type is defined in file B, the result is B's
                // NameSpace followed by "::".
                string typeNameSpace = "";
                // Needed due to Enum mismatch in generated code
                if(!IsFixedList || (IsFixedList && BaseTypeParameter != null && BaseTypeParameter.IsEnum))
                {
                    if (IsStructure || m_type == ObjectType.String || m_type == ObjectType.Boolean || GetHint(ToolHint.Hints.Float) == null)
                    {
                        // No Type namespaces needed for Float hints.
                        ParameterData baseParameter = BaseTypeParameter;
                        if(baseParameter != null && baseParameter.m_parameterFile != m_parameterFile)
                        {
                            typeNameSpace = baseParameter.NameSpace + "::";
                        }
                    }
                }
                return typeNameSpace;
            }
        }

        public string CSharpType
        {
            get
            {
                // Unknown, enum and structure nodes re-derive their type from m_typeName, so a
                // built-in type name yields its keyword, an enum typed "Mode" yields "ModeEnum"
                // and a structure typed "Bar" yields "BarClass". Hex types map to their unsigned
                // keyword, Hex16 to "ushort". A structure or unknown node without a type name
                // yields "", which WriteCSharpConstructionCode replaces with the member name plus
                // "Class".
                string cSharpType = "";
                ObjectType objectType = m_type;
                if (m_type == ObjectType.Unknown || IsEnum || IsStructure)
                {
                    objectType = GetObjectType(m_typeName);
                }
                if (objectType == ObjectType.Unknown)
                {
                    if(IsStructure)
                    {
                        objectType = ObjectType.Structure;
                    }
                    else if(IsEnum)
                    {
                        objectType = ObjectType.Enum;
                    }
                }
                switch (objectType)
                {
                    case ObjectType.Long:       cSharpType          = LONG;                     break;
                    case ObjectType.ULong:      cSharpType          = ULONG;                    break;
                    case ObjectType.Int:        cSharpType          = INT;                      break;
                    case ObjectType.UInt:
                    case ObjectType.Hex32:      cSharpType          = UINT;                     break;
                    case ObjectType.Short:      cSharpType          = SHORT;                    break;
                    case ObjectType.UShort:
                    case ObjectType.Hex16:      cSharpType          = USHORT;                   break;
                    case ObjectType.SByte:      cSharpType          = SBYTE;                    break;
                    case ObjectType.Byte:
                    case ObjectType.Hex8:       cSharpType          = BYTE;                     break;
                    case ObjectType.Float:      cSharpType          = FLOAT;                    break;
                    case ObjectType.Double:     cSharpType          = DOUBLE;                   break;
                    case ObjectType.Boolean:    cSharpType          = BOOL;                     break;
                    case ObjectType.String:     cSharpType          = STRING;                   break;
                    case ObjectType.Enum:       cSharpType          = m_typeName + "Enum";      break;
                    case ObjectType.Structure:
                    case ObjectType.Union:      cSharpType          = string.IsNullOrWhiteSpace(m_typeName) ? "" : m_typeName + "Class";  break;
                    default:                    cSharpType          = string.IsNullOrWhiteSpace(m_typeName) ? "" : m_typeName;            break;
                }
                return cSharpType;
            }
        }

        // Utilities
        public string[] GetTypes()
        {
            // Collects this node's type name and every descendant's, dropping later duplicates
            // case-insensitively, so a type used in several places appears once.
            List<string> types = new List<string>();
            if (m_typeName != null)
            {
                types.Add(m_typeName);
            }
            if (m_children != null)
            {
                foreach (ParameterData child in m_children)
                {
                    string[] childTypes = child.GetTypes();
                    for (int i = 0; i < childTypes.Length; i++)
                    {
                        string type = childTypes[i];
                        if (types.Find(x => (String.Compare(x, type, true) == 0)) == null)
                        {
                            types.Add(type);
                        }
                    }
                }
            }
            return types.ToArray();
        }
        public EnumValue GetEnum(UInt32 enumValue)
        {
            // Compares an int Value with a uint, which C# widens to long, so a negative Value
            // never matches. There is no break, so the last matching entry wins. Non-enum nodes
            // return null.
            EnumValue enumObj = null;
            if (IsEnum && m_enumValues != null)
            {
                foreach (EnumValue checkEnumObj in m_enumValues)
                {
                    if (checkEnumObj.Value == enumValue)
                    {
                        enumObj = checkEnumObj;
                    }
                }
            }
            return enumObj;
        }
        public EnumValue GetEnum(Object enumValue)
        {
            EnumValue enumObj = null;
            // Strings are looked up by name or numeric text; any other object is converted to an
            // unsigned number first.
            if (enumValue != null)
            {
                if (enumValue.GetType() == typeof(string))
                {
                    enumObj = GetEnum((string)enumValue);
                }
                else
                {
                    enumObj = GetEnum(Utilities.ConvertToUInt(enumValue));
                }
            }
            return enumObj;
        }
        public EnumValue GetEnum(string enumString)
        {
            EnumValue enumObj = null;
            int value = 0;
            // Numeric text is matched by value: value is an int, which has no implicit conversion
            // to UInt32, so this call binds to the object overload and goes through
            // Utilities.ConvertToUInt. Other text is matched by name ignoring case, the last match
            // winning, without checking that this node is an enum.
            if (Int32.TryParse(enumString, out value))
            {
                enumObj = GetEnum(value);
            }
            else if (m_enumValues != null)
            {
                foreach (EnumValue checkEnumObj in m_enumValues)
                {
                    if (String.Compare(checkEnumObj.Name, enumString, true) == 0)
                    {
                        enumObj = checkEnumObj;
                    }
                }
            }
            return enumObj;
        }

        public string GetTypeName()
        {
            // Builds a flattened type name by joining enclosing non-module names with underscores.
            // A named type defined in this file is prefixed with the type names of the nodes
            // around its definition; a type from another file is used as is. An unnamed node uses
            // its own name plus "Struct" or "Enum" unless it is top-level: in module M, struct a
            // holding enum b gives "aStruct" for a and "aStruct_bEnum" for b.
            string typeName;
            if (m_typeName != null)     // First check for a type within this header file.
            {
                ParameterData typeObject = TypeParameter;
                if (typeObject != null && typeObject.m_parameterFile == m_parameterFile)
                {
                    typeName = m_typeName;
                    ParameterData enclosing = typeObject.Parent;
                    while (enclosing != null && !enclosing.IsModule)
                    {
                        typeName = enclosing.GetTypeName() + "_" + typeName;
                        enclosing = enclosing.Parent;
                    }
                }
                else
                {
                    typeName = m_typeName;
                }
            }
            else
            {
                ParameterData parameter     = this;
                typeName                    = parameter.m_name;
                if(!parameter.IsTypedef)
                {
                    if (parameter.IsStructure)
                    {
                        typeName           += "Struct";
                    }
                    else if (parameter.IsEnum)
                    {
                        typeName           += "Enum";
                    }
                }
                ParameterData enclosing     = parameter.m_parent;
                if (enclosing != null && !enclosing.IsModule)
                {
                    typeName                = enclosing.GetTypeName() + "_" + typeName;;
                }
            }
            return typeName;
        }

        public static string GetSpaces(int count)
        {
            // A zero or negative count yields an empty string, so alignment padding does nothing
            // when a name is longer than the column.
            string spaces = "";
            for (int i = 0; i < count; i++)
            {
                spaces += " ";
            }
            return spaces;
        }
        public string TooltipWrapped(string label, string[] strings)
        {
            // Wraps each line under the label; from the second line on, the label is replaced by
            // spaces of the same width so the text stays aligned, and wrapped lines are joined
            // with newlines.
            string wrappedMessage       = "";
            string spaces               = GetSpaces(label.Length);
            int stringCount             = 0;
            foreach (string messageLine in strings)
            {
                if(stringCount++ > 0)
                {
                    wrappedMessage     += "\n";
                }
                wrappedMessage          += TooltipWrapped(label, messageLine);
                label                   = spaces;
                stringCount++;
            }
            return wrappedMessage;
        }
        public string TooltipWrapped(string label, string text)
        {
            // Greedy word wrap to 80 columns including the label: a token stays on the current
            // line only while its length plus one is below the space left, otherwise a new line
            // indented by the label width begins. With 4 columns left, a 3-letter token needs 4
            // and wraps. The first token on a line is placed whole even if it is longer than the
            // width, and runs of whitespace, newlines included, collapse to single spaces.
            string[] tokens             = text.Split(new char[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int strLen                  = 0;
            int spaceLen                = label.Length;
            int remaining               = 80 - spaceLen;
            string wrappedMessage       = label;
            for (int i = 0; i < tokens.Length; i++)
            {
                if (strLen > 0 && tokens[i].Length + 1 >= remaining)
                {
                    wrappedMessage     += "\n";
                    strLen              = 0;
                    remaining           = 80 - spaceLen;
                    wrappedMessage     += GetSpaces(label.Length);
                }
                if (strLen == 0 || (tokens[i].Length + 1 < remaining))
                {
                    int tokenLen        = tokens[i].Length;
                    if (strLen > 0)
                    {
                        wrappedMessage += " ";
                        tokenLen++;
                    }
                    wrappedMessage     += tokens[i];
                    strLen             += tokenLen;
                    remaining          -= tokenLen;
                }
            }
            return wrappedMessage;
        }

        /// <summary>
        /// Adds unnamed structures (no type name) to the list, descending only through unnamed
        /// structures; a typed child and everything beneath it are left out.
        /// </summary>
        public void GetTypeStructures(List<ParameterData> structures)
        {
            // Type definitions declare structures without varible names
            if(IsStructure && m_typeName == null)
            {
                if(TypeParameterFile == null || TypeParameterFile == m_parameterFile)
                {
                    structures.Add(this);
                }
                if(m_children != null)
                {
                    foreach(ParameterData child in m_children)
                    {
                        child.GetTypeStructures(structures);
                    }
                }
            }
        }

        private object GetValue(object obj)
        {
            // Converts obj to the boxed C# value matching m_type, and an enum name or number
            // becomes the enumerator's int value. Null, unknown enum names, structure and unknown
            // types, and any conversion that throws return obj unchanged, so the result may still
            // be a string.
            object value = obj;
            if (obj != null)
            {
                try
                {
                    if (m_type == ObjectType.Enum)
                    {
                        EnumValue enumObj = GetEnum(obj);
                        if (enumObj != null)
                        {
                            value = enumObj.Value;
                        }
                    }
                    else
                    {
                        switch (m_type)
                        {
                            case ObjectType.Int:                                    value = Utilities.ConvertToInt(obj);    break;
                            case ObjectType.UInt: case ObjectType.Hex32:            value = Utilities.ConvertToUInt(obj);   break;
                            case ObjectType.Short:                                  value = Utilities.ConvertToShort(obj);  break;
                            case ObjectType.UShort: case ObjectType.Hex16:          value = Utilities.ConvertToUShort(obj); break;
                            case ObjectType.Long:                                   value = Utilities.ConvertToLong(obj);   break;
                            case ObjectType.ULong:                                  value = Utilities.ConvertToULong(obj);  break;
                            case ObjectType.SByte:                                  value = Utilities.ConvertToSByte(obj);  break;
                            case ObjectType.Byte: case ObjectType.Hex8:             value = Utilities.ConvertToByte(obj);   break;
                            case ObjectType.Float:                                  value = Utilities.ConvertToFloat(obj);  break;
                            case ObjectType.Double:                                 value = Utilities.ConvertToDouble(obj); break;
                            case ObjectType.Boolean:                                value = Utilities.ConvertToBool(obj);   break;
                            case ObjectType.String:                                 value = obj.ToString();                 break;
                        }
                    }
                }
                catch
                {   // Value does not convert to type, so use it as return value
                }
            }
            return value;
        }
        private ParameterData FindReserveParameter()
        {
            // First child whose name ends in "_reserve", or null.
            ParameterData reserveParameter = null;
            if(m_children != null)
            {
                reserveParameter = m_children.Find(x => x.IsReserveParameter);
            }
            return reserveParameter;
        }
        public bool IsResolved
        {
            get
            {
                // Only this node's own pending parse; ChildrenResolved covers the subtree.
                return (m_parseType == XmlParseType.Done);
            }
        }
        public bool ChildrenResolved     // Handle null Children more elegantly
        {
            get
            {
                // True when there are no children; otherwise every descendant must have no pending
                // parse, checked depth-first and stopping at the first one that has.
                bool resolved = true;
                if (m_children != null)
                {
                    foreach (ParameterData child in m_children)
                    {
                        resolved = child.IsResolved && child.ChildrenResolved;
                        if(!resolved)
                        {
                            break;
                        }
                    }
                }
                return resolved;
            }
        }
        public static ObjectType GetObjectType(string type)
        {
            // Case-insensitive map from a built-in type name to ObjectType, accepting both the xs:
            // names and the short names, so "xs:unsignedShort" and "ushort" both give UShort.
            // Strings need "xs:string" and the hex types their short names. Anything else, null
            // and blank included, is Unknown, which callers read as a named type to look up.
            ObjectType retType = ObjectType.Unknown;
            if (!String.IsNullOrWhiteSpace(type))
            {
                string typeLower = type.ToLower();
                if (typeLower == HEX8)                              retType = ObjectType.Hex8;
                else if (typeLower == HEX16)                        retType = ObjectType.Hex16;
                else if (typeLower == HEX32)                        retType = ObjectType.Hex32;
                else if (typeLower == XS_LONG  || typeLower == LONG)   retType = ObjectType.Long;
                else if (typeLower == XS_ULONG || typeLower == ULONG)  retType = ObjectType.ULong;
                else if (typeLower == XS_INT   || typeLower == INT)    retType = ObjectType.Int;
                else if (typeLower == XS_UINT  || typeLower == UINT)   retType = ObjectType.UInt;
                else if (typeLower == XS_SHORT || typeLower == SHORT)  retType = ObjectType.Short;
                else if (typeLower == XS_USHORT || typeLower == USHORT) retType = ObjectType.UShort;
                else if (typeLower == XS_SBYTE || typeLower == SBYTE)  retType = ObjectType.SByte;
                else if (typeLower == XS_BYTE  || typeLower == BYTE)   retType = ObjectType.Byte;
                else if (typeLower == XS_FLOAT || typeLower == FLOAT)  retType = ObjectType.Float;
                else if (typeLower == XS_DOUBLE || typeLower == DOUBLE) retType = ObjectType.Double;
                else if (typeLower == XS_BOOLEAN || typeLower == BOOL) retType = ObjectType.Boolean;
                else if (typeLower == XS_STRING)                    retType = ObjectType.String;
            }
            return retType;
        }
        public static UInt32 GetObjectSize(ObjectType type)
        {
            // Bytes per element: 1 for the byte types and String, 2 for the 16-bit types, 4 for
            // Enum, Boolean, Float and the 32-bit types, and 8 for the 64-bit types and Double.
            // Structure, union, attribute and unknown types give 0.
            UInt32 size = 0;
            switch (type)
            {
                case ObjectType.SByte:
                case ObjectType.Byte:
                case ObjectType.Hex8:
                case ObjectType.String:     size = 1;   break;
                case ObjectType.Short:
                case ObjectType.UShort:
                case ObjectType.Hex16:      size = 2;   break;
                case ObjectType.Enum:
                case ObjectType.Int:
                case ObjectType.UInt:
                case ObjectType.Hex32:
                case ObjectType.Float:
                case ObjectType.Boolean:    size = 4;   break;
                case ObjectType.Long:
                case ObjectType.ULong:
                case ObjectType.Double:     size = 8;   break;
                case ObjectType.Unknown: break;
                case ObjectType.Structure:  break;
                case ObjectType.Union:      break;
                case ObjectType.Attribute:  break;
            }
            return size;
        }

        // XSD Parsing
        private bool ParseXSDAnnotation(XmlNode annotationNode, ErrorList errors)
        {
            // Appends the text of each xs:documentation child, read from its first child node, in
            // document order; empty documentation is skipped. Returns whether any text was added.
            bool hasChildren = false;
            // All Nodes must appear in the same order as documented
            foreach(XmlNode annotationChild in annotationNode.ChildNodes)
            {
                if(annotationChild.Name.ToLower() == XS_DOCUMENTATION && annotationChild.FirstChild != null)
                {
                    if(m_annotations == null)
                    {
                        m_annotations = new List<string>();
                    }
                    m_annotations.Add(annotationChild.FirstChild.Value);
                    hasChildren = true;
                }
            }
            return hasChildren;
        }
        private bool ParseXSDComment(XmlNode commentNode, ErrorList errors)
        {
            // Keeps the text of a non-blank XML comment as an annotation.
            bool parsed = false;
            if (!String.IsNullOrWhiteSpace(commentNode.Value))
            { 
                if (m_annotations == null)
                {
                    m_annotations = new List<string>();
                }
                m_annotations.Add(commentNode.Value);
                parsed = true;
            }
            return parsed;
        }
        public bool ParseXSDElement(XmlNode elementNode, int minCount, int maxCount, ErrorList errors, bool resolving = false)
        {
            // Fills the node from an xs:element. With resolving true, the counts already on the
            // node are kept and only type, name and children are parsed again. A known, fully
            // resolved type is merged in with CopyFrom, a built-in type only sets m_type, and
            // anything else defers the element so Resolve can call this again. Returns false for a
            // deferred element or an invalid name.
            bool parsed             = false;

            m_default               = Utilities.GetAttribute<Attributes>(Attributes.Default, elementNode);
            m_typeName              = Utilities.GetAttribute<Attributes>(Attributes.Type, elementNode);
            Name                    = Utilities.GetAttribute<Attributes>(Attributes.Name, elementNode);

            if(!resolving)
            {
                // The sequence's counts arrive as minCount and maxCount. The element's own
                // minOccurs/maxOccurs apply only when the sequence is 1..1; if both differ from 1
                // an error is reported and the sequence counts stay, so a sequence with maxOccurs
                // 4 and an element with maxOccurs 2 leave 1..4.
                int minAttrCount    = Utilities.GetAttribute<Attributes, int>(Attributes.MinOccurs, elementNode, 1);
                int maxAttrCount    = Utilities.GetAttribute<Attributes, int>(Attributes.MaxOccurs, elementNode, 1);
                m_minCount          = minCount;
                m_maxCount          = maxCount;

                if(minAttrCount != 1 || maxAttrCount != 1)
                {
                    if (m_minCount != 1 || m_maxCount != 1)
                    {
                        errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, 
                                    "minOccurs/maxOccurs may not be defined both on the xs:sequence and on a child xs:element.  This will cause the generated XML, C++ Source, and Binary files to be invalid.");
                    }
                    else
                    {
                        m_minCount  = minAttrCount;
                        m_maxCount  = maxAttrCount;
                    }
                }
            }
            // A fixed value becomes the default and makes the node read-only; when a default
            // attribute is present it takes precedence and the fixed value is not read.
            if(m_default == null)
            {
                string _fixed = Utilities.GetAttribute<Attributes>(Attributes.Fixed, elementNode);
                if(_fixed != null)
                {
                    m_default       = _fixed;
                    m_isReadOnly    = true;
                }
            }
            // Counts are repaired after the error so later code sees a usable pair: maxOccurs 0
            // becomes 1, and min 3 with max 2 becomes 3..3.
            if(m_maxCount < 1)
            {
                errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "maxOccurs value must be >= 1");
                m_maxCount          = 1;
            }
            if (m_maxCount < m_minCount)
            {
                errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "maxOccurs value must be >= minOccurs value");
                m_maxCount           = m_minCount;
            }
            // With a null error list the name is not validated at all, so any name, a missing one
            // included, passes.
            if (errors == null || ValidateVariableName(m_name))
            {
                parsed              = true;
                // A type attribute makes this a typed element, whose only accepted children are
                // annotations and comments; anything else is reported.
                if (m_typeName != null)
                {
                    // Only a definition that is itself fully resolved is merged, so an element
                    // never copies a half-built type; otherwise a built-in name sets m_type
                    // directly and any other name defers.
                    ParameterData typeParameter = TypeParameter;
                    if(typeParameter != null && typeParameter.IsResolved && typeParameter.ChildrenResolved)
                    {
                        CopyFrom(m_parent, typeParameter, 0);
                    }
                    else
                    {
                        m_type              = GetObjectType(m_typeName);
                        if (m_type == ObjectType.Unknown)
                        {
                            parsed          = false;
                            m_parseType     = XmlParseType.XSDElement;
                            m_node          = elementNode;
                        }
                    }
                    foreach (XmlNode child in elementNode)
                    {
                        if(child.Name.ToLower() == XS_ANNOTATION)
                        {
                            ParseXSDAnnotation(child, errors);
                        }
                        else if(child.Name.ToLower() == TAG_COMMENT)
                        {
                            ParseXSDComment(child, errors);
                        }
                        else
                        {
                            errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Unsupported XSD node type: \"" + child.Name + "\", found in typed xs:element");
                        }
                    }
                }
                else
                {
                    // Parse element children ================================================================
                    foreach (XmlNode child in elementNode)
                    {
                        // An untyped element defines its type inline; the inline simpleType and
                        // complexType parsers write into this same node.
                        if (child.Name.ToLower() == XS_ANNOTATION)
                        {
                            ParseXSDAnnotation(child, errors);
                        }
                        else if (child.Name.ToLower() == XS_SIMPLETYPE)
                        {
                            // Need to store in output
                            ParseXSDSimpleType(child, errors);
                        }
                        else if (child.Name.ToLower() == XS_COMPLEXTYPE)
                        {
                            // Need to store in output
                            ParseXSDComplexType(child, errors);
                        }
                        else if(child.Name.ToLower() == TAG_COMMENT)
                        {
                            ParseXSDComment(child, errors);
                        }
                        else
                        {
                            errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Unsupported XSD node type: \"" + child.Name + "\", found in xs:element");
                        }
                    }
                    // An inline restriction or extension may have set m_typeName to its base, and
                    // that base is merged now if resolved. A deferral here replaces any recorded
                    // by the inline parser with an element deferral, so Resolve reparses the whole
                    // element, inline type included.
                    if (m_typeName != null)
                    {
                        ParameterData typeParameter = TypeParameter;
                        if(typeParameter != null && typeParameter.IsResolved && typeParameter.ChildrenResolved)
                        {
                            CopyFrom(m_parent, typeParameter, 0);
                        }
                        else
                        {
                            m_type              = GetObjectType(m_typeName);
                            if (m_type == ObjectType.Unknown)
                            {
                                parsed          = false;
                                m_parseType     = XmlParseType.XSDElement;
                                m_node          = elementNode;
                            }
                        }
                    }
                }
                // An untyped, non-array element that picked up children, such as element-like
                // attributes, is treated as a structure.
                if(parsed && m_type == ObjectType.Unknown && Count > 0 && !IsArray)
                {
                    m_type = ObjectType.Structure;
                }
            }
            else
            {
                // Invalid-name errors use the name, not Path, as the location text.
                if (m_name == null)
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, m_name, "Missing structure or variable name found in xs:element.");
                }
                else
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, m_name, "Invalid structure or variable name: \"" + m_name + "\"  found in xs:element.");
                }
            }
            return parsed;
        }
        private void CopySpecialCaseAttributes(ParameterData destination)
        {
            // Pushes this node's metadata into destination: the default only when destination has
            // none, and the range attribute, tuning level and hints unconditionally. Copied hints
            // are processed again so ReadOnly takes effect.
            if(destination != null)
            {
                // m_defaults are used to set element values and don't follow inheritance rules
                if (m_default != null && destination.m_default == null)
                {
                    destination.Default = m_default;
                }
                // ranges follow inheritance rules, but can be specified with "attribute" variable rather than using the "range" attribute
                if(m_rangeAttr != null)
                {
                    destination.Range = m_rangeAttr;
                }
                if(m_level != null)
                {
                    destination.m_level = m_level;
                }
                if(m_hints != null && m_hints.Count > 0)
                {
                    if (destination.m_hints == null)
                    {
                        destination.m_hints = new List<ToolHint>();
                    }
                    destination.m_hints.AddRange(m_hints);
                    destination.ProcessHints();
                }
            }
        }
        private void ParseXSDComplexType(XmlNode complexNode, ErrorList errors)
        {
            // Parses an xs:complexType into this node. A name attribute renames the node and is
            // validated when errors are given. A sequence makes it a structure, a choice a union,
            // and attributes become metadata or children.
            string typeName     = Utilities.GetAttribute<Attributes>(Attributes.Name, complexNode);
            if (typeName != null)
            {
                if(errors != null && !ValidateVariableName(typeName))
                {
                    errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, typeName, "Invalid structure or variable name: \"" + typeName + "\" found in xs:complexType.");
                }
                Name            = typeName;
            }

            // Parse complexType children ================================================================
            foreach (XmlNode child in complexNode.ChildNodes)
            {
                if (child.Name.ToLower() == XS_ANNOTATION)
                {
                    ParseXSDAnnotation(child, errors);
                }
                else if ((child.Name.ToLower() == XS_SIMPLECONTENT || child.Name.ToLower() == XS_COMPLEXCONTENT))
                {
                    ParseXSDContent(child, errors);
                }
                else if (child.Name.ToLower() == XS_SEQUENCE)
                {
                    ParseXSDSequence(child, errors);
                }
                else if (child.Name.ToLower() == XS_CHOICE)
                {
                    ParseXSDChoice(child, errors);
                }
                else if (child.Name.ToLower() == XS_ATTRIBUTE)
                {
                    ParseXSDAttribute(child, errors);
                }
                else if(child.Name.ToLower() == TAG_COMMENT)
                {
                    ParseXSDComment(child, errors);
                }
                else
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Unsupported XSD node type: \"" + child.Name + "\", found in xs:complexType");
                }
            }

            // A structure with metadata attributes and exactly one child copies its default, range
            // attribute, level and hints onto that child and onto each of the child's own
            // children.
            if(m_type == ObjectType.Structure && HasAttributes && Count == 1)
            {
                // Special case: As they are not usable in chromatix, move everything from the only child attribute out to the parent
                CopySpecialCaseAttributes(m_children[0]);
                if(m_children[0].Count > 0)
                {
                    foreach(ParameterData generatedChild in m_children[0].m_children)
                    {
                        CopySpecialCaseAttributes(generatedChild);
                    }
                }
            }
        }
        private void ParseXSDContent(XmlNode contentNode, ErrorList errors)
        {
            // Only annotations and extensions inside xs:simpleContent or xs:complexContent are
            // read; other children are ignored without an error.
            foreach(XmlNode contentChild in contentNode.ChildNodes)
            {
                if (contentChild.Name.ToLower() == XS_ANNOTATION)
                {
                    ParseXSDAnnotation(contentChild, errors);
                }
                else if(contentChild.Name.ToLower() == XS_EXTENSION)
                {
                    ParseXSDExtension(contentChild, errors);
                }
            }
        }
        private void ParseXSDExtension(XmlNode extensionNode, ErrorList errors)
        {
            // A built-in base sets m_type directly. The extension's attributes are parsed before
            // the Unknown check, so an element-like attribute that turned this node into a
            // structure skips the base lookup. A named base that is resolved supplies its type and
            // becomes m_typeName; an unresolved one is stored with the node for Resolve, which
            // reruns this whole method.
            string baseType     = Utilities.GetAttribute<Attributes>(Attributes.Base, extensionNode);
            if (!String.IsNullOrWhiteSpace(baseType))
            {
                m_type          = GetObjectType(baseType);

                foreach (XmlNode child in extensionNode.ChildNodes)
                {
                    if (child.Name.ToLower() == XS_ANNOTATION)
                    {
                        ParseXSDAnnotation(child, errors);
                    }
                    else if (child.Name.ToLower() == XS_ATTRIBUTE)
                    {
                        ParseXSDAttribute(child, errors);
                    }
                }
                if (m_type == ObjectType.Unknown)
                {
                    ParameterData baseTypeObject  = GetTypeParameter(baseType);
                    if (baseTypeObject != null && baseTypeObject.IsResolved && baseTypeObject.ChildrenResolved)
                    {
                        m_type          = baseTypeObject.Type;
                        m_typeName      = baseType;
                    }
                    else
                    {
                        m_node          = extensionNode;
                        m_parseType     = XmlParseType.XSDExtension;
                        m_typeName      = baseType;
                        return;
                    }
                }
            }
        }
        private void ParseXSDAttribute(XmlNode attrNode, ErrorList errors)
        {
            // Routes one xs:attribute by its name: known metadata names fill the matching field
            // and anything else becomes an element-like child. Each call first counts one
            // attribute and the child case takes it back, so m_attributes counts only metadata.
            // The name attribute is required.
            string name     = Utilities.GetAttribute<Attributes>(Attributes.Name, attrNode);
            string type     = Utilities.GetAttribute<Attributes>(Attributes.Type, attrNode);
            string _default = Utilities.GetAttribute<Attributes>(Attributes.Default, attrNode);
            string _fixed   = Utilities.GetAttribute<Attributes>(Attributes.Fixed, attrNode);

            m_attributes++;
            string attrName = name.ToLower();
            if (attrName == TYPE)
            {
                if (type != null && errors != null && (type.ToLower() != XS_STRING))
                {
                    errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid type xs:attribute node: Type should be absent or \"xs:string\"");
                }
                if (_default == null)
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid type xs:attribute node: Missing \"default\" attribute");
                }
                // 'type' trumps 'default'
                if(TypeDesc == null && (_default != null || type != null))
                {
                    // Only the first type attribute counts; when both default and type are given
                    // the default text is used, so default="uint" with type="xs:string" gives
                    // "uint".
                    TypeDesc    = _default ?? type;
                }
            }
            else if(attrName == DESCRIPTION)
            {
                // The description is assigned even when missing, which resets any earlier
                // description to null.
                if(_default == null)
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid description xs:attribute node: Missing \"default\" attribute");
                }
                m_description   = _default;
            }
            else if(attrName == LENGTH)
            {
                // A fixed length is preferred over a default one.
                if (_fixed != null)
                {
                    m_length    = _fixed;
                }
                else if (_default != null)
                {
                    m_length    = _default;
                }
                else
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid length xs:attribute node: Missing \"fixed\" or \"default\" attribute");
                }
            }
            else if(attrName == DEFAULT_VALUE)
            {
                if (_default == null)
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid default_value xs:attribute node: Missing \"default\" attribute");
                }
                // A single non-array default is converted to a typed value with GetValue, using
                // whatever m_type earlier parsing has set: with type Int, "5" becomes 5, while "1
                // 2 3" or an array default stays text. If m_type is still Unknown the text is
                // kept.
                m_default       = _default;
                if (m_default != null && !IsArray)
                {
                    string[] defaults = SplitValue(m_default.ToString());
                    if(defaults.Length == 1)    // Will never be an array of convert Int, Uint, and Enum to a single value will truncate the check above, so need to do it here.
                    {
                        m_default   = GetValue(_default);
                    }
                }
                m_defaultAttr   = m_default;
            }
            else if (attrName == RANGE)
            {
                // The range is recorded twice: m_rangeAttr keeps the attribute value for
                // CopySpecialCaseAttributes, and Range is the working value that CopyFrom may
                // later fill.
                m_rangeAttr     = _default;
                Range           = _default;
                if (_default == null && errors != null)
                {
                    errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid range xs:attribute node: Missing \"default\" attribute");
                }
            }
            else if (attrName == BIT_DEPTH)
            {
                if (_default == null)
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid bit_depth xs:attribute node: Missing \"default\" attribute");
                }
                m_bitDepth      = _default;
            }
            else if (attrName == CONVERSION)
            {
                m_conversion    = _default;
            }
            else if (attrName == LEVEL)
            {
                if (_default == null)
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid tuning_parameter_level xs:attribute node: Missing \"default\" attribute");
                }
                m_levelAttr     = _default;
                m_level         = _default;
            }
            else if (attrName == NOTES)
            {
                if (_default == null)
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid additional_notes xs:attribute node: Missing \"default\" attribute");
                }
                m_notes         = _default;
            }
            else if (attrName == TOOL_HINT)
            {
                if (_default == null)
                {
                    if (errors != null)
                    {
                        errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid tool_hint xs:attribute node: Missing \"default\" attribute");
                    }
                }
                else
                {
                    // Each comma-separated piece is "Hint" or "Hint=value"; unknown hint names are
                    // errors and valid ones are appended, so hints from several tool_hint
                    // attributes accumulate. "ReadOnly, Curve=a.b" adds two hints and makes the
                    // node read-only.
                    foreach (string hintValue in _default.Split(new char[] { ',' }))
                    {
                        string[] hintPiece = hintValue.Split(new char[] { '=' });
                        ToolHint.Hints hint;
                        if (Enum.TryParse<ParameterData.ToolHint.Hints>(hintPiece[0].Trim(), true, out hint))
                        {
                            string val = null;
                            if (hintPiece.Length > 1)
                            {
                                val = hintPiece[1].Trim();
                            }
                            if (m_hints == null)
                            {
                                m_hints = new List<ToolHint>();
                            }
                            m_hints.Add(new ToolHint(hint, val));
                        }
                        else
                        {
                            errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Invalid tool_hint value: " + hintPiece[0].Trim());
                        }
                    }
                    ProcessHints();

                }
            }
            else
            {
                // Special Case - Treat as an element
                if (errors != null && attrName != MAJOR && attrName != MINOR && attrName != INCR)
                {
                    // Unknown attribute names become children; the version names are expected
                    // here, so they get no warning.
                    errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid attribute name: " + name + ", interpreting as an element");
                }

                // A fixed value marks this containing node read-only, not the new child.
                if (_default == null && _fixed != null)
                {
                    _default = _fixed;
                    m_isReadOnly = true;
                }

                // The child starts as Int, but its type is replaced at once by the built-in type
                // of the type attribute, which is Unknown when absent or not built-in. An Unknown
                // parent becomes a structure so AddChild accepts the child; a parent with another
                // type, such as an extension base, does not keep it.
                ParameterData attributeData = new ParameterData(this, ObjectType.Int);
                attributeData.Name          = name;
                attributeData.m_default     = _default;
                attributeData.m_type        = GetObjectType(type);
                attributeData.m_isAttribute = true;
                if (m_type == ObjectType.Unknown)
                {
                    m_type                  = ObjectType.Structure;
                }
                AddChild(attributeData);
                m_attributes--;
            }
        }
        private void ProcessHints()
        {
            // Only sets the read-only flag; a missing ReadOnly hint never clears it.
            if(GetHint(ToolHint.Hints.ReadOnly) != null)
            {
                m_isReadOnly = true;
            }
        }
        private void ParseXSDSequence(XmlNode sequenceNode, ErrorList errors)
        {
            // A repeating sequence is modelled by giving every child element the sequence's
            // counts, so a sequence with maxOccurs 3 turns each child into a 1..3 array and sets
            // m_isSequenceArray. The node becomes a structure before any child is added, as
            // AddChild requires.
            int minCount              = Utilities.GetAttribute<Attributes, int>(Attributes.MinOccurs, sequenceNode, 1);
            int maxCount              = Utilities.GetAttribute<Attributes, int>(Attributes.MaxOccurs, sequenceNode, 1);
            m_isSequenceArray         = minCount > 1 || maxCount > 1;
            m_type                    = ObjectType.Structure;
            foreach (XmlNode child in sequenceNode.ChildNodes)
            {
                if (child.Name.ToLower() == XS_ANNOTATION)
                {
                    ParseXSDAnnotation(child, errors);
                }
                else if (child.Name.ToLower() == XS_ELEMENT)
                {                                            // Structure Array minOccurs/maxOccurs required.
                    AddChild(new ParameterData(m_parameterFile, this, child, minCount, maxCount));
                }
                else if(child.Name.ToLower() == TAG_COMMENT)
                {
                    ParseXSDComment(child, errors);
                }
                else
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Unsupported XSD node type: \"" + child.Name + "\", found in xs:sequence");
                }
            }
        }
        private void ParseXSDChoice(XmlNode sequenceNode, ErrorList errors)
        {
            // Same as ParseXSDSequence except that the node becomes a union; the choice's counts
            // pass to each alternative.
            int minCount              = Utilities.GetAttribute<Attributes, int>(Attributes.MinOccurs, sequenceNode, 1);
            int maxCount              = Utilities.GetAttribute<Attributes, int>(Attributes.MaxOccurs, sequenceNode, 1);
            m_isSequenceArray         = minCount > 1 || maxCount > 1;
            m_type                    = ObjectType.Union;
            foreach (XmlNode child in sequenceNode.ChildNodes)
            {
                if (child.Name.ToLower() == XS_ANNOTATION)
                {
                    ParseXSDAnnotation(child, errors);
                }
                else if (child.Name.ToLower() == XS_ELEMENT)
                {                                            // Structure Array minOccurs/maxOccurs required.
                    AddChild(new ParameterData(m_parameterFile, this, child, minCount, maxCount));
                }
                else if(child.Name.ToLower() == TAG_COMMENT)
                {
                    ParseXSDComment(child, errors);
                }
                else
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Unsupported XSD node type: \"" + child.Name + "\", found in xs:sequence");
                }
            }
        }
        private void ParseXSDSimpleType(XmlNode simpleNode, ErrorList errors)
        {
            // A name attribute renames the node; restriction and list children then set its type.
            string typeName = Utilities.GetAttribute<Attributes>(Attributes.Name, simpleNode);
            if (typeName != null)
            {
                if(errors != null && !ValidateVariableName(typeName))
                {
                    errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, typeName, "Invalid structure or variable name: \"" + typeName + "\" found in xs:simpleType.");
                }
                Name            = typeName;
            }

            foreach (XmlNode child in simpleNode.ChildNodes)
            {
                if (child.Name.ToLower() == XS_ANNOTATION)
                {
                    ParseXSDAnnotation(child, errors);
                }
                else if (child.Name.ToLower() == XS_RESTRICTION)
                {
                    ParseXSDRestriction(child, errors);
                }
                else if (child.Name.ToLower() == XS_LIST)
                {
                    ParseXSDList(child, errors);
                }
                else if(child.Name.ToLower() == TAG_COMMENT)
                {
                    ParseXSDComment(child, errors);
                }
                else
                {
                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Unsupported XSD node type: \"" + child.Name + "\", found in xs:simpleType");
                }
            }
        }
        private void ParseXSDList(XmlNode listNode, ErrorList errors)
        {
            // The item type becomes this node's type: built-in names directly, a resolved named
            // type through its Type, with that type's enum values added. An unresolved item type
            // leaves m_type Unknown without deferring, which GetUnresolved reports.
            m_typeName  = Utilities.GetAttribute<Attributes>(Attributes.ItemType, listNode);
            m_type      = GetObjectType(m_typeName);
            if (m_type == ObjectType.Unknown)
            {
                ParameterData typeObject = GetTypeParameter(m_typeName);
                if(typeObject != null && typeObject.IsResolved && typeObject.ChildrenResolved)
                {
                    m_type = typeObject.Type;
                    if (typeObject.Type == ObjectType.Enum)
                    {
                        if(m_enumValues == null)
                        {
                            m_enumValues = new List<EnumValue>();
                        }
                        m_enumValues.AddRange(typeObject.m_enumValues);
                    }
                }
            }
            m_isList    = true;

            // Store a default
            if (m_maxCount <= 1)
            {
                // A list with no repeat count yet becomes 1..int.MaxValue; a maximum above 1 set
                // earlier, such as from an enclosing sequence, is kept.
                m_maxCount = Int32.MaxValue;
            }
        }
        private void ParseXSDRestriction(XmlNode restrictNode, ErrorList errors)
        {
            // Reads a restriction's facets into this node. A built-in base sets m_type, while a
            // named base is looked up first so its enum values can supply numbers. Enumeration and
            // pattern facets build an enum, and maxLength and length set a string length or
            // element counts. If the type is still Unknown afterwards, a resolved base supplies
            // type and fields and an unresolved one defers the node for Resolve.
            string baseType = Utilities.GetAttribute<Attributes>(Attributes.Base, restrictNode);
            if (!String.IsNullOrWhiteSpace(baseType))
            {
                int enumValue       = 0;
                m_type              = GetObjectType(baseType);
                ParameterData typeObject  = null;
                if (m_type == ObjectType.Unknown)
                {
                    typeObject      = GetTypeParameter(baseType);
                }

                foreach (XmlNode child in restrictNode)
                {
                    if (child.Name.ToLower() == XS_ANNOTATION)
                    {
                        ParseXSDAnnotation(child, errors);
                        continue;
                    }

                    if (child.Name.ToLower() == XS_PATTERN)
                    {
                        // On simple types named hex8, hex16 or hex32 a pattern facet only selects
                        // the hex type and is not read as an enumerator.
                        if (m_lcName == HEX8 || m_lcName == HEX16 || m_lcName == HEX32)
                        {
                            if (m_lcName == HEX8)       m_type = ObjectType.Hex8;
                            else if (m_lcName == HEX16) m_type = ObjectType.Hex16;
                            else if (m_lcName == HEX32) m_type = ObjectType.Hex32;
                            continue;
                        }
                    }

                    if (child.Name.ToLower() == XS_ENUMERATION || child.Name.ToLower() == XS_PATTERN)
                    {
                        // The id attribute names an enumerator and value gives its number. Without
                        // id the value is the name, and numeric text becomes an underscore name
                        // with that number, so value="3" gives "_3" = 3; with id="On" value="5"
                        // the entry is On = 5. Any facet that reaches here switches the node to
                        // Enum.
                        string enumName         = Utilities.GetAttribute<Attributes>(Attributes.Id, child);
                        string valueAttr        = null;
                        bool hasValue           = false;

                        m_type                  = ObjectType.Enum;
                        if (enumName == null)
                        {
                            enumName            = Utilities.GetAttribute<Attributes>(Attributes.Value, child);
                            if(Int32.TryParse(enumName, out int value))
                            {
                                valueAttr       = enumName; // Static value (An enum defined in a base type) can later be used for a child type with an enum that does not define a 'value'.
                                enumName        = "_" + enumName;
                                hasValue        = true;
                            }
                        }
                        else
                        {
                            valueAttr           = Utilities.GetAttribute<Attributes>(Attributes.Value, child);
                            hasValue            = true;
                            m_type              = ObjectType.Enum;
                        }
                        if(enumName == null)
                        {
                            errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Missing enumerator value or id, used for the enum name");
                        }
                        else if(errors == null || ValidateVariableName(enumName))
                        {
                            // Numbering: an explicit numeric value wins, else the base type's
                            // enumerator of the same name supplies its number, else the running
                            // counter is used. The counter is bumped after every facet, so values
                            // continue from the last explicit one: A, then B with value 10, then C
                            // gives 0, 10, 11.
                            if (valueAttr != null)
                            {
                                // Special case for static enums that are builtin without <xs:enumeration> values
                                if (Int32.TryParse(valueAttr, out int parsedValue))
                                {
                                    enumValue   = parsedValue;
                                }
                            }
                            else if (typeObject != null)
                            {
                                // Special Case: This will reorder the enums from the Module or Table file in the order they appear in the Combined file
                                // Potential problem case:  If reorders this way coincidentally equal a different enum type's values, CHROMATIX_VALIDATOR will incorrectly check them
                                EnumValue enumFind = typeObject.GetEnum(enumName);
                                if (enumFind != null)
                                {
                                    enumValue       = enumFind.Value;
                                }
                            }
                            if(m_enumValues == null)
                            {
                                m_enumValues    = new List<EnumValue>();
                            }
                            // Re-order the enums to be in value order
                            int enumLocation    = 0;
                            // Entries are inserted before the first entry whose value is equal or
                            // larger, which keeps the list sorted by value with a later equal
                            // value placed first.
                            while(enumLocation < m_enumValues.Count && m_enumValues[enumLocation].Value < enumValue)
                            {
                                enumLocation++;
                            }
                            m_enumValues.Insert(enumLocation, new EnumValue(enumName, enumValue, hasValue));
                        }
                        else if (errors != null && m_lcName != "tuning_level")   // This is needed because this could be a string enum definition
                        {
                            // Enumerator names that are not C# identifiers are errors, except
                            // inside a node named tuning_level.
                            errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Invalid enumerator name found: \"" + enumName + "\". Name cannot be translated to C++.");
                        }
                        // Counted even for skipped or invalid facets, so those still use up a
                        // number.
                        enumValue++;
                    }
                    else if (child.Name.ToLower() == XS_MAXLENGTH)
                    {
                        // maxLength limits a string's characters or, for any other type, the
                        // element count; zero or missing is ignored.
                        int maxLength       = Utilities.GetAttribute<Attributes, int>(Attributes.Value, child, 0);
                        if(maxLength > 0)
                        {
                            if (m_type == ObjectType.String)
                            {
                                m_maxLength = maxLength;
                            }
                            else
                            {
                                m_maxCount  = maxLength;
                            }
                            m_attributes++;
                        }
                    }
                    else if (child.Name.ToLower() == XS_LENGTH)
                    {
                        // For strings xs:length is stored as the maximum length but also reported
                        // as an error; for other types it fixes both counts.
                        int count           = Utilities.GetAttribute<Attributes, int>(Attributes.Value, child, 0);
                        if (m_type == ObjectType.String)
                        {
                            m_maxLength      = count;
                            errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "xs:length is not supported in xs:restriction for strings. Please use xs:maxLength instead.");
                        }
                        else
                        {
                            m_minCount       = count;
                            m_maxCount       = count;
                        }
                        m_attributes++;
                    }
                    else if (child.Name.ToLower() == TAG_COMMENT)
                    {
                        ParseXSDComment(child, errors);
                    }
                    else
                    {
                        errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Unsupported node: \"" + child.Name + "\". Found in xs:restriction node.");
                    }
                }
                
                // Runs only if no facet and no built-in base set a type.
                if (m_type == ObjectType.Unknown)
                {
                    typeObject = GetTypeParameter(baseType); 
                    if (typeObject != null && typeObject.IsResolved && typeObject.ChildrenResolved)
                    {
                        m_type = typeObject.Type;
                        m_typeName  = baseType;
                        // For an enum base, entries named here take the base's numbers, and a name
                        // the base lacks is an error.
                        if(typeObject.IsEnum && m_enumValues != null && m_enumValues.Count > 0)
                        {
                            // This is to handle enum type definitions within a file because everything is defined in one place, no looking in other files is needed
                            for(int enums = 0; enums < m_enumValues.Count; enums++)
                            {
                                // Convert the names (defined by the value attribute) to actually numbers
                                EnumValue enumEntry = typeObject.GetEnum(m_enumValues[enums].Name);
                                if (enumEntry != null)
                                {
                                    m_enumValues[enums].Value = enumEntry.Value;
                                }
                                else
                                {
                                    errors?.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Enumeration value " + m_enumValues[enums].Name + " not found");
                                }
                            }
                        }
                        else
                        {
                            // Otherwise the base definition is merged in, then annotations and
                            // xs:length are read again so a length given here replaces the counts
                            // CopyFrom copied.
                            CopyFrom(m_parent, typeObject, m_index);
                            foreach (XmlNode child in restrictNode)
                            {
                                if(child.Name.ToLower() == XS_ANNOTATION)
                                {
                                    ParseXSDAnnotation(child, errors);
                                }
                                else if(child.Name.ToLower() == XS_LENGTH)
                                {
                                    m_minCount = Utilities.GetAttribute<Attributes, int>(Attributes.Value, child, m_minCount);
                                    m_maxCount = m_minCount;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Deferred: Resolve will call this method again on the same node.
                        m_node          = restrictNode;
                        m_parseType     = XmlParseType.XSDRestriction;
                        m_typeName      = baseType;
                        return;
                    }
                }
                else if(m_type == ObjectType.String && m_maxLength == 0)
                {
                    // A string restriction without maxLength is treated as an enumeration of
                    // allowed strings.
                    m_type = ObjectType.Enum;
                }
            }
        }
        public bool Resolve(ErrorList errors)
        {
            // Retries a deferred parse, then recurses into any unresolved children. m_parseType is
            // reset to Done before the retry, so a parse that still cannot find its type records
            // the deferral again. Returns false if a child's Resolve failed or an untyped node is
            // still pending; a typed node that stays pending does not make it false, so callers
            // check GetUnresolved or ReportUnresolved afterwards.
            bool resolved   = true;
            switch(m_parseType)
            {
                case ParameterData.XmlParseType.XSDElement:
                {
                    m_parseType = XmlParseType.Done;
                    // resolving=true keeps the counts parsed the first time instead of applying
                    // the sequence check again.
                    ParseXSDElement(m_node, m_minCount, m_maxCount, errors, true);
                    break;
                }
                case ParameterData.XmlParseType.XSDRestriction:
                {
                    m_parseType = XmlParseType.Done;
                    ParseXSDRestriction(m_node, errors);
                    break;
                }
                case ParameterData.XmlParseType.XSDExtension:
                {
                    m_parseType = XmlParseType.Done;
                    ParseXSDExtension(m_node, errors);
                    break;
                }
                default:
                {
                    break;
                }
            }
            // ChildrenResolved is false only when there are children, so m_children is not null in
            // this block.
            if (!ChildrenResolved)
            {
                foreach (ParameterData child in m_children)
                {
                    if (!child.IsResolved || !child.ChildrenResolved)
                    {
                        if (!child.Resolve(errors))
                        {
                            resolved    = false;
                            continue;
                        }
                    }
                }
            }
            if(m_typeName == null && ChildrenResolved && !IsResolved)
            {
                resolved            = false;
            }
            return resolved;
        }
        public void ReportUnresolved(ErrorList errors)
        {
            // Descends to the pending nodes; a pending node whose type is found passes the report
            // on to that type definition, otherwise the type name, or the node name when there is
            // none, is reported.
            if (!ChildrenResolved)
            {
                foreach(ParameterData child in m_children)
                {
                    child.ReportUnresolved(errors);
                }
            }
            else if(!IsResolved)
            {
                ParameterData typeObject = TypeParameter;
                if (typeObject == null)
                {
                    if (errors != null && m_typeName != null)
                    {
                        errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, m_typeName, "Unresolved data type.");
                    }
                    else if (errors != null)
                    {
                        errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Name, "Unresolved data type.");
                    }
                }
                else
                {
                    typeObject.ReportUnresolved(errors);
                }
            }
        }
        // Returns a list of the parameters with type not found
        public string[] GetUnresolved()
        {
            // Returns the type names still Unknown in the subtree, duplicates included, this node
            // first and then its children depth-first.
            List<string> unresolved = new List<string>();
            if(m_type == ObjectType.Unknown && m_typeName != null)
            {
                unresolved.Add(m_typeName);
            }
            if(m_children != null)
            {
                foreach (ParameterData child in m_children)
                {
                    unresolved.AddRange(child.GetUnresolved());
                }
            }
            return unresolved.ToArray();
        }

        // Validation Functions
        public string GetTypeAttributeString()
        {
            // Maps the type to the short name written in a type attribute; hex types use their
            // unsigned names, and Enum, structures and Unknown give "".
            string typeStr  = "";
            switch (Type)
            {
                case ObjectType.Int:                typeStr     = INT;      break;
                case ObjectType.Hex32:
                case ObjectType.UInt:               typeStr     = UINT;     break;
                case ObjectType.Short:              typeStr     = SHORT;    break;
                case ObjectType.Hex16:
                case ObjectType.UShort:             typeStr     = USHORT;   break;
                case ObjectType.Long:               typeStr     = LONG;     break;
                case ObjectType.ULong:              typeStr     = ULONG;    break;
                case ObjectType.SByte:              typeStr     = SBYTE;    break;
                case ObjectType.Hex8:
                case ObjectType.Byte:               typeStr     = BYTE;     break;
                case ObjectType.Float:              typeStr     = FLOAT;    break;
                case ObjectType.Double:             typeStr     = DOUBLE;   break;
                case ObjectType.Boolean:            typeStr     = BOOL;     break;
                case ObjectType.String:             typeStr     = STRING;   break;
            }
            return typeStr;
        }
        public void Validate(ref ErrorList errors)
        {
            // Check children for duplicate field names
            for (int child = 0; child < Count; child++)
            {
                // Children are validated before this node. Duplicate names are compared pairwise
                // by lowercase name, so three children with the same name give three errors.
                // errors must be non-null.
                m_children[child].Validate(ref errors);
                for (int check = child + 1; check < Count; check++)
                {
                    if (m_children[child].LCName == m_children[check].LCName)
                    {
                        errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Duplicate element name found: " + m_children[child].Name);
                    }
                }
                // In a combined file, a module child's name must appear among the top-level
                // parameters of the file that defines its type.
                if (IsCombined && m_children[child].IsModule && Array.Find(m_children[child].TypeParameterFile.Parameters, x => x.Name == m_children[child].Name) == null)
                {
                    errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Combined file Module element " + m_children[child].Name + " not found in top-level elements of Module file " + m_children[child].TypeParameterFile.File);
                }
            }
            // ValidateDefault and ValidateRange fail only when a default or range is set, so the
            // ToString calls in these messages always have a value.
            if (!ValidateDefault())
            {
                errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Invalid default value: " + m_default.ToString());
            }
            if (!ValidateType())
            {
                errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, "Type mismatch: Type Attribute value string: " + TypeDesc + "; Actual parameter type: " + GetTypeAttributeString());
            }
            if (!ValidateRange(out String error))
            {
                if(error != null)
                {
                    error = "Invalid range value: " + m_range.ToString() + "; " + error;
                }
                else
                {
                    error = "Invalid range value: " + m_range.ToString();
                }
                errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Warning, Path, error);
            }
            if (!ValidateArray())
            {
                errors.Add(m_parameterFile.File, ErrorEntry.ErrorType.Error, Path, "Bad Array Definition: Array has no child objects.");
            }
        }
        public bool ValidateDefault()
        {
            // Splits the default into tokens; several tokens are allowed only for arrays or
            // children of arrays. Each token must convert to the node's type, and for enums must
            // name or number an enumerator, and any conversion that throws makes the default
            // invalid. An Int non-array with "1 2" is invalid, while "1, 2" on an Int array is
            // checked token by token.
            bool valid = true;
            if (!IsStructure && m_default != null)
            {
                string[] defaults = SplitValue(m_default.ToString());
                if ((defaults.Length > 1) && !IsArray && !(m_parent != null && m_parent.IsArray))
                {
                    valid = false;
                }
                else
                {
                    try
                    {
                        foreach (string defValue in defaults)
                        {
                            switch (m_type)
                            {
                                case ObjectType.Enum:
                                {
                                    if (GetEnum(defValue) == null)
                                    {
                                        throw new Exception("Invalid enum value: " + defValue);
                                    }
                                    break;
                                }
                                case ObjectType.Int:                                    Utilities.ConvertToInt(defValue);    break;
                                case ObjectType.UInt: case ObjectType.Hex32:            Utilities.ConvertToUInt(defValue);   break;
                                case ObjectType.Short:                                  Utilities.ConvertToShort(defValue);  break;
                                case ObjectType.UShort: case ObjectType.Hex16:          Utilities.ConvertToUShort(defValue); break;
                                case ObjectType.Long:                                   Utilities.ConvertToLong(defValue);   break;
                                case ObjectType.ULong:                                  Utilities.ConvertToULong(defValue);  break;
                                case ObjectType.SByte:                                  Utilities.ConvertToSByte(defValue);  break;
                                case ObjectType.Byte: case ObjectType.Hex8:             Utilities.ConvertToByte(defValue);   break;
                                case ObjectType.Float:                                  Utilities.ConvertToFloat(defValue);  break;
                                case ObjectType.Double:                                 Utilities.ConvertToDouble(defValue); break;
                                case ObjectType.Boolean:                                Utilities.ConvertToBool(defValue);   break;
                            }
                        }
                    }
                    catch
                    {
                        valid = false;
                    }
                }
            }
            return valid;
        }
        public bool ValidateValue(string value, out string error)
        {
            // Tries the conversion for the node's type and returns the exception's message as
            // error; types with no conversion here, such as String and Enum, pass.
            bool valid = true;
            error = "";
            try
            {
                switch (m_type)
                {
                    case ObjectType.Int:                                    Utilities.ConvertToInt(value);       break;
                    case ObjectType.UInt: case ObjectType.Hex32:            Utilities.ConvertToUInt(value);      break;
                    case ObjectType.Short:                                  Utilities.ConvertToShort(value);     break;
                    case ObjectType.UShort: case ObjectType.Hex16:          Utilities.ConvertToUShort(value);    break;
                    case ObjectType.Long:                                   Utilities.ConvertToLong(value);      break;
                    case ObjectType.ULong:                                  Utilities.ConvertToULong(value);     break;
                    case ObjectType.SByte:                                  Utilities.ConvertToSByte(value);     break;
                    case ObjectType.Byte: case ObjectType.Hex8:             Utilities.ConvertToByte(value);      break;
                    case ObjectType.Float:                                  Utilities.ConvertToFloat(value);     break;
                    case ObjectType.Double:                                 Utilities.ConvertToDouble(value);    break;
                    case ObjectType.Boolean:                                Utilities.ConvertToBool(value);      break;
                }
            }
            catch (Exception e)
            {
                valid = false;
                error = e.Message;
            }
            return valid;
        }
        private string GetRangeForISP(string range)
        {
            // Selects the range for the file's ISPName from text of the form
            // "group:range;group:range;range". A group equal to ISPName, ignoring case, wins;
            // otherwise the last entry without a group is used, or, when there is none, the range
            // part of the first entry. "[0,10];a:[0,5]" gives "[0,5]" for ISP "A" and "[0,10]" for
            // "B". Blank input is returned unchanged.
            string newRange = range;
            if (!string.IsNullOrWhiteSpace(range))
            {
                newRange = null;    // Ensure it's no longer the original
                string defaultRange = range;     // Default
                string[] defaultGroupRanges = range.Split(new char[] { ';' });
                bool defaultFlagged = false;
                foreach (string defaultGroupRange in defaultGroupRanges)
                {
                    string[] grouping = defaultGroupRange.Split(new char[] { ':' });
                    if (!defaultFlagged)
                    {
                        defaultRange = grouping[grouping.Length - 1].Trim();     // Default
                        defaultFlagged = true;
                    }
                    if (grouping.Length == 1 || String.IsNullOrWhiteSpace(grouping[0].Trim()))
                    {
                        defaultRange = grouping[grouping.Length - 1].Trim();    // Default without group specification
                        continue;
                    }
                    if (this.ParameterFile.ISPName != null && grouping[0].Trim().ToLower() == this.ParameterFile.ISPName.ToLower())
                    {
                        newRange = grouping[1].Trim();
                        break;
                    }
                }
                if(newRange == null)    // No group found, must use default
                {
                    newRange = defaultRange;
                }
            }
            return newRange;
        }
        public string[] SplitRange(string range = null)
        {
            // Turns a bracketed range into one "low,high" string per element: "[0,5]" gives
            // ["0,5"] and "[[0,5],[1,9]]" gives ["0,5","1,9"]. Text without outer brackets gives
            // null, which ValidateRange treats as invalid.
            string[] individualRanges = null;
            if(range == null)
            {
                range = Range;
            }
            range = GetRangeForISP(range);
            if (!String.IsNullOrWhiteSpace(range) && range[0] == '[' && range[range.Length - 1] == ']')
            {   // Remove outer ranges
                range               = range.Substring(1, range.Length - 2).Trim();
                if (range.Length > 0 && range[0] == '[' && range[range.Length - 1] == ']')
                {   // Array ranges
                    // Splitting on ']' leaves an empty last piece, hence Length - 1 results; each
                    // piece then loses its leading comma and its opening bracket.
                    string[] ranges = range.Split(new char[] { ']' });
                    if (ranges.Length > 1)
                    {
                        individualRanges = new string[ranges.Length - 1];
                        for (int iRange = 0; iRange < individualRanges.Length; iRange++)
                        {
                            individualRanges[iRange] = ranges[iRange].Trim();
                            if (individualRanges[iRange].StartsWith(","))
                            {
                                individualRanges[iRange] = individualRanges[iRange].Substring(1, individualRanges[iRange].Length - 1);
                            }
                            if (individualRanges[iRange].StartsWith("["))
                            {
                                individualRanges[iRange] = individualRanges[iRange].Substring(1, individualRanges[iRange].Length - 1);
                            }
                        }
                    }
                }
                else
                {   // Single range
                    individualRanges = new string[] { range };
                }
            }
            return individualRanges;
        }
        public bool ValidateRange(out string error)
        {
            // Only ranges set on non-structures are checked. A single value may have one range and
            // an array at most MaxCount; booleans and strings may not have ranges. Each range
            // needs exactly two ends, where "unbounded" ends are skipped and others must convert:
            // "[0,5,9]" fails with too many initializers and "[5]" with too few.
            bool valid = true;
            error = null;
            if (!IsStructure && m_range != null)
            {
                string[] ranges = SplitRange();
                if(ranges == null)
                {
                    valid = false;
                }
                else if((!IsArray && ranges.Length > 1) || (IsArray && ranges.Length > MaxCount))
                {
                    valid   = false;
                    error   = "Too many initializers";
                }
                else if (m_type == ObjectType.Boolean)
                {
                    valid   = false;
                    error   = "Range cannot be used for boolean values";
                }
                else if (m_type == ObjectType.String)
                {
                    valid   = false;
                    error   = "Range cannot be used for string values";
                }
                else
                {
                    try
                    {
                        foreach (string range in ranges)
                        {
                            if (!valid)
                            {
                                break;
                            }
                            string[] ends = range.Split(new char[] { ',' });
                            if (ends.Length == 2)
                            {
                                if (ends[0].Trim() != UNBOUNDED)
                                {
                                    valid = ValidateValue(ends[0], out error);
                                }
                                if (valid && ends[1].Trim() != UNBOUNDED)
                                {
                                    valid = ValidateValue(ends[1], out error);
                                }
                            }
                            else
                            {
                                valid = false;
                                if(ends.Length < 2)
                                {
                                    error   = "Too few initializers";
                                }
                                else
                                {
                                    error   = "Too many initializers";
                                }
                            }
                        }
                    }
                    catch
                    {
                        valid = false;
                    }
                }
            }
            return valid;
        }
        private string[] SplitValue(string input)
        {
            string[] values;
            // Strings are split only on commas, line breaks and tabs, so words with spaces stay
            // whole; other types also split on spaces, so "1 2,3" gives three values.
            if(m_type == ObjectType.String)
            {
                // Strings cannot contain commas, but they can contain spaces and tabs
                values = input.Split(new char[] { ',', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                values = input.Split(new char[] { ',', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            }
            return values;
        }
        private bool ValidateVariableName(string name)
        {
            return m_nameValidator.IsValidIdentifier(name);
        }
        public bool ValidateType()
        {
            // Compares the type attribute text, ignoring case, with the short name for the node's
            // type; hex types expect the unsigned name, so "UINT" fits Hex32. Enum, structures and
            // Unknown pass, as does a node without a type attribute.
            bool valid = true;
            if (TypeDesc != null)
            {
                switch (m_type)
                {
                    case ObjectType.Int:                                valid   = (TypeDesc.ToLower() == INT);      break;
                    case ObjectType.Hex32:
                    case ObjectType.UInt:                               valid   = (TypeDesc.ToLower() == UINT);     break;
                    case ObjectType.Short:                              valid   = (TypeDesc.ToLower() == SHORT);    break;
                    case ObjectType.Hex16:
                    case ObjectType.UShort:                             valid   = (TypeDesc.ToLower() == USHORT);   break;
                    case ObjectType.Long:                               valid   = (TypeDesc.ToLower() == LONG);     break;
                    case ObjectType.ULong:                              valid   = (TypeDesc.ToLower() == ULONG);    break;
                    case ObjectType.SByte:                              valid   = (TypeDesc.ToLower() == SBYTE);    break;
                    case ObjectType.Hex8:
                    case ObjectType.Byte:                               valid   = (TypeDesc.ToLower() == BYTE);     break;
                    case ObjectType.Float:                              valid   = (TypeDesc.ToLower() == FLOAT);    break;
                    case ObjectType.Double:                             valid   = (TypeDesc.ToLower() == DOUBLE);   break;
                    case ObjectType.Boolean:                            valid   = (TypeDesc.ToLower() == BOOL);     break;
                    case ObjectType.String:                             valid   = (TypeDesc.ToLower() == STRING);   break;
                }
            }
            return valid;
        }
        private bool ValidateArray()
        {
            return true;
        }

        // Source Writing Functions
        public static void Write(StreamWriter writer, int spaces, int level, string value)
        {
            // Indents by spaces*level and writes without a newline; WriteLine is the same with a
            // newline, and WriteSource fixes the spaces at SOURCE_INDENT.
            WriteIndent(writer, spaces, level);
            writer.Write(value);
        }
        public static void WriteLine(StreamWriter writer, int spaces, int level, string value)
        {
            WriteIndent(writer, spaces, level);
            writer.WriteLine(value);
        }
        public static void WriteSource(StreamWriter writer, int level, string value)
        {
            WriteIndent(writer, SOURCE_INDENT, level);
            writer.WriteLine(value);
        }
        public static void WriteIndent(StreamWriter writer, int spaces, int level)
        {
            WriteSpaces(writer, spaces * level);
        }
        public static void WriteSpaces(StreamWriter writer, int count)
        {
            writer.Write(GetSpaces(count));
        }

        public static void BeginComment(StreamWriter writer, int level)
        {
            // Banner line before a comment block; EndComment prints the same line after it.
            WriteIndent(writer, SOURCE_INDENT, level);
            writer.WriteLine(COMMENT_WRAPPER.Substring(level * SOURCE_INDENT));
        }
        public static void EndComment(StreamWriter writer, int level)
        {
            WriteIndent(writer, SOURCE_INDENT, level);
            writer.WriteLine(COMMENT_WRAPPER.Substring(level * SOURCE_INDENT));
        }
        public static void CommentLine(StreamWriter writer, int level, string comment, bool copyright = false)
        {
            WriteIndent(writer, SOURCE_INDENT, level);
            if(copyright)
            {
                writer.WriteLine(COPYRIGHT_HEADER + comment);
            }
            else if (String.IsNullOrWhiteSpace(comment))
            {
                writer.WriteLine(COMMENT_HEADER.Trim());
            }
            else
            {
                writer.WriteLine(COMMENT_HEADER + comment);
            }
        }
        public void WriteCCommentWrapped(StreamWriter writer, int level, string label, string[] strings)
        {
            // The first line carries the label and later lines a blank label of equal width, so
            // the text lines up.
            string spaces = GetSpaces(label.Length);
            foreach (string messageLine in strings)
            {
                WriteCCommentWrapped(writer, level, label, messageLine);
                label = spaces;
            }
        }
        public void WriteCCommentWrapped(StreamWriter writer, int level, string label, string text)
        {
            // Word-wraps text into /// lines of at most 125 columns, counting prefix and label but
            // not the indentation: with a 15-character label the text gets 106 columns. A token
            // moves to a new line when its length reaches what is left, and the first token on a
            // line is written whole. The label is printed once, and continuation lines are padded
            // to its width.
            string[] tokens = text.Split(new char[] { ' ' ,'\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int strLen      = 0;
            int spaceLen    = COMMENT_HEADER.Length + label.Length;
            int remaining   = 125 - spaceLen;
            Write(writer, SOURCE_INDENT, level, COMMENT_HEADER + label);
            for (int i = 0; i < tokens.Length; i++)
            {
                if (strLen > 0)
                {
                    if(tokens[i].Length >= remaining)
                    {
                        writer.WriteLine();
                        strLen      = 0;
                        remaining   = 125 - spaceLen;
                        Write(writer, SOURCE_INDENT, level, COMMENT_HEADER);
                        WriteSpaces(writer, label.Length);
                    }
                    else
                    {
                        writer.Write(" ");
                    }
                }
                int tokenLen = (tokens[i].Length + 1);
                strLen      += tokenLen;
                remaining   -= tokenLen;
                writer.Write(tokens[i]);
            }
            writer.WriteLine();
        }

        public void WriteCSharpType(StreamWriter writer)
        {
            // Writes "public " and a type: a fixed array such as 3..3 gets "class " and no "[]",
            // anything else its CSharpType, with "[]" added when the counts differ, so 0..4 of int
            // gives "public int[]".
            writer.Write("public ");
            if (IsArray && m_minCount == m_maxCount)
            {
                writer.Write("class ");
            }
            else
            {
                writer.Write(CSharpType);
            }
            if(m_minCount != m_maxCount)
            {
                writer.Write("[]");
            }
            
        }
        public void WriteCSharpName(StreamWriter writer, int leftPadding)        // For Variable Names
        {
            // Pads by leftPadding spaces, then writes a space and the name.
            WriteSpaces(writer, leftPadding);
            Write(writer, 0, 0, (" " + m_name));
        }

        public void WriteCComment(StreamWriter writer, int level, Boolean ignoreComents)
        {
            // Writes a /// block only for nodes with something to say: a title marked Optional,
            // Array or String in that priority, then each metadata line that is set, then
            // annotations unless ignoreComents. A node without a banner but with annotations gets
            // them as plain /// lines.
            if (HasComment)
            {
                // only comment if the variable contains comments, or is bounded
                writer.WriteLine();
                BeginComment(writer, level);
                if (IsOptional)
                {
                    WriteLine(writer, SOURCE_INDENT, level, (COMMENT_HEADER + m_name + " - Optional"));
                }
                else if (IsArray)
                {
                    WriteLine(writer, SOURCE_INDENT, level, (COMMENT_HEADER + m_name + " - Array"));
                }
                else if (m_type == ObjectType.String)
                {
                    WriteLine(writer, SOURCE_INDENT, level, (COMMENT_HEADER + m_name + " - String"));
                }
                else
                {
                    WriteLine(writer, SOURCE_INDENT, level, (COMMENT_HEADER + m_name));
                }
                if(HasAttributes)
                {
                    CommentLine(writer, level, null);
                }
                if (m_level != null)
                {
                    WriteLine(writer, SOURCE_INDENT, level, "/// Tuning Level:  " + LevelString);
                }
                if (m_description != null)
                {
                    WriteCCommentWrapped(writer, level, "Description:   ", m_description);
                }
                if (TypeDesc != null)
                {
                    WriteLine(writer, SOURCE_INDENT, level, "/// Type:          " + TypeDesc);
                }
                if (m_default != null)
                {
                    WriteLine(writer, SOURCE_INDENT, level, "/// Default Value: " + m_default.ToString());
                }
                if (m_range != null)
                {
                    WriteLine(writer, SOURCE_INDENT, level, "/// Range:         " + m_range);
                }
                // Length lines: a string with a maxLength shows Max Length, equal counts show
                // Length, so a plain 1..1 string shows "Length: 1", and variable arrays show both
                // ends, with int.MaxValue printed as Unbounded.
                if (IsArray || m_type == ObjectType.String)
                {
                    if(m_maxLength > 0)
                    {
                        WriteLine(writer, SOURCE_INDENT, level, "/// Max Length:    " + m_maxLength.ToString());
                    }
                    else if (m_minCount == m_maxCount)
                    {
                        WriteLine(writer, SOURCE_INDENT, level, "/// Length:        " + m_maxCount.ToString());
                    }
                    else
                    {
                        WriteLine(writer, SOURCE_INDENT, level, "/// Min Length:    " + m_minCount.ToString());
                        Write(writer, SOURCE_INDENT, level, "/// Max Length:    ");
                        if(m_maxCount == int.MaxValue)
                        {
                            WriteLine(writer, 0, 0, "Unbounded");
                        }
                        else
                        {
                            WriteLine(writer, 0, 0, m_maxCount.ToString());
                        }
                    }
                }
                if (m_bitDepth != null)
                {
                    WriteLine(writer, SOURCE_INDENT, level, "/// Bit Depth:     " + m_bitDepth);
                }
                // A length attribute equal to "1" is not printed.
                if (m_length != null && m_length != "1")
                {
                    WriteLine(writer, SOURCE_INDENT, level, "/// Length:        " + m_length);
                }
                if (m_conversion != null)
                {
                    WriteLine(writer, SOURCE_INDENT, level, "/// Conversion:    " + m_conversion.ToString().Trim());
                }
                if (m_notes != null)
                {
                    WriteCCommentWrapped(writer, level, "Notes:         ", m_notes);
                }
                if (m_annotations != null && m_annotations.Count > 0 && !ignoreComents)
                {
                    WriteCCommentWrapped(writer, level, "Comments:      ", Annotations);
                }
                EndComment(writer, level);
            }
            else if (m_annotations != null && m_annotations.Count > 0)
            {
                if (m_annotations.Count > 0)
                {
                    WriteCCommentWrapped(writer, level, "", Annotations);
                }
            }
        }

        public void WriteCSharp(StreamWriter writer, int level)
        {
            // Emits C# for this node. typeLength becomes the widest type text among the siblings,
            // counting "[]" as one, so member names line up, and modules skip the comment block.
            // Exactly one branch then applies: array wrappers for optional or repeated
            // non-typedefs, a nested class for an untyped structure, an enum for an untyped enum,
            // a member declaration for module members and structures, or Parameter-backed
            // properties for simple members of other structures.
            int typeLength      = CSharpType.Length;
            if (m_minCount != m_maxCount)
            {
                typeLength      += 1;    // "[]";
            }
            if(m_parent != null)
            {
                foreach(ParameterData parameter in m_parent.m_children)
                {
                    int tempLen = parameter.CSharpType.Length;
                    if (parameter.m_minCount != parameter.m_maxCount)
                    {
                        tempLen += 1;    // "[]";
                    }
                    if(tempLen > typeLength)
                    {
                        typeLength = tempLen;
                    }
                }
            }

            if(!IsModule)
            {
                WriteCComment(writer, level, false);
            }

            // Allow arrays to emit an array member
            if ((IsOptional || m_maxCount > 1) && !IsTypedef)
            {
                // Optional or repeated members go through WriteCSharpArray; top-level definitions
                // never take this path.
                WriteCSharpArray(writer, level);
            }
            else if(TypeParameter == null && IsStructure)
            {
                // Structure typedef
                if (!HasComment)
                {
                    writer.WriteLine();
                }                
                // An untyped structure becomes a nested "NameClass" holding constructor code, its
                // members written recursively, the backing m_parameter and private lists for
                // variable arrays of structures, followed by a field of that class when the node
                // has a parent.
                Write(writer, SOURCE_INDENT, level, "public class");
                WriteCSharpName(writer, 0);
                writer.Write("Class");
                writer.WriteLine();

                WriteLine(writer, SOURCE_INDENT, level, "{");
                WriteCSharpConstructor(writer, level + 1);
                // Children of an array structure are not emitted inside the class.
                if (!IsArray && m_children != null)
                {
                    foreach (ParameterData child in m_children)
                    {
                        child.WriteCSharp(writer, level + 1);
                    }
                }

                writer.WriteLine();
                WriteLine(writer, SOURCE_INDENT, level + 1, "protected Parameter m_parameter;");
                if (m_children != null)
                {
                    foreach (ParameterData child in m_children)
                    {
                        if (child.IsArray && !child.IsTypedef && child.IsStructure)
                        {
                            child.WriteCSharpArrayMember(writer, level + 1);
                        }
                    }
                }
                WriteLine(writer, SOURCE_INDENT, level, "}");

                // Wraps the StructNameClass object in a Struct object
                writer.WriteLine();
                if(m_parent != null)
                {
                    Write(writer, SOURCE_INDENT, level, "public");
                    WriteCSharpName(writer, 0);
                    writer.Write("Class");
                    WriteCSharpName(writer, 0);
                    WriteLine(writer, SOURCE_INDENT, 0, ";");
                }
            }
            else if (IsEnum && TypeParameter == null)
            {
                if (!HasComment)
                {
                    writer.WriteLine();
                }

                // Enum typedef
                WriteLine(writer, SOURCE_INDENT, level, "public enum " + m_name + "Enum");
                WriteLine(writer, SOURCE_INDENT, level, "{");
                // Enumerator names are padded to the longest one so the "= value" parts align;
                // entries with blank names are skipped.
                int maxEnumLen = 0;
                for (int enumValues = 0; m_enumValues != null && enumValues < m_enumValues.Count; enumValues++)
                {
                    int enumLen = m_enumValues[enumValues].Name.Length;
                    if (enumLen > maxEnumLen)
                    {
                        maxEnumLen = enumLen;
                    }

                }
                for (int enumValues = 0; m_enumValues != null && enumValues < m_enumValues.Count; enumValues++)
                {
                    if (!String.IsNullOrWhiteSpace(m_enumValues[enumValues].Name))
                    {
                        int enumLen = m_enumValues[enumValues].Name.Length;
                        if (enumValues > 0)
                        {
                            Write(writer, SOURCE_INDENT, 0, ",");
                            writer.WriteLine();
                        }
                        Write(writer, SOURCE_INDENT, level + 1, m_enumValues[enumValues].Name);
                        WriteSpaces(writer, maxEnumLen - enumLen);
                        Write(writer, SOURCE_INDENT, 0, " = " + m_enumValues[enumValues].Value);
                    }
                }
                writer.WriteLine();
                WriteLine(writer, SOURCE_INDENT, level, "}");
            }
            else if (!IsModule && (!IsList || m_typeName != null) && ((m_parent != null && m_parent.IsModule) || IsStructure))
            {
                // Member declaration
                if (!HasComment)
                {
                    writer.WriteLine();
                }
                // Member declaration: structures end with ";", while simple members continue with
                // a property body written by WriteAccessor.
                WriteIndent(writer, SOURCE_INDENT, level);
                WriteCSharpType(writer);
                WriteCSharpName(writer, typeLength - CSharpType.Length);
                if (!IsStructure)
                {
                    writer.WriteLine();
                    WriteAccessor(writer, level);
                }
                else
                {
                    WriteLine(writer, 0, 0, ";");
                }
            }
            else if (m_parent != null && m_parent.IsStructure && !m_parent.IsCombined && !IsModule && !IsCombined)
            {
                
                // Variable or typedef variable
                if (!HasComment)
                {
                    writer.WriteLine();
                }
                // Simple members of ordinary structures get two properties: NameParameter
                // returning the Parameter by name, and Name casting that Parameter's Value to the
                // member type and writing it back on set.
                WriteLine(writer, SOURCE_INDENT, level, "public Parameter " + m_name + "Parameter");
                WriteLine(writer, SOURCE_INDENT, level, "{");
                WriteLine(writer, SOURCE_INDENT, level + 1, "get");
                WriteLine(writer, SOURCE_INDENT, level + 1, "{");
                WriteLine(writer, SOURCE_INDENT, level + 2, "return m_parameter[\"" + m_name + "\"];");
                WriteLine(writer, SOURCE_INDENT, level + 1, "}");
                WriteLine(writer, SOURCE_INDENT, level, "}");

                WriteLine(writer, SOURCE_INDENT, level, "public " + CSharpType + " " + m_name);
                WriteLine(writer, SOURCE_INDENT, level, "{");
                WriteLine(writer, SOURCE_INDENT, level + 1, "get");
                WriteLine(writer, SOURCE_INDENT, level + 1, "{");
                WriteLine(writer, SOURCE_INDENT, level + 2, "return (" + CSharpType + ")" + m_name + "Parameter.Value;");
                WriteLine(writer, SOURCE_INDENT, level + 1, "}");

                WriteLine(writer, SOURCE_INDENT, level + 1, "set");
                WriteLine(writer, SOURCE_INDENT, level + 1, "{");
                WriteLine(writer, SOURCE_INDENT, level + 2, m_name + "Parameter.Value = value;");
                WriteLine(writer, SOURCE_INDENT, level + 1, "}");
                WriteLine(writer, SOURCE_INDENT, level, "}");
            }
        }

        /// <summary>
        /// Emits the class plumbing: a constructor taking an optional Parameter, a Parameter
        /// property whose setter rebinds, a Modified event and Initialize. Initialize detaches the
        /// handler from the old Parameter before rebinding, so a reassigned object does not forward
        /// events from both, then builds the members and attaches again. The handler raises
        /// Modified again with the wrapper as sender.
        /// </summary>
        public void WriteCSharpConstructor(StreamWriter writer, int level)
        {
            // Constructor
            Write(writer, SOURCE_INDENT, level, "public");
            WriteCSharpName(writer, 0);
            writer.WriteLine("Class(Parameter parameter = null)");
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "m_parameter = null;");
            WriteLine(writer, SOURCE_INDENT, level + 1, "if (parameter != null)");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "Initialize(parameter);");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level, "}");

            // Parameter Accessor
            writer.WriteLine();
            WriteLine(writer, SOURCE_INDENT, level, "public Parameter Parameter");
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "get");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "return m_parameter;");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level + 1, "set");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "Initialize(value);");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level, "}");

            // Events
            writer.WriteLine();
            WriteLine(writer, SOURCE_INDENT, level, "public event EventHandler Modified;");
            writer.WriteLine();


            // The alignment column is the longest member name, at least as wide as "m_parameter".
            int maxLen = GetMinCSharpMemberNameLength();

            // Initialize method
            WriteLine(writer, SOURCE_INDENT, level, "private void Initialize(Parameter parameter)");
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "if (m_parameter != null)");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "m_parameter.Modified -= HeaderObject_Modified;");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            writer.WriteLine();
            Write(writer, SOURCE_INDENT, level + 1, "m_parameter");
            WriteSpaces(writer, maxLen - ("m_parameter".Length));
            writer.WriteLine(" = parameter;");

            WriteCSharpConstructionCode(writer, level + 1, maxLen);

            writer.WriteLine();
            WriteLine(writer, SOURCE_INDENT, level + 1, "m_parameter.Modified += HeaderObject_Modified;");
            WriteLine(writer, SOURCE_INDENT, level, "}");
            writer.WriteLine();

            // Event Handling
            WriteLine(writer, SOURCE_INDENT, level, "private void HeaderObject_Modified(object sender, EventArgs e)");
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "if (Modified != null)");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "Modified(this, new EventArgs());");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level, "}");
            writer.WriteLine();
        }
        public int GetMinCSharpMemberNameLength()
        {
            // Returns the longest child name, adding four for variable arrays whose field gets a
            // "List" suffix, and never less than 11, the length of "m_parameter".
            int maxLen = ("m_parameter").Length;
            if (m_children != null)
            {
                foreach (ParameterData child in m_children)
                {
                    // Struct objects begin with a capital, so need +/- align with other member variable types
                    int nameLen = child.m_name.Length;
                    if (child.m_minCount != child.m_maxCount)
                    {
                        nameLen += ("List".Length); // "List"
                    }
                    if (nameLen > maxLen)
                    {
                        maxLen = nameLen;
                    }
                }
            }
            return maxLen;
        }
        public void WriteCSharpConstructionCode(StreamWriter writer, int level, int minLen)
        {
            // Emits one assignment per array or structure child, aligned to minLen; simple
            // non-array children get no line because their properties read the Parameter directly.
            // Padding goes negative for longer names, which GetSpaces turns into no padding.
            if (m_children != null)
            {
                foreach (ParameterData child in m_children)
                {
                    if (child.IsArray)
                    {
                        if(child.IsStructure)
                        {
                            // Variable structure arrays get an empty list plus a count property
                            // set from the matching Parameter: NameExists for optional ones and
                            // NameCount otherwise, false or zero when Find returns null. Setting
                            // that property in the generated code runs its setter, which fills the
                            // list.
                            if (child.m_minCount != child.m_maxCount)
                            {
                                Write(writer, SOURCE_INDENT, level, child.m_name + "List");
                                WriteSpaces(writer, minLen - (child.m_name.Length + ("List".Length)));
                                writer.WriteLine(" = new List<" + child.CSharpType + ">();");
                                Write(writer, SOURCE_INDENT, level, child.m_name);
                                if(child.IsOptional)
                                {
                                    Write(writer, 0, 0, "Exists");
                                    WriteSpaces(writer, minLen - (child.m_name.Length + ("Exists".Length)));
                                    WriteLine(writer, 0, 0, " = m_parameter.Find(\"" + child.m_name + "\") != null && (UInt32)m_parameter.Find(\"" + child.m_name + "\").Count > 0 ? true : false;");
                                }
                                else
                                {
                                    Write(writer, 0, 0, "Count");
                                    WriteSpaces(writer, minLen - (child.m_name.Length + ("Count".Length)));      // Name is same length as "Count"
                                    WriteLine(writer, 0, 0, " = m_parameter.Find(\"" + child.m_name + "\") != null ? (UInt32)m_parameter.Find(\"" + child.m_name + "\").Count : 0;");
                                }
                            }
                            else
                            {
                                // Fixed structure arrays wrap their Parameter in the nested
                                // NameClass written by WriteCSharpFixedArray.
                                Write(writer, SOURCE_INDENT, level, child.m_name);
                                WriteSpaces(writer, minLen - (child.m_name.Length));                        // Name is one longer than "Class"
                                writer.WriteLine(" = new " + child.m_name + "Class(m_parameter.Find(\"" + child.m_name + "\"));");
                            }
                        }
                        else
                        {
                            // Array Simple Type
                            Write(writer, SOURCE_INDENT, level, child.m_name);
                            // Simple-type arrays get a ParameterSimpleTypeArrayHelper over their
                            // Parameter, matching the property that WriteCSharpArray declares.
                            WriteSpaces(writer, minLen - (child.m_name.Length));                        // Name is one longer than "Class"
                            writer.WriteLine(" = new ParameterSimpleTypeArrayHelper<" + child.CSharpType + ">(m_parameter.Find(\"" + child.m_name + "\"));");
                        }
                    }
                    else if(child.Type == ObjectType.Structure || child.Type == ObjectType.Union)
                    {
                        // Structure
                        // Give Module files a pass
                        string childType = String.IsNullOrWhiteSpace(child.CSharpType) ? child.m_name + "Class" : child.CSharpType;
                        // A child with no usable C# type name falls back to its own name plus
                        // "Class".
                        Write(writer, SOURCE_INDENT, level, child.m_name);
                        WriteSpaces(writer, minLen - (child.m_name.Length));                        // Name is one longer than "Class"
                        writer.WriteLine(" = new " + childType + "(m_parameter.Find(\"" + child.m_name + "\"));");
                    }
                }
            }
        }
        /// <summary>
        /// Emits the API for a variable-length structure array backed by NameList: a count or
        /// exists property whose setter resizes the Parameter and then trims or extends the list at
        /// its end, an array getter, and, when not optional, Insert and RemoveAt that keep the
        /// Parameter and the list in step.
        /// </summary>
        private void WriteCSharpVariableArray(StreamWriter writer, int level)
        {
            // Count
            if (IsOptional)
            {
                WriteLine(writer, SOURCE_INDENT, level, "public bool " + m_name + "Exists");
            }
            else
            {
                WriteLine(writer, SOURCE_INDENT, level, "public uint " + m_name + "Count");
            }
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "get");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            if (IsOptional)
            {
                WriteLine(writer, SOURCE_INDENT, level + 2, "return " + m_name + "List.Count > 0;");
            }
            else
            {
                WriteLine(writer, SOURCE_INDENT, level + 2, "return (UInt32)" + m_name + "List.Count;");
            }
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level + 1, "set");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "Parameter obj = m_parameter[\"" + m_name + "\"];");
            if (IsOptional)
            {
                WriteLine(writer, SOURCE_INDENT, level + 2, "obj.Count     = value ? 1 : 0;");
            }
            else
            {
                WriteLine(writer, SOURCE_INDENT, level + 2, "obj.Count     = (int)value;");
            }
            WriteLine(writer, SOURCE_INDENT, level + 2, "// Remove extra children");
            WriteLine(writer, SOURCE_INDENT, level + 2, "while (" + m_name + "List.Count > obj.Count)");
            WriteLine(writer, SOURCE_INDENT, level + 2, "{");
            WriteLine(writer, SOURCE_INDENT, level + 3, m_name + "List.RemoveAt(" + m_name + "List.Count - 1);");
            WriteLine(writer, SOURCE_INDENT, level + 2, "}");
            WriteLine(writer, SOURCE_INDENT, level + 2, "// Add missing children");
            WriteLine(writer, SOURCE_INDENT, level + 2, "while (" + m_name + "List.Count < obj.Count)");
            WriteLine(writer, SOURCE_INDENT, level + 2, "{");
            // Structures are wrapped in new objects; simple types are cast from the Parameter's
            // Value.
            if (IsStructure)
            {
                WriteLine(writer, SOURCE_INDENT, level + 3, m_name + "List.Add(new " + CSharpType + "(obj[" + m_name + "List.Count]));");
            }
            else
            {
                WriteLine(writer, SOURCE_INDENT, level + 3, m_name + "List.Add((" + CSharpType + ")(obj[" + m_name + "List.Count].Value));");
            }
            WriteLine(writer, SOURCE_INDENT, level + 2, "}");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level, "}");
            writer.WriteLine();

            // Element 
            WriteLine(writer, SOURCE_INDENT, level, "public " + CSharpType + "[] " + m_name);
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "get");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "return " + m_name + "List.ToArray();");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level, "}");
            writer.WriteLine();

            if (!IsOptional)
            {
                WriteLine(writer, SOURCE_INDENT, level, "public void " + m_name + "Insert(int index)");
                WriteLine(writer, SOURCE_INDENT, level, "{");
                WriteLine(writer, SOURCE_INDENT, level + 1, "Parameter obj = m_parameter[\"" + m_name + "\"];");
                WriteLine(writer, SOURCE_INDENT, level + 1, "obj.Insert(index);");
                // Enums are inserted as cast values, other element types through a wrapper
                // constructor.
                if (m_type == ObjectType.Enum)
                {
                    WriteLine(writer, SOURCE_INDENT, level + 1, m_name + "List.Insert(index, (" + CSharpType + ")obj[index].Value);");
                }
                else
                {
                    WriteLine(writer, SOURCE_INDENT, level + 1, m_name + "List.Insert(index, new " + CSharpType + "(obj[index]));");
                }
                WriteLine(writer, SOURCE_INDENT, level, "}");
                writer.WriteLine();
                WriteLine(writer, SOURCE_INDENT, level, "public void " + m_name + "RemoveAt(int index)");
                WriteLine(writer, SOURCE_INDENT, level, "{");
                WriteLine(writer, SOURCE_INDENT, level + 1, "Parameter obj = m_parameter[\"" + m_name + "\"];");
                WriteLine(writer, SOURCE_INDENT, level + 1, "obj.RemoveAt(index);");
                WriteLine(writer, SOURCE_INDENT, level + 1, m_name + "List.RemoveAt(index);");
                WriteLine(writer, SOURCE_INDENT, level, "}");
            }
        }
        /// <summary>
        /// Emits a count read from the Parameter and a nested NameClass with an indexer, then a
        /// field of that class. Structure elements are wrapped afresh on each read and have no
        /// setter, while simple elements read and write the element's Value.
        /// </summary>
        private void WriteCSharpFixedArray(StreamWriter writer, int level)
        {
            // Count
            WriteLine(writer, SOURCE_INDENT, level, "public uint " + m_name + "Count");
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "get");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "return (UInt32)m_parameter[\"" + m_name + "\"].Count;");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level, "}");
            writer.WriteLine();

            // Class - For ISP Array Support
            WriteLine(writer, SOURCE_INDENT, level, "public class " + m_name + "Class");
            WriteLine(writer, SOURCE_INDENT, level, "{");
            WriteLine(writer, SOURCE_INDENT, level + 1, "public " + m_name + "Class(Parameter parameter)");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "m_parameter = parameter;");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            writer.WriteLine();
            // Element 
            WriteLine(writer, SOURCE_INDENT, level + 1, "public " + CSharpType + " this[int index]");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            WriteLine(writer, SOURCE_INDENT, level + 2, "get");
            WriteLine(writer, SOURCE_INDENT, level + 2, "{");
            // Need to allow arrays of enums to be declared as a part of an array of structures because name of the Enum has to come out for the type when we're accessing the array.
            if (IsStructure)
            {
                WriteLine(writer, SOURCE_INDENT, level + 3, "return new " + CSharpType + "(m_parameter[index]);");
                WriteLine(writer, SOURCE_INDENT, level + 2, "}");
            }
            else
            {
                WriteLine(writer, SOURCE_INDENT, level + 3, "return (" + CSharpType + ")m_parameter[index].Value;");
                WriteLine(writer, SOURCE_INDENT, level + 2, "}");
                WriteLine(writer, SOURCE_INDENT, level + 2, "set");
                WriteLine(writer, SOURCE_INDENT, level + 2, "{");
                WriteLine(writer, SOURCE_INDENT, level + 3, "m_parameter[index].Value = value;");
                WriteLine(writer, SOURCE_INDENT, level + 2, "}");
            }
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            writer.WriteLine();
            WriteLine(writer, SOURCE_INDENT, level + 1, "public Parameter Parameter { get { return m_parameter; } }");
            writer.WriteLine();
            WriteLine(writer, SOURCE_INDENT, level + 1, "protected Parameter m_parameter;");
            WriteLine(writer, SOURCE_INDENT, level, "}");
            writer.WriteLine();

            WriteLine(writer, SOURCE_INDENT, level, "public " + m_name + "Class" + " " + m_name + ";");
        }
        private void WriteCSharpArray(StreamWriter writer, int level)
        {
            // Structures choose the variable or fixed form by whether the counts differ; simple
            // types become a helper property with a private setter, assigned by the construction
            // code.
            if(IsStructure)
            {
                // Structure
                if (m_minCount != m_maxCount)
                {
                    WriteCSharpVariableArray(writer, level);
                }
                else
                {
                    WriteCSharpFixedArray(writer, level);
                }
            }
            else
            {
                WriteLine(writer, SOURCE_INDENT, level, "public ParameterSimpleTypeArrayHelper<" + CSharpType + "> " + m_name + " { get; private set; }");
            }
        }
        private void WriteCSharpArrayMember(StreamWriter writer, int level)
        {
            // Only variable-length arrays need the backing list; fixed arrays use their nested
            // class.
            if (m_minCount != m_maxCount)
            {
                WriteLine(writer, SOURCE_INDENT, level, "private List<" + CSharpType + "> " + m_name + "List;");
            }
        }

        public void WriteAccessor(StreamWriter writer, int level)
        {
            // Writes the braces of a property that reads and writes the named Parameter's Value.
            // For arrays the body becomes an int indexer over element [index], so level is raised
            // for the inner lines and lowered again before the closing brace.
            WriteLine(writer, SOURCE_INDENT, level, "{");
            if(IsArray)
            {
                WriteLine(writer, SOURCE_INDENT, level + 1, "" + CSharpType + " this[int index]");
                WriteLine(writer, SOURCE_INDENT, level + 1, "{");
                level++;
            }
            WriteLine(writer, SOURCE_INDENT, level + 1, "get");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            Write(writer, SOURCE_INDENT, level + 2, "return (" + CSharpType + ")m_parameter[\"" + m_name + "\"]");
            if(IsArray)
            {
                writer.Write("[index]");
            }
            writer.WriteLine(".Value;");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            WriteLine(writer, SOURCE_INDENT, level + 1, "set");
            WriteLine(writer, SOURCE_INDENT, level + 1, "{");
            Write(writer, SOURCE_INDENT, level + 2, "m_parameter[\"" + m_name + "\"]");
            if (IsArray)
            {
                writer.Write("[index]");
            }
            writer.WriteLine(".Value = value;");
            WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            if(IsArray)
            {
                level--;
                WriteLine(writer, SOURCE_INDENT, level + 1, "}");
            }
            WriteLine(writer, SOURCE_INDENT, level, "}");
        }
    }
}
