/*
 * Builds and queries a tree of display objects parsed from XML, where each object is itself the
 * list of its child objects. Parse picks a subclass by element name and checks that the parent's
 * node type is allowed. Each constructor in turn feeds its XML children back through Add, which
 * recurses down the tree. Parent links and the root's Metadata are held through weak references,
 * so the caller must keep the root and the metadata alive. SectionStr, StructureStr, Section,
 * Structure, Metadata, Condition and GetVariable all climb the Parent chain, so a metadata lookup
 * only finds anything once the root's Metadata has been set. GetValue resolves a string to an
 * expression, a variable, a metadata value, a legacy enum entry or a plain number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;

namespace RalnoZa
{
    /// <summary>
    /// Serializable Metadata Display type. This class and all subclass instances are created from
    /// an xml file and may be serialized.
    /// </summary>
    [Serializable()]
    public partial class MetadataDisplayObject : List<MetadataDisplayObject>
    {
        #region Constructors

        /// <summary>
        /// Constructor - create a MetadataDisplayObject and all its child objects using an Xml node
        /// </summary>
        /// <param name="parent">Parent MetadataDisplayObject</param>
        /// <param name="type">Type of node</param>
        /// <param name="node">XmlNode describing this object</param>
        public MetadataDisplayObject(MetadataDisplayObject parent, NodeTypes type, XmlNode node, bool hasChildren)
        {
            // Parent is set before any child is parsed, so children built by Add below can already
            // climb from this object. The link is weak, so the parent stays alive only while
            // something else holds it, such as the caller or the list of its own parent.
            Parent = parent;
            m_type = type;

            //Store relevant attributes
            m_outerXml = node.OuterXml;
            // The last argument in each call is the default handed to Utilities.GetAttribute. From
            // XML, an object gets the Legacy metadata type, no bold or underline, left alignment,
            // height -1, size 1, 6 decimal places, span 1 and ShowIndex true.
            m_metadataType = Utilities.GetAttribute<Attributes, MetadataTypes>(Attributes.MetadataType, node, MetadataTypes.Legacy);
            m_name = Utilities.GetAttribute<Attributes>(Attributes.Name, node);
            m_title = Utilities.GetAttribute<Attributes>(Attributes.Title, node);
            m_text = Utilities.GetAttribute<Attributes>(Attributes.Text, node);
            m_bold = Utilities.GetAttribute<Attributes, bool>(Attributes.Bold, node, false);
            m_underline = Utilities.GetAttribute<Attributes, bool>(Attributes.Underline, node, false);
            m_alignment = Utilities.GetAttribute<Attributes, AlignmentTypes>(Attributes.Alignment, node, AlignmentTypes.Left);
            m_height = Utilities.GetAttribute<Attributes, int>(Attributes.Height, node, -1);
            m_size = Utilities.GetAttribute<Attributes, int>(Attributes.Size, node, 1);
            m_displayLine = Utilities.GetAttribute<Attributes, bool>(Attributes.Line, node, false);
            m_sectionStr = Utilities.GetAttribute<Attributes>(Attributes.Section, node);
            m_structureStr = Utilities.GetAttribute<Attributes>(Attributes.Structure, node);
            m_places = Utilities.GetAttribute<Attributes, int>(Attributes.Places, node, 6);
            m_span = Utilities.GetAttribute<Attributes, int>(Attributes.Span, node, 1);
            // The condition gets this object as its owner and only the raw Condition attribute
            // string. Condition below evaluates it against the ancestor chain.
            m_condition = new MetadataCondition(this, Utilities.GetAttribute<Attributes>(Attributes.Condition, node));
            m_array = Utilities.GetAttribute<Attributes>(Attributes.Array, node);
            m_arrayStart = Utilities.GetAttribute<Attributes>(Attributes.ArrayStart, node);
            m_refPoints = Utilities.GetAttribute<Attributes>(Attributes.ReferencePoints, node);
            m_distWtVect = Utilities.GetAttribute<Attributes>(Attributes.DistWeightVect, node);
            m_luxIndex = Utilities.GetAttribute<Attributes>(Attributes.LuxIndex, node);
            m_columns = Utilities.GetAttribute<Attributes>(Attributes.Columns, node);
            // Unlike the other members, the expression is built from the whole node rather than
            // from a single attribute.
            m_expression = new MetadataExpression(this, node);
            // This starts empty and is filled only when Add meets a child element that parses to a
            // MetadataVariable.
            m_variables = new List<MetadataVariable>();
            m_count = Utilities.GetAttribute<Attributes>(Attributes.ArrayCount, node);
            m_arrayCond = Utilities.GetAttribute<Attributes>(Attributes.ArrayCondition, node);
            m_showIndex = Utilities.GetAttribute<Attributes, bool>(Attributes.ShowIndex, node, true);

            // The background is inherited before the attribute is read, so the inherited colour
            // becomes the default. For example, a panel under a display with a red Background and
            // no Background of its own turns red, while a root with no attribute is white.
            if (parent != null)
            {
                m_background = parent.m_background;
            }
            else
            {
                m_background = new QCColor(255, 255, 255); //White
            }
            m_background = Utilities.GetAttribute<Attributes, QCColor>(Attributes.Background, node, m_background);

            // MetadataDisplayValue passes false here, so any XML children of a value element are
            // never parsed.
            if (hasChildren)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Each child goes through Add(XmlNode), which reports a failing child and
                    // carries on with the next one. A child whose name matches no node type, such
                    // as a comment node named #comment, makes Parse return null and is skipped.
                    Add(child);
                }
            }
        }

        /// <summary>
        /// Copy constructor for a MetadataDisplayObject and all of its child objects.
        /// </summary>
        /// <param name="parent">new parent MetadataDisplayObject</param>
        /// <param name="rhs">object instance to copy</param>
        public MetadataDisplayObject(MetadataDisplayObject parent, MetadataDisplayObject rhs)
        {
            // This deep copy gives the condition, the expression, the variables and the children
            // the new object as owner. m_metadata is not copied, so a copied root returns null
            // from Metadata until that property is set again.
            Parent = parent;
            m_type = rhs.m_type;
            m_outerXml = rhs.m_outerXml;
            m_metadataType = rhs.m_metadataType;
            m_name = rhs.m_name;
            m_title = rhs.m_title;
            m_text = rhs.m_text;
            m_bold = rhs.m_bold;
            m_underline = rhs.m_underline;
            m_alignment = rhs.m_alignment;
            m_height = rhs.m_height;
            m_size = rhs.m_size;
            m_displayLine = rhs.m_displayLine;
            m_sectionStr = rhs.m_sectionStr;
            m_structureStr = rhs.m_structureStr;
            m_places = rhs.m_places;
            m_span = rhs.m_span;
            m_condition = new MetadataCondition(this, rhs.m_condition);
            m_expression = new MetadataExpression(this, rhs.m_expression);
            m_variables = new List<MetadataVariable>();
            m_background = rhs.m_background;
            m_array = rhs.m_array;
            m_arrayStart = rhs.m_arrayStart;
            m_refPoints = rhs.m_refPoints;
            m_distWtVect = rhs.m_distWtVect;
            m_luxIndex = rhs.m_luxIndex;
            m_columns = rhs.m_columns;
            m_count = rhs.m_count;
            m_arrayCond = rhs.m_arrayCond;
            m_showIndex = rhs.m_showIndex;

            // Variables are copied with the new object as parent, so the copies resolve names
            // through the copy's own ancestors.
            foreach (MetadataVariable v in rhs.m_variables)
            {
                m_variables.Add(new MetadataVariable(this, v));
            }

            // Clone is virtual, so each child keeps its subclass; MetadataDisplayValue, for
            // example, returns a new MetadataDisplayValue. Variables are not in this list, so they
            // are not copied twice.
            foreach (MetadataDisplayObject rv in rhs)
            {
                Add(rv.Clone(this));
            }
        }

        /// <summary>
        /// Constructor - create an empty MetadataDisplayObject and all its child objects.
        /// </summary>
        /// <param name="parent">Parent MetadataDisplayObject</param>
        /// <param name="type">Type of node</param>
        public MetadataDisplayObject(MetadataDisplayObject parent, NodeTypes type)
        {
            // This builds an object that has no XML behind it. The defaults differ from the XML
            // constructor: size is -1 rather than 1. Places is not assigned, so it keeps the int
            // default of 0. The metadata type keeps the enum default, Any, rather than Legacy.
            Parent = parent;
            m_type = type;
            //Store relevant attributes
            m_outerXml = "";
            m_name = null;
            m_title = null;
            m_text = null;

            m_bold = false;
            m_underline = false;
            m_alignment = AlignmentTypes.Left;
            m_height = -1;
            m_size = -1;
            m_displayLine = false;
            m_sectionStr = null;
            m_structureStr = null;
            m_span = 1;

            m_condition = new MetadataCondition(this);
            m_expression = new MetadataExpression(this);

            m_variables = new List<MetadataVariable>();
            m_array = null;
            m_arrayStart = null;
            m_refPoints = null;
            m_distWtVect = null;
            m_luxIndex = null;
            m_columns = null;
            m_count = null;
            m_arrayCond = null;
            m_showIndex = true;

            // No attribute can override the background here, so it is exactly the parent's colour,
            // or white for a root.
            if (parent != null)
            {
                m_background = parent.m_background;                
            }
            else
            {
                 m_background = new QCColor(255, 255, 255); //White
            }
        }
        #endregion

        #region Public member functions

        /// <summary>
        /// Add a child MetadataDisplayObject to this object's collection.
        /// </summary>
        /// <param name="node">XmlNode describing this object</param>
        /// <returns>MetadataDisplayObject created, or null.</returns>
        public MetadataDisplayObject Add(XmlNode node)
        {
            // The result stays null when Parse throws, so the caller gets null both for an unknown
            // element name and for a rejected one.
            MetadataDisplayObject mdo = null;

            // An exception from Parse, such as a parent-type ArgumentException or a failure in a
            // child constructor, is shown to the user and swallowed. Construction of the
            // surrounding tree therefore continues.
            try
            {
                mdo = Parse(this, node);

                if (mdo != null)
                {
                    // This compares exact runtime types, so only objects whose class is precisely
                    // MetadataVariable go to the variable list instead of the child list.
                    if (mdo.GetType() == typeof(MetadataVariable))
                    {
                        m_variables.Add((MetadataVariable)mdo);
                    }
                    else
                    {
                        // The argument is a MetadataDisplayObject, so this resolves to List.Add
                        // and does not call this method again.
                        this.Add(mdo);
                    }
                }
            }
            catch (Exception e)
            {
                Message.Show("Error adding child Metadata Display Object: " + e.Message + ".\nXML: " + node.OuterXml);
            }

            return mdo;
        }

        /// <summary>
        /// Element names are matched case-insensitively against the NodeTypes names. For example,
        /// &lt;panel&gt; and &lt;PANEL&gt; both build a MetadataPanel. Panel, Chart and Grid need a
        /// Display, Panel or Row parent, Line needs a Chart, Point needs a Line and Row needs a
        /// Grid. A Display must have no parent. Value, Check, Variable and CCTColorMap accept any
        /// parent, including none. Any other name, including MetadataDisplays, returns null.
        /// </summary>
        public static MetadataDisplayObject Parse(MetadataDisplayObject parent, XmlNode node)
        {
            MetadataDisplayObject mdo = null;

            if (node.Name.ToLower() == NodeTypes.Display.ToString().ToLower())
            {
                if (parent != null)
                {
                    throw new ArgumentException("Metadata Display may not have a parent object");
                }

                mdo = new MetadataDisplay(node);
            }
            else if (node.Name.ToLower() == NodeTypes.Panel.ToString().ToLower())
            {
                if (parent == null || (parent.Type != NodeTypes.Display && parent.Type != NodeTypes.Panel && parent.Type != NodeTypes.Row))
                {
                    throw new ArgumentException("Metadata Display Panel parent must be a Display, Panel, or Grid Row");
                }

                mdo = new MetadataPanel(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Chart.ToString().ToLower())
            {
                if (parent == null || (parent.Type != NodeTypes.Display && parent.Type != NodeTypes.Panel && parent.Type != NodeTypes.Row))
                {
                    throw new ArgumentException("Metadata Display Chart parent must be a Display, Panel, or Grid Row");
                }

                mdo = new MetadataChart(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Line.ToString().ToLower())
            {
                if (parent == null || parent.Type != NodeTypes.Chart)
                {
                    throw new ArgumentException("Metadata Display Line parent must be a Chart");
                }

                mdo = new MetadataLine(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Point.ToString().ToLower())
            {
                if (parent == null || parent.Type != NodeTypes.Line)
                {
                    throw new ArgumentException("Metadata Display Point parent must be a Line");
                }

                mdo = new MetadataPoint(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Grid.ToString().ToLower())
            {
                if (parent == null || (parent.Type != NodeTypes.Display && parent.Type != NodeTypes.Panel && parent.Type != NodeTypes.Row))
                {
                    throw new ArgumentException("Metadata Display Grid parent must be a Display, Panel, or Grid Row");
                }

                mdo = new MetadataGrid(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Row.ToString().ToLower())
            {
                if (parent == null || parent.Type != NodeTypes.Grid)
                {
                    throw new ArgumentException("Metadata Display Row parent must be a Grid");
                }

                mdo = new MetadataRow(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Separator.ToString().ToLower())
            {
                if (parent == null || (parent.Type != NodeTypes.Grid && parent.Type != NodeTypes.Row))
                {
                    throw new ArgumentException("Metadata Display Separator parent must be a Grid or Row");
                }

                // The same Separator element becomes a whole row inside a grid and a single cell
                // inside a row. In the cell case, MetadataDisplayValue sets IsSeparator because
                // the node name is Separator.
                if (parent.Type == NodeTypes.Grid)
                {
                    mdo = new MetadataRow(parent, node);
                }
                else
                {
                    mdo = new MetadataDisplayValue(parent, node);
                }
            }
            else if (node.Name.ToLower() == NodeTypes.Value.ToString().ToLower())
            {
                mdo = new MetadataDisplayValue(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Check.ToString().ToLower())
            {
                mdo = new MetadataCheck(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.Variable.ToString().ToLower())
            {
                mdo = new MetadataVariable(parent, node);
            }
            else if (node.Name.ToLower() == NodeTypes.CCTColorMap.ToString().ToLower())
            {
                mdo = new MetadataCCTColorMap(parent, node);
            }            

            return mdo;
        }

        /// <summary>
        /// Metadata that this MetadataDisplayObject was created with.
        /// </summary>
        public IMetadata Metadata
        {
            // Every object except the root forwards to its parent, so only the root's stored
            // reference is ever returned. A value set on an object with a live parent is stored
            // but not read back. Because the reference is weak, the getter returns null once the
            // metadata has been collected.
            get
            {
                //Only the left-most parent has a Metadata object
                if (Parent != null)
                {
                    return Parent.Metadata;
                }
                else //Parent is null, so no parent - therefore the object belongs here.
                {       
                    if (m_metadata != null && m_metadata.IsAlive)
                        return m_metadata.Target as IMetadata;
                    return null;
                } 
            }
            set 
            {
                m_metadata = (value != null) ? new WeakReference(value) : null;
            }
        }

        /// <summary>
        /// Gets/sets the parent MetadataDisplayObject for this object.
        /// </summary>
        public MetadataDisplayObject Parent
        {
            get
            {   
                // A collected parent reads as null, so the object then behaves like a root and
                // answers Metadata from its own m_metadata.
                if (m_parent == null || m_parent.IsAlive == false)
                    return null;

                return m_parent.Target as MetadataDisplayObject;
            }
            set 
            {
                m_parent = (value != null) ? new WeakReference(value) : null;
            }
        }

        /// <summary>
        /// Metadata type that this object applies to: Any, Legacy, Spectra.
        /// </summary>
        public MetadataTypes MetadataType
        {
            get 
            {
                return m_metadataType;
            }
        }

        /// <summary>
        /// Name of this MetadataDisplayObject
        /// </summary>
        public string Name
        {
            get 
            { 
                return m_name; 
            }
        }

        /// <summary>
        /// Title of this object's display
        /// </summary>
        public string Title
        {
            get 
            { 
                return m_title; 
            }
        }

        /// <summary>
        /// Text associate to this object
        /// </summary>
        public string Text
        {
            get 
            { 
                return m_text; 
            }
        }

        /// <summary>
        /// Whether the data or header text of this object is bold in display.
        /// </summary>
        public bool Bold
        {
            get 
            { 
                return m_bold; 
            }
        }

        /// <summary>
        /// Whether the data or header text of this object is underlined in display.
        /// </summary>
        public bool Underline
        {
            get 
            { 
                return m_underline; 
            }
        }

        /// <summary>
        /// Alignment type (Left, Right, Center)
        /// </summary>
        public AlignmentTypes Alignment
        {
            get 
            { 
                return m_alignment; 
            }
        }

        /// <summary>
        /// Height;  of this object's display
        /// </summary>
        public int Height
        {
            // Both constructors default this to -1 when no Height is given.
            get 
            { 
                return m_height; 
            }
        }

        /// <summary>
        /// Size of the item font, depending on the object and its parent (0 = default).
        /// Also used as the grid, panel and chart line width size.
        /// </summary>
        public int Size
        {
            // The XML constructor defaults this to 1, and the empty constructor to -1.
            get
            {
                return m_size;
            }
        }

        /// <summary>
        /// Whether a separator line is to displayed below this object.
        /// </summary>
        public bool DisplayLine
        {
            get 
            { 
                return m_displayLine; 
            }
        }

        /// <summary>
        /// Number of decimal places to display.
        /// </summary>
        public int Places
        {
            // MetadataDisplayValue.ValueString reformats a double only when it has more decimals
            // than this. For example, with Places 2, 3.14159 becomes "3.14" through format F2,
            // while 3.1 is left as "3.1".
            get 
            { 
                return m_places; 
            }
        }

        /// <summary>
        /// Type of MetadataDisplayObject.
        /// </summary>
        public NodeTypes Type
        {
            get
            {
                return m_type;
            }
        }

        /// <summary>
        /// QCColor value representing the background of the window.
        /// </summary>
        public QCColor Background
        {
            get
            {
                return m_background;
            }
        }

        /// <summary>
        /// Metadata section to search for sub-objects in.
        /// </summary>
        public string SectionStr
        {
            get
            {
                // The nearest non-null Section attribute up the chain wins. For example, a value
                // under a panel with Section="Stats" and no Section of its own yields "Stats".
                string section = m_sectionStr;
                if (section == null && Parent != null)
                    section = Parent.SectionStr;
                return section;
            }
        }

        /// <summary>
        /// Metadata structure name to search for sub-objects in.
        /// </summary>
        public string StructureStr
        {
            get
            {
                string structure = m_structureStr;
                if (structure == null && Parent != null)
                    structure = Parent.StructureStr;
                return structure;
            }
        }

        /// <summary>
        /// MetadataObject representing the structure tha contains objects specified by this object.
        /// </summary>
        /// <remarks>
        /// Recursive function to get the first instance that is not null.
        /// </remarks>
        public MetadataObject Structure
        {
            // The structure name is looked up inside the section this object resolves to, even
            // when that name was inherited from an ancestor. For example, a panel with
            // Section="Stats" and Structure="Grid" makes its children return section["Grid"]. A
            // failed lookup is swallowed and gives null, and so does a missing section.
            get
            {
                MetadataObject structure = null;
                MetadataObject section = Section;

                if (section != null)
                {
                    string struct_str = StructureStr;

                    if (struct_str != null)
                    {
                        try
                        {
                            structure = section[struct_str];
                        }
                        catch
                        {
                            //no exception - just continue...
                        }
                    }
                    else if (Parent != null)
                    {
                        structure = Parent.Structure;
                    }
                }

                return structure;
            }
        }

        /// <summary>
        /// MetadataObject representing the section that contains objects specified by this object.
        /// </summary>
        /// <remarks>
        /// Recursive function to get the string that is not null.
        /// </remarks>
        public MetadataObject Section
        {
            // The section can only be found once the root's Metadata is set; otherwise the result
            // is null. The nearest Section string up the chain is passed to the metadata's Find.
            get
            {
                MetadataObject section = null;

                if (Metadata != null)
                {
                    IMetadata md = Metadata;
                    string sectionStr = SectionStr;

                    if (sectionStr != null)
                    {
                        section = md.Find(sectionStr);
                    }
                    else if(Parent != null)
                    {
                        section = Parent.Section;
                    }
                }

                return section;
            }
        }

        /// <summary>
        /// Return the span of the row or column group.
        /// </summary>
        public int Span
        {
            get
            {
                return m_span;
            }
        }

        /// <summary>
        /// Return the condition statement, or null.
        /// </summary>
        public string ConditionStr
        {
            get
            {
                return m_condition.Condition;
            }
        }

        /// <summary>
        /// Evaluate the condition of this object and all of its parents.
        /// </summary>
        public bool Condition
        {
            // Conditions combine with AND from this object upward, but the climb stops at an
            // object whose grandparent is null, so the root's own condition is never consulted.
            // For a display, panel and value chain, the value asks the panel, and the panel
            // evaluates only itself. A false parent skips evaluation of this object's own
            // condition.
            get
            {
                bool cond = true;

                //If not a null display, check parent
                if (this.Parent != null && Parent.Parent != null)
                {
                    cond = this.Parent.Condition;
                }

                //If parent is good, check condition
                if (cond)
                {
                    cond = m_condition.Evaluate;
                }

                return cond;
            }
        }
        #endregion

        #region Theatre specific stuff

        /// <summary>
        /// Metadata array that this group applies.
        /// </summary>
        public string Array
        {
            // GetValue uses this as a prefix for metadata names, and MetadataDisplayValue passes
            // it into GetValue and the expression evaluation.
            get
            {
                return m_array;
            }
        }

        public string ArrayStart
        {
            get
            {
                return m_arrayStart;
            }
        }

        public string ReferencePoints
        {
            get
            {
                return m_refPoints;
            }
        }

        public string DistWeightVect
        {
            get
            {
                return m_distWtVect;
            }
        }

        public string LuxIndex
        {
            get
            {
                return m_luxIndex;
            }
        }

        /// <summary>
        /// Number of columns to display in this group.
        /// </summary>
        public string Columns
        {
            get
            {
                return m_columns;
            }
        }

        /// <summary>
        /// Count of the metadata array represented by this row, or string representing multiple
        /// </summary>
        public string ArrayCount
        {
            get
            {
                return m_count;
            }
        }

        /// <summary>
        /// Constraint to determine if this iteration of a metadata array should be displayed
        /// </summary>
        public string ArrayCondition
        {
            get
            {
                return m_arrayCond;
            }
        }

        /// <summary>
        /// Indicates whether or not to add a counter to display the array index of each 
        /// column generated from a MetadataArray.
        /// </summary>
        public bool ShowIndex
        {
            // Both constructors without an XML source set this to true, as does a missing
            // ShowIndex attribute.
            get
            {
                return m_showIndex;
            }
        }
        #endregion

        /// <summary>
        /// Only direct children are searched, and variables are not among them. The match ignores
        /// case and the first child found wins. When no child matches, the indexer throws
        /// KeyNotFoundException instead of returning null.
        /// </summary>
        public MetadataDisplayObject this[string name]
        {
            get
            {
                MetadataDisplayObject ret = null;

                foreach (MetadataDisplayObject mdo in this)
                {
                    if (mdo.Name.ToLower() == name.ToLower())
                    {
                        ret = mdo;
                        break;
                    }
                }

                if (ret == null)
                    throw new KeyNotFoundException();

                return ret;
            }
        }

        public MetadataVariable GetVariable(string valueStr)
        {
            MetadataVariable ret = null;

            // The lookup searches this object's variables first, then climbs through the parents
            // to the root. A variable whose Condition is false is skipped.
            foreach (MetadataVariable v in m_variables)
            {
                // Since the first match wins, a variable defined nearer to this object shadows one
                // of the same name higher up. A variable whose condition is false lets a
                // same-named variable on an ancestor be used instead.
                if (v.Name.ToLower() == valueStr.ToLower() && v.Condition)
                {
                    ret = v;
                    break;
                }
            }

            if (ret == null && Parent != null)
            {
                //try parents collection
                ret = Parent.GetVariable(valueStr);
            }

            return ret;
        }

        /// <summary>
        /// The string is resolved in this order: an expression, then a variable, then a metadata
        /// object, then for legacy metadata an Enum.Member or Bitmask.Member pair, and finally a
        /// plain number. Null is returned when every step fails or when valueStr is null.
        /// </summary>
        public object GetValue(string valueStr, int index1, int index2, bool enumAsString, string array)
        {
            object val = null;
            MetadataObject mo = null;

            if (valueStr != null)
            {
                // A string whose first non-space character is '(' counts as an expression. An
                // empty or all-space string makes the [0] index throw IndexOutOfRangeException,
                // which this method does not catch.
                if (valueStr.Trim()[0] == '(')
                {
                    // Evaluate takes the string by ref, so it gets a local copy rather than
                    // valueStr itself.
                    string value = (string)valueStr.Clone();
                    val = m_expression.Evaluate(ref value, index1, index2, array);
                }
                else //not an expression
                {
                    MetadataVariable mdVar = GetVariable(valueStr);

                    if (mdVar != null)
                    {
                        //override with variable value
                        val = mdVar.GetValue(index1, index2);
                    }
                    else
                    {
                        //get metadata object
                        if (array != null)
                        {
                            // The array name is joined with a dot. For example, Array "Zones" with
                            // valueStr "Gain" looks up "Zones.Gain".
                            mo = GetMetadataValue(array + "." + valueStr);
                        }
                        else
                        {
                            mo = GetMetadataValue(valueStr);
                        }

                        //check object
                        if (mo != null)
                        {
                            //convert to double, or string if enum
                            //if text string set then return it.
                            try
                            {
                                // enumAsString picks the entry's Text instead of its Value for
                                // enum objects. Indexes are used according to the shape of the
                                // object: a two-dimensional object uses both, an array uses only
                                // index1, and a scalar ignores both. Any exception, such as an
                                // index outside the array, is shown and leaves val null.
                                if (mo.IsEnum && enumAsString)
                                {
                                    if (mo.IsTwoDimensional)
                                        val = mo[index1][index2].Text;
                                    else if (mo.IsArray)
                                        val = mo[index1].Text;
                                    else
                                        val = mo.Text;
                                }
                                else
                                {
                                    if (mo.IsTwoDimensional)
                                        val = mo[index1][index2].Value;
                                    else if (mo.IsArray)
                                        val = mo[index1].Value;
                                    else                                        
                                        val = mo.Value;
                                }
                            }
                            catch (Exception e)
                            {
                                Message.Show(e.Message);
                            }
                        }
                        else if (Metadata.Format == MetadataFormat.Legacy)
                        {
                            //Check for Enums and Bitmasks - get them as string values
                            LegacyMetadata md = Metadata as LegacyMetadata;
                            // Only names of exactly two dot-separated parts are tried as
                            // Type.Member. The enum table is searched first, then the bitmask
                            // table, and a failed lookup in either one is swallowed.
                            string[] valStrArr = valueStr.Split(new char[] { '.' });

                            if (valStrArr.Length == 2)
                            {
                                CustomEnumType enumType = null;

                                try
                                {
                                    enumType = md.Enums[valStrArr[0]];
                                }
                                catch
                                { }

                                if (enumType == null)
                                {
                                    try
                                    {
                                        enumType = md.Bitmasks[valStrArr[0]];
                                    }
                                    catch
                                    { }
                                }

                                // A two-part string that names no enum or bitmask may still be a
                                // decimal number. For example, "1.5" splits into "1" and "5",
                                // matches no type, and then parses to 1.5.
                                if (enumType == null)
                                {
                                    //Maybe its a number...
                                    double d = 0;
                                    if (Double.TryParse(valueStr, out d))
                                    {
                                        val = d;
                                    }
                                }
                                else
                                {
                                    // A member missing from a known type is swallowed here, so val
                                    // stays null and the number parse below gets the last try.
                                    try
                                    {
                                        val = enumType[valStrArr[1]];
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                        //parsing bitmasks and enums
                        if (mo == null && val == null)
                        {
                            //Maybe its a number... last chance
                            double d = 0;
                            if (Double.TryParse(valueStr, out d))
                            {
                                val = d;
                            }
                        }
                    }
                }
            }

            return val;
        }

        /// <summary>
        /// The search narrows from the most specific scope available: the structure first, then the
        /// section, then the whole metadata. An expression string returns null. An empty string
        /// throws inside the try, so the error is shown and null is returned.
        /// </summary>
        public MetadataObject GetMetadataValue(string valueStr)
        {
            MetadataObject val = null;

            try
            {
                if (valueStr != null && valueStr.Trim()[0] != '(')
                {
                    //not a constant/expression
                    MetadataObject structure = this.Structure;

                    if (structure != null)
                    {
                        val = structure.Find(valueStr);
                    }
                    else
                    {
                        MetadataObject section = this.Section;

                        if (section != null)
                        {
                            val = section.Find(valueStr);
                        }
                        else if (Metadata != null)
                        {
                            //assume there is no section
                            val = Metadata.Find(valueStr);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Message.Show(e.Message);
            }

            return val;
        }

        /// <summary>
        /// An attribute that is missing returns def without any message. A LineType name is tried
        /// first. Otherwise the named type constants map to Line or Scatter, and an unrecognised
        /// string is reported and keeps def. For example, "GrayZone" gives Line when it is not
        /// itself a LineType name, while "SAInfo" gives Scatter.
        /// </summary>
        public LineType GetAttribute<T>(T attribute, XmlNode node, LineType def)
        {
            LineType value = def;
            string valueStr = Utilities.GetAttribute<T>(attribute, node);

            if (valueStr != null)
            {
                LineType lt = def;

                if (Enum.TryParse(valueStr, out lt))
                {
                    value = lt;
                }
                else if (valueStr.ToLower() == GRAY_ZONE_TYPE.ToLower())
                {
                    value = LineType.Line;
                }
                else if (valueStr.ToLower() == MISLEADING_TYPE.ToLower()
                    || valueStr.ToLower() == ZONE_TYPE.ToLower()
                    || valueStr.ToLower() == SA_INFO_TYPE.ToLower()
                    || valueStr.ToLower() == MESH_TYPE.ToLower()
                    || valueStr.ToLower() == MESH_VERTICES.ToLower())
                {
                    value = LineType.Scatter;
                }
                else if (valueStr.ToLower() == GRID_STATS_TYPE.ToLower()
                    || valueStr.ToLower() == SPECTRA_GRID.ToLower())
                {
                    value = LineType.Line;
                }
                else if (valueStr.ToLower() == GREEN_ZONE_TYPE.ToLower())
                {
                    value = LineType.Scatter;
                }
                else if (valueStr.ToLower() == DIST_WEIGHT_VECT.ToLower())
                {
                    value = LineType.Scatter;
                }
                else
                {
                    Message.Show("Unknown Chart Line type (" + valueStr + ") found.\nXML: " + node.OuterXml);
                }
            }

            return value;
        }

        /// <summary>
        /// The members are the attribute keys passed to Utilities.GetAttribute by this class and
        /// its subclasses.
        /// </summary>
        public enum Attributes
        {   //General attributes
            MetadataType, Section, Structure, Name, Title, Value, Type, Height, Text, 
            Bold, Underline, Alignment, Condition, Places, Marker, MarkerSize, Color, Palette,  
            Min, Max, X, Y, XMin, YMin, XMax, YMax, XDecimalPlaces, YDecimalPlaces, XTitle, YTitle,  
            Background, Border, Size, Distance, DistanceLeft, DistanceTop, TrailingZeros, IgnoreZeros, 
            PointLabel, TopDown, FixedDimensions, OutlierColors, DecisionColors, OutlierMap, DecisionMap,
            //Grid Stats attributes
            Delta, Left, Top, RightUpper, RightLower, BottomUpper, BottomLower, 
            YInterceptLower, YInterceptUpper, Slope, RGCenter, BGCenter, 
            //SpectraData attributes
            WidthArray, HeightArray, ZoneCount, ZoneArray, VertexArray, GainArray, 
            //CCT Color Map attributes
            StatsCount, StatsData, 
            //display attributes
            Span, Line, Array, ArrayStart, Columns, ArrayCount, ArrayCondition, ShowIndex, 
            //Theatre Specific region information 
            ReferencePoints, DistWeightVect, LuxIndex,
            //Spectradata specific attributes
            LegendGroup,
        };

        public enum MetadataTypes { Any, Legacy, Spectra };
        public enum AlignmentTypes { Left, Right, Center };
        /// <summary>
        /// Parse matches element names against these names, ignoring case. MetadataDisplays has no
        /// branch there and only supplies NodeName.
        /// </summary>
        public enum NodeTypes { MetadataDisplays, Display, Panel, Chart, Line, Point, Grid, Row, Value, Check, Variable, Separator, CCTColorMap };
        public enum PanelTypes { Open, Closed, Resize, Scroll, Fixed, Splitter, Invalid};

        public static string NodeName { get { return NodeTypes.MetadataDisplays.ToString(); } }
        /// <summary>
        /// Each *_TYPE string is a chart line type recognised by GetAttribute, and each *_SERIES
        /// constant matches the LineType that GetAttribute maps the same name to. For example,
        /// GrayZone and GridStats map to Line, while MisleadingColor, GreenZone and DistWeightVect
        /// map to Scatter.
        /// </summary>
        public const string GRAY_ZONE_TYPE = "GrayZone";
        public const LineType GRAY_ZONE_SERIES = LineType.Line;
        public const string MISLEADING_TYPE = "MisleadingColor";
        public const string ZONE_TYPE = "SpectraZone";
        public const string SPECTRA_GRID = "SpectraGridStats";
        public const string SPECTRA_GRID_DEPTH_MAP = "SpectraGridStatsDepthMap";
        public const string DIST_WEIGHT_VECT = "DistWeightVect";
        public const string MESH_TYPE = "TriangleMesh";
        public const string MESH_VERTICES = "TriangleMeshVertices";
        public const LineType MISLEADING_SERIES = LineType.Scatter;
        public const string GREEN_ZONE_TYPE = "GreenZone";
        public const string GRID_STATS_TYPE = "GridStats";
        public const LineType GRID_STATS_SERIES = LineType.Line;
        public const LineType GREEN_ZONE_SERIES = LineType.Scatter;
        public const LineType DWV_SERIES = LineType.Scatter;
        public const string SA_INFO_TYPE = "SAInfo";

        /// <summary>
        /// Because the reference is weak, children never keep their parent alive, so a subtree
        /// detached from every strong owner loses its parent and acts as a root.
        /// </summary>
        protected WeakReference m_parent;// MetadataDisplayObject - not serializable because of possibly circular reference
        protected string m_outerXml;//serializlable
        protected MetadataTypes m_metadataType;//serializable
        protected string m_name;//serializable
        protected string m_title;//serializable
        protected string m_text;//serializable
        protected bool m_bold;//serializable
        protected bool m_underline;//serializable
        protected int m_height;//serializable
        protected int m_size;//serializable
        protected bool m_displayLine;//serializable
        protected int m_places;//serializable
        protected int m_span;//serializable
        protected AlignmentTypes m_alignment;//serializable
        protected NodeTypes m_type;//serializable
        /// <summary>
        /// This is read only on the root, through Metadata, and it is not copied by the copy
        /// constructor.
        /// </summary>
        protected WeakReference m_metadata;//not serializable because of possibly circular reference
        protected string m_sectionStr;//serializable
        protected string m_structureStr;//serializable
        protected MetadataCondition m_condition;//serializable
        protected MetadataExpression m_expression;//serializable
        /// <summary>
        /// The colour is fixed when the object is constructed, from the parent's colour at that
        /// moment or the Background attribute, and no setter exists.
        /// </summary>
        protected QCColor m_background;//serializable
        /// <summary>
        /// Variables are kept out of the child list, so the name indexer and enumeration of
        /// children never return them. GetVariable and the copy constructor read this list instead.
        /// </summary>
        protected List<MetadataVariable> m_variables;//serializable

        protected string m_array;//serializable
        protected string m_arrayStart;
        protected string m_columns;//serializable
        protected string m_count;//serializable
        protected string m_refPoints; //serializable         
        protected string m_distWtVect; //serializable
        protected string m_luxIndex; //serializable 
        protected string m_arrayCond;//serializable
        protected bool m_showIndex;  //serializable
    }    
}
