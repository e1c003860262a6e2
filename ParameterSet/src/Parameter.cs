/*
 * Holds a tree of typed values built over a ParameterData schema. Each node keeps its schema in
 * Base, a parent link and an ordered child collection, and array elements are built from the
 * array's own schema and told apart by their index. Build creates a tree, CopyFrom and Clone copy
 * values and subtrees, and XML or binary import fills values through the Value setter, which
 * converts each value to the schema type. Value, count and copy changes raise events on the node
 * and then on each ancestor in turn, unless a node's BlockACCEvent counter is above zero.
 * Defaults, tuning levels and ranges given as comma or whitespace separated lists are resolved per
 * element from the nearest array-element index. WriteXML writes the tree back out as an XML
 * document.
 */
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Text;
using System;

namespace RalnoZa
{
    /// <summary>
    /// One node of a value tree that mirrors a ParameterData schema node. Enumerating a Parameter
    /// yields its direct children in index order through the nested Enumerator.
    /// </summary>
    public class Parameter : IEnumerable
    {
        // Parameter Hierarchy
        protected Parameter m_parent;
        /// <summary>
        /// Stays null until a child is added or a count is set, so every reader checks for null,
        /// and Count reports 0 in that case.
        /// </summary>
        protected ParameterCollection m_children;
        /// <summary>
        /// Linked bound parameters set by UpdateRangeParameters from range hints; while one is set,
        /// MinValue or MaxValue reads that parameter's current value instead of m_minValue or
        /// m_maxValue.
        /// </summary>
        protected Parameter m_minParameter;
        protected Parameter m_maxParameter;

        // Value
        protected object m_value;
        /// <summary>
        /// Raw bounds from the schema, or from a two-token Range string. They may be null or the
        /// literal "unbounded", and they are converted to the parameter's type only when MinValue
        /// or MaxValue is read.
        /// </summary>
        protected object m_minValue;
        protected object m_maxValue;

        // Structure/Array element Index
        protected int m_index;
        protected int m_copyrightStart;
        protected int m_copyrightEnd;

        /// <summary>
        /// Nesting counter behind BlockACCEvent; events are suppressed while it is above zero, so
        /// every increment must be paired with exactly one decrement.
        /// </summary>
        protected int m_blockACCEvent;
        /// <summary>
        /// ORed with the schema flag in IsReadOnly, so it can add read-only status but cannot
        /// remove it.
        /// </summary>
        protected bool m_readOnlyOverride;
        /// <summary>
        /// Read and written through IsRestoring, which stores it only on module nodes.
        /// </summary>
        protected bool m_restoring;
        protected bool m_modified;

        /// <summary>
        /// Every module node at or below this node, filled by AddModule as modules register
        /// themselves. Initialize replaces this list with a fresh one, so the initializer here is
        /// overwritten in every constructor.
        /// </summary>
        protected List<Parameter> m_modules = new List<Parameter>();

        /// <summary>
        /// Set to Tuned by the Value setter on a real change, and set explicitly by SetTunedState
        /// and UpdateValue.
        /// </summary>
        protected ParameterData.TunedState m_tuned;
        protected ParameterData.LoadedState m_loaded;

        #region Public Static Member Functions

        /// <summary>
        /// Static counter read and advanced by Initialize, so each constructed Parameter gets the
        /// next ID in creation order.
        /// </summary>
        private static uint m_nextID = 0;

        /// <summary>
        /// Builds a small module by hand instead of through Build. The root gets a version child
        /// and an enable section, and the section gets one flag taken from the first child schema
        /// of the section. Each node is built with its parent already set, so module registration
        /// and hint processing can reach its ancestors, and the flag's value is then set from
        /// bool.ToString(), which the Value setter converts through GetValue.
        /// </summary>
        public static Parameter CreateEnableModule(bool value, bool readOnly)
        {
            ParameterData enableModuleData = ParameterData.CreateEnableModuleData(readOnly);
            ParameterData enableParam = enableModuleData.Find("enable_section");

            Parameter module = new Parameter(null, enableModuleData);
            Parameter versionParam = new Parameter(module, enableModuleData.Find("module_version"));
            Parameter enableSection = new Parameter(module, enableParam);
            // Indexing the section schema with 0 picks its first child schema, which becomes the
            // flag.
            Parameter enableFlag = new Parameter(module, enableParam[0]);

            module.AddChild(versionParam);
            module.AddChild(enableSection);
            // AddChild attaches only when the receiving node's schema is a structure, so the flag
            // is dropped silently if the section schema is not one.
            enableSection.AddChild(enableFlag);
            // This assignment goes through the setter with no block active, so a ValueChanged
            // event is raised on the flag and passed up through the section to the module.
            enableFlag.Value = value.ToString();

            return module;
        }

        /// <summary>
        /// Builds a root tree with no parent and index 0.
        /// </summary>
        public static Parameter Build(ParameterData baseParam)
        {
            return Build(null, baseParam, 0);
        }

        #endregion

        #region Private Constructor Functions

        private static Parameter Build(Parameter parent, ParameterData baseParam)
        {
            return Build(parent, baseParam, 0);
        }
        /// <summary>
        /// Creates the node, then blocks events on it while it fills in children. Arrays get
        /// MinCount elements through the Count setter, and any other schema gets one child built
        /// per child schema. Because events stop at the first blocked node, nothing raised inside
        /// the new subtree reaches the caller while it is being built.
        /// </summary>
        private static Parameter Build(Parameter parent, ParameterData baseParam, int index)
        {
            Parameter p = new Parameter(parent, baseParam, index);

            p.BlockACCEvent = true;
            if (p.IsArray)
            {
                // For example, MinCount 3 builds elements with indices 0, 1 and 2. This value
                // always passes the Count setter's MinCount..MaxCount check.
                p.Count = baseParam.MinCount;
            }
            else
            {
                foreach (ParameterData childParam in baseParam)
                {
                    // AddChild drops the child unless p is a structure, so children built for
                    // other kinds of schema are discarded.
                    p.AddChild(Build(p, childParam));
                }
            }
            // Balances the increment above; leaving it out would keep the new node blocked, so it
            // would never raise value or count events.
            p.BlockACCEvent = false;

            return p;
        }
        /// <summary>
        /// Copies from rhs while keeping the current parent and index.
        /// </summary>
        public void CopyFrom(Parameter rhs, bool triggerCopyEvent = true, bool triggerValueChangedEvent = false)
        {
            CopyFrom(m_parent, rhs, m_index, triggerCopyEvent, triggerValueChangedEvent);
        }
        /// <summary>
        /// Copies from rhs and moves this node under parent, keeping the current index.
        /// </summary>
        public void CopyFrom(Parameter parent, Parameter rhs, bool triggerCopyEvent = true, bool triggerValueChangedEvent = false)
        {
            CopyFrom(parent, rhs, m_index, triggerCopyEvent, triggerValueChangedEvent);
        }
        /// <summary>
        /// Copies the value, loaded state and raw bounds from temp, then redoes range and hint
        /// processing, then copies children. Arrays are resized to temp's count with count events
        /// suppressed and copied element by element. Structures match children by name and clone
        /// any child they lack. Child copies pass false for the copy event, so only this top-level
        /// call raises Copied.
        /// </summary>
        public void CopyFrom(Parameter parent, Parameter temp, int index, bool triggerCopyEvent = true, bool triggerValueChangedEvent = false)
        {
            if (m_parent != null && m_parent.m_parent != null)
            {
                // ProcessHints below subscribes to the grandparent again whenever range hints
                // apply, so the old subscription is removed first to avoid two handlers running
                // for each count change.
                m_parent.m_parent.ArrayCountChanged -= GrandparentParameter_ArrayCountChanged;
            }
            if (m_parent != parent)
            {
                m_parent = parent;
                // Registration adds this module to its own list and to every ancestor's list under
                // the new parent.
                if (this.IsModule)
                {
                    AddModule(this);
                }
            }

            if (triggerValueChangedEvent)
            {
                // Going through Value converts the value and, on a real change, marks the node
                // Tuned and raises ValueChanged; the else branch copies the raw object with no
                // conversion, tuned change or event.
                Value = temp.m_value;
            }
            else
            {
                m_value = temp.m_value;
            }
            m_loaded = temp.m_loaded;
            m_minValue = temp.m_minValue;
            m_maxValue = temp.m_maxValue;
            // Re-applies the schema range. When the range holds a single min,max pair this
            // overwrites the bounds just copied, and when it holds several entries it pushes
            // per-element ranges to the existing children.
            Range = Base.Range;
            ProcessHints();

            if (IsArray)
            {
                // Uses sync true and blockACC true, so sequence-array siblings are resized too but
                // no ArrayCountChanged comes from this resize; new elements are built from this
                // array's schema before their values are copied over.
                SetCount((int)temp.Count, true, true);
                for (int i = 0; i < temp.Count; i++)
                {
                    // Passing i as the index keeps each element's Name "[i]" in step with its
                    // position.
                    m_children[i].CopyFrom(this, temp.m_children[i], i, false, triggerValueChangedEvent);
                }
            }
            else
            {
                foreach (Parameter tempChild in temp)
                {
                    // Children are matched by Name, so a structure child present in temp but
                    // absent here is added as a clone instead of being skipped.
                    Parameter child = this.Find(tempChild.Name);
                    if (child != null)
                    {
                        child.CopyFrom(this, tempChild, false, triggerValueChangedEvent);
                    }
                    else
                    {
                        // The clone is parented to this node and keeps temp's child index.
                        AddChild(tempChild.Clone(this));
                    }
                }
            }

            if (triggerCopyEvent)
            {
                // Copied is raised on this node and then on each ancestor, always with this node
                // as the target and temp as the source.
                TriggerCopyFromEvent(this, temp);
            }
        }
        /// <summary>
        /// Climbs to the root of module's tree and resolves temp's Path from there, so module can
        /// be any node of the target tree as long as both roots share a name. Only the raw value
        /// and tuned state are copied: there is no conversion, no event and no change to children.
        /// The handler is unsubscribed so that ProcessHints subscribes it only once.
        /// </summary>
        public static void UpdateValue(Parameter module, Parameter temp)
        {
            Parameter root = module;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            Parameter param = root.FromPath(temp.Path);
            if (param != null)
            {
                param.m_value = temp.m_value;
                param.m_tuned = temp.m_tuned;
                if (param.m_parent != null && param.m_parent.m_parent != null)
                {
                    param.m_parent.m_parent.ArrayCountChanged -= param.GrandparentParameter_ArrayCountChanged;
                }
                param.ProcessHints();
            }
        }
        /// <summary>
        /// Resolves temp's Path from module itself rather than from the root, then copies the whole
        /// subtree without raising Copied or ValueChanged. Array sizes follow temp with count
        /// events suppressed.
        /// </summary>
        public static void UpdateArrayCount(Parameter module, Parameter temp)
        {
            Parameter param = module.FromPath(temp.Path);
            if (param != null)
            {
                param.CopyFrom(temp, false, false);
            }
        }
        /// <summary>
        /// Clones under the same parent and index; the clone is not added to the parent's children.
        /// </summary>
        public Parameter Clone()
        {
            return Clone(m_parent, m_index);
        }
        /// <summary>
        /// Builds an empty node on this node's schema, then copies this node's value and subtree
        /// into it with a Copied event.
        /// </summary>
        public Parameter Clone(Parameter parent, int index)
        {
            Parameter p = new Parameter(parent, Base, index);
            p.CopyFrom(parent, this, index);
            return p; 
        }
        /// <summary>
        /// Clones under a new parent while keeping this node's index.
        /// </summary>
        public Parameter Clone(Parameter parent)
        {
            return Clone(parent, m_index);
        }
        #endregion

        #region Private Constructor Functions

        /// <summary>
        /// Used by CreateEnableModule; the index stays 0. Initialize runs first so every field
        /// starts from a known state. The parent is set before Base so that IsModule registration
        /// and hint processing can reach ancestors, and the Range setter may then replace the
        /// schema bounds with a two-token pair.
        /// </summary>
        private Parameter(Parameter parent, ParameterData baseParam)
        {
            Initialize();

            m_parent = parent;
            Base = baseParam;

            m_minValue = Base.MinValue;
            m_maxValue = Base.MaxValue;
            Range = Base.Range;
            if (IsModule)
            {
                AddModule(this);
            }
            ProcessHints();
        }
        /// <summary>
        /// Same sequence as the two-argument constructor, but with the index stored before
        /// ProcessHints, since the Range getter and the range-parameter lookup depend on indices.
        /// </summary>
        private Parameter(Parameter parent, ParameterData baseParam, int index)
        {
            Initialize();

            m_parent = parent;
            Base = baseParam;
            m_index = index;

            m_minValue = Base.MinValue;
            m_maxValue = Base.MaxValue;
            Range = Base.Range;
            if (IsModule)
            {
                AddModule(this);
            }
            // During Build this runs before the node is added to its parent, so range lookups see
            // only the siblings that already exist at that point.
            ProcessHints();
        }
        /// <summary>
        /// Copies rhs's parent, schema and raw value but not its index, bounds or children; bounds
        /// are taken from the schema again.
        /// </summary>
        private Parameter(Parameter rhs)
        {
            Initialize();

            m_parent = rhs.Parent;
            Base = rhs.Base;
            m_value = rhs.m_value;

            m_minValue = Base.MinValue;
            m_maxValue = Base.MaxValue;
            Range = Base.Range;
            if (IsModule)
            {
                AddModule(this);
            }
            ProcessHints();
        }
        /// <summary>
        /// Like the previous constructor but takes the parent explicitly and keeps rhs's index.
        /// </summary>
        private Parameter(Parameter parent, Parameter rhs)
        {
            Initialize();

            m_parent = parent;
            Base = rhs.Base;
            m_value = rhs.m_value;
            m_index = rhs.Index;

            m_minValue = Base.MinValue;
            m_maxValue = Base.MaxValue;
            Range = Base.Range;
            if (IsModule)
            {
                AddModule(this);
            }
            ProcessHints();
        }

        /// <summary>
        /// Adds module to this node's list if it is not already there, then repeats on the parent,
        /// so every ancestor ends up listing every module below it. The duplicate check stops
        /// CopyFrom from adding the same module twice when it re-registers one.
        /// </summary>
        private void AddModule(Parameter module)
        {
            if (!m_modules.Contains(module))
            {
                m_modules.Add(module);
            }
            if (m_parent != null)
            {
                m_parent.AddModule(module);
            }
        }

        /// <summary>
        /// Resets the fields to defaults, gives the node a new empty module list and takes the next
        /// ID.
        /// </summary>
        private void Initialize()
        {
            m_parent = null;
            m_children = null;
            m_minParameter = null;
            m_maxParameter = null;
            m_value = null;
            m_minValue = null;
            m_maxValue = null;
            m_index = 0;
            m_copyrightStart = 0;
            m_copyrightEnd = 0;
            m_tuned = ParameterData.TunedState.Untuned;
            m_loaded = ParameterData.LoadedState.NotLoaded;
            m_blockACCEvent = 0;
            m_readOnlyOverride = false;
            m_restoring = false;
            m_modules = new List<Parameter>();
            ID = m_nextID++;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The schema node this value is built on; most properties below only forward to it. It is
        /// set once in each constructor.
        /// </summary>
        public ParameterData Base
        {
            get;
            private set;
        }
        /// <summary>
        /// Reads true while the counter is above zero. Setting true increments it and setting false
        /// decrements it, so blocks nest: two trues followed by one false leave the node still
        /// blocked. A false with no matching true drives the counter below zero and throws.
        /// </summary>
        public bool BlockACCEvent
        {
            get 
            { 
                return m_blockACCEvent > 0; 
            }
            set 
            {
                if (value)
                {
                    m_blockACCEvent++;
                }
                else
                {
                    m_blockACCEvent--;
                }
                if (m_blockACCEvent < 0)
                {
                    throw new Exception("Block ACC Event is negative");
                }
            }
        }
        /// <summary>
        /// Returns the nearest node at or above this one whose schema is a module, or null if there
        /// is none.
        /// </summary>
        public Parameter Module {
            get
            {
                if (IsModule)
                {
                    return this;
                }
                else if (m_parent != null)
                {
                    return m_parent.Module;
                }
                return null;
            }
        }
        /// <summary>
        /// The flag is stored only on module nodes; any other node reports the value of its nearest
        /// module ancestor, and setting it on a non-module node does nothing.
        /// </summary>
        public bool IsRestoring 
        {
            get
            {
                if (IsModule)
                {
                    return m_restoring;
                }
                else
                {
                    return m_parent != null && m_parent.IsRestoring;
                }
            }
            internal set
            {
                if (IsModule)
                {
                    m_restoring = value;
                }
            }
        }
        public Parameter Parent {
            get
            {
                return m_parent;
            }
        }
        public int Index {
            get {
                return m_index;
            }
        }
        /// <summary>
        /// Returns a copy, so callers cannot change the real collection through it, and an empty
        /// array instead of null when there are no children.
        /// </summary>
        public Parameter [] Children {
            get {
                if (m_children != null)
                {
                    Parameter[] result = new Parameter[m_children.Count];
                    m_children.CopyTo(result, 0);
                    return result;
                }
                return new Parameter[0];
            }
        }
        /// <summary>
        /// Array elements are named "[index]", so Path joins them with no dot and Find and FromPath
        /// can resolve tokens such as "[2]".
        /// </summary>
        public string Name {
            get {
                if (IsArrayElement)
                {
                    return "[" + Index.ToString() + "]";
                }
                return Base.Name;
            }
        }
        public string LCName {
            get {
                if (IsArrayElement)
                {
                    return "[" + Index.ToString() + "]";
                }
                return Base.LCName;
            }
        }
        public uint ID { get; private set; }
        /// <summary>
        /// An array element counts as exactly one item even though its schema is the array's
        /// schema; the same holds for MaxCount.
        /// </summary>
        public int MinCount {
            get {
                if (IsArrayElement)
                {
                    return 1;
                }
                return Base.MinCount;
            }
        }
        public int MaxCount {
            get {
                if (IsArrayElement)
                {
                    return 1;
                }
                return Base.MaxCount;
            }
        }
        /// <summary>
        /// Elements share the array's schema, so excluding them here is what stops an element from
        /// being treated as another array when Build makes elements from the same Base. The flags
        /// below follow the same rule.
        /// </summary>
        public bool IsArray {
            get {
                return Base.IsArray && !IsArrayElement;
            }
        }
        public bool IsOptional {
            get {
                return Base.IsOptional && !IsArrayElement;
            }
        }
        public bool IsList {
            get {
                return Base.IsList && !IsArrayElement;
            }
        }
        public bool IsFixedArray {
            get {
                return Base.IsFixedArray && !IsArrayElement;
            }
        }
        public bool IsCharArray {
            get {
                return Base.IsCharArray && !IsArrayElement;
            }
        }
        public bool IsFixedList {
            get {
                return Base.IsFixedList && !IsArrayElement;
            }
        }
        /// <summary>
        /// A node is an element exactly when its parent is an array, whatever its own schema says.
        /// </summary>
        public bool IsArrayElement {
            get {
                return m_parent != null && m_parent.IsArray;
            }
        }

        /// <summary>
        /// Uses the Name tool hint when it is present and not blank, adding "[i]" for elements.
        /// Otherwise it converts the node name, or the parent array's name for an element, with
        /// Utilities.NameToString and appends "[i]". Fixed words are then removed from the result.
        /// </summary>
        public string DisplayName {
            get 
            { 
                string parameter = null;
                ParameterData.ToolHint parameterHint = this.GetHint(ParameterData.ToolHint.Hints.Name);
                if (parameterHint != null && !String.IsNullOrWhiteSpace(parameterHint.Value))
                {
                    parameter = parameterHint.Value;
                    if (IsArrayElement)
                    {
                        parameter += Name;
                    }
                }
                else if (IsArrayElement)
                {
                    parameter = Utilities.NameToString(m_parent.Name) + Name;
                }
                else
                {
                    parameter = Utilities.NameToString(Name);
                }

                if (parameter != null)
                {
                    // Each Replace removes only the exact casing listed, so other casings of these
                    // words stay in the text.
                    parameter = parameter.Replace("Chromatix", "").Replace("chromatix", "").Replace("Tuning", "").Replace("tuning", "");

                    /* Don't remove Data from Sensor DATA component if that entirely removes the text */
                    if (parameter.ToLower() != "data")
                    {
                        // For example, "SensorData" becomes "Sensor", while a result that is only
                        // "Data" in any casing is kept whole.
                        parameter = parameter.Replace("Data", "").Replace("data", "");
                    }
                }

                return parameter;
            }
        }
        public VersionStruct Version {
            get {
                return Base.Version;
            }
        }
        public ParameterData.ObjectType Type {
            get {
                return Base.Type;
            }
        }
        public string TypeName {
            get {
                return Base.TypeName;
            }
        }
        public string TypeDesc {
            get {
                return Base.TypeDesc;
            }
        }
        /// <summary>
        /// Computed on every read by walking the subtree in GetLowestTuningLevel.
        /// </summary>
        public ParameterData.TuningLevel LowestLevel {
            get {
                return GetLowestTuningLevel();
            }
        }
        /// <summary>
        /// Computed on every read by walking the subtree in GetHighestTuningLevel.
        /// </summary>
        public ParameterData.TuningLevel HighestLevel {
            get {
                return GetHighestTuningLevel();
            }
        }
        public int MaxLength {
            get {
                return Base.MaxLength;
            }
        }
        public ParameterData.EnumValue[] Enums {
            get {
                return Base.Enums;
            }
        }
        public string Description {
            get {
                return Base.Description;
            }
        }
        public string[] Annotations {
            get {
                return Base.Annotations;
            }
        }
        public string BitDepth {
            get {
                return Base.BitDepth;
            }
        }
        public string Conversion {
            get {
                return Base.Conversion;
            }
        }
        public string Length {
            get {
                return Base.Length;
            }
        }
        public string Notes {
            get {
                return Base.Notes;
            }
        }
        public bool IsStructure {
            get {
                return Base.IsStructure;
            }
        }
        public bool IsUnion {
            get {
                return Base.IsUnion;
            }
        }
        public bool IsEnum {
            get {
                return Base.IsEnum;
            }
        }
        public bool IsHex {
            get {
                return Base.IsHex;
            }
        }
        public bool IsModule {
            get {
                return Base.IsModule;
            }
        }
        public bool IsCombined {
            get {
                return Base.IsCombined;
            }
        }
        public bool IsEnableParameter {
            get {
                return Base.IsEnableParameter;
            }
        }
        public bool IsReserveParameter {
            get {
                return Base.IsReserveParameter;
            }
        }
        /// <summary>
        /// Compares by reference against the module's core list, so it is false for nodes with no
        /// module. It rebuilds that list by walking the whole module on every read.
        /// </summary>
        public bool IsCoreParameter {
            get {
                bool result = false;
                Parameter[] coreParams = this.CoreParameters;
                if (coreParams != null)
                {
                    foreach (Parameter param in coreParams)
                    {
                        if (param == this)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
        }
        public bool HasAttributes 
        {
            get
            {
                return Base.HasAttributes;
            }
        }
        public bool IsAttribute
        {
            get
            {
                return Base.IsAttribute;
            }
        }
        public bool IsTypedef
        {
            get
            {
                return Base.IsTypedef;
            }
        }
        /// <summary>
        /// The setter only changes the override, so setting false cannot clear a schema that is
        /// read-only.
        /// </summary>
        public bool IsReadOnly { 
            get 
            {
                return m_readOnlyOverride || Base.IsReadOnly;
            }

            set
            {
                m_readOnlyOverride = value;
            }
        }
        public bool IsSequenceArray {
            get
            {
                return Base.IsSequenceArray;
            }
        }
        public bool HasComment {
            get
            {
                return Base.HasComment;
            }
        }
        public string NameSpace {
            get {
                return Base.NameSpace;
            }
        }
        public bool IsTwoDimensional {
            get {
                return Base.IsTwoDimensional;
            }
        }
        public bool IsDimension2 {
            get {
                return Base.IsDimension2;
            }
        }
        public bool IsNumeric {
            get {
                return Base.IsNumeric;
            }
        }
        public bool IsInteger {
            get
            {
                return Base.IsInteger;
            }
        }
        public bool IsSimpleType
        {
            get
            {
                return Base.IsSimpleType;
            }
        }
        /// <summary>
        /// A missing bound and the literal "unbounded" both count as unbounded.
        /// </summary>
        public bool MinUnbounded 
        {
            get
            {
                return m_minValue == null || m_minValue.ToString() == "unbounded";
            }
        }
        public bool MaxUnbounded
        {
            get
            {
                return m_maxValue == null || m_maxValue.ToString() == "unbounded";
            }
        }
        /// <summary>
        /// Precedence is: the linked range parameter's value as a double, then the type's own
        /// minimum when unbounded, then the raw bound converted to this type. The returned object's
        /// type therefore varies, which is why IsValueValid converts it to double. Booleans report
        /// int 0, and the setter stores its value raw with no conversion.
        /// </summary>
        public object MinValue {
            get {
                object value;
                if (m_minParameter != null)
                {
                    // The bound follows the linked parameter's current value on every read, and
                    // RangeParameter_ValueChanged raises RangeChanged when that value changes.
                    value = m_minParameter.DoubleValue;
                }
                else if (MinUnbounded)
                {
                    switch (Type)
                    {
                        case ParameterData.ObjectType.Int: value = Int32.MinValue; break;
                        case ParameterData.ObjectType.UInt: value = UInt32.MinValue; break;
                        case ParameterData.ObjectType.Short: value = Int16.MinValue; break;
                        case ParameterData.ObjectType.UShort: value = UInt16.MinValue; break;
                        case ParameterData.ObjectType.Long: value = Int64.MinValue; break;
                        case ParameterData.ObjectType.ULong: value = UInt64.MinValue; break;
                        case ParameterData.ObjectType.SByte: value = SByte.MinValue; break;
                        case ParameterData.ObjectType.Byte: value = Byte.MinValue; break;
                        case ParameterData.ObjectType.Hex32: value = UInt32.MinValue; break;
                        case ParameterData.ObjectType.Hex16: value = UInt16.MinValue; break;
                        case ParameterData.ObjectType.Hex8: value = Byte.MinValue; break;
                        case ParameterData.ObjectType.Float: value = float.MinValue; break;
                        case ParameterData.ObjectType.Double: value = double.MinValue; break;
                        case ParameterData.ObjectType.Boolean: value = (int)0; break;
                        // Enums, strings and any other type not listed get the raw bound back,
                        // which may be null or "unbounded".
                        default: value = m_minValue; break;
                    }
                }
                else
                {
                    // GetValue converts the bound to this node's type and returns the raw object
                    // if conversion fails.
                    value = GetValue(m_minValue);
                }
                return value;
            }
            set
            {
                m_minValue = value; 
            }
        }
        /// <summary>
        /// Mirror of MinValue, using each type's maximum and reporting int 1 for unbounded
        /// booleans.
        /// </summary>
        public object MaxValue {
            get {
                object value;
                if (m_maxParameter != null)
                {
                    value = m_maxParameter.DoubleValue;
                }
                else if (MaxUnbounded)
                {
                    switch (Type)
                    {
                        case ParameterData.ObjectType.Int: value = Int32.MaxValue; break;
                        case ParameterData.ObjectType.UInt: value = UInt32.MaxValue; break;
                        case ParameterData.ObjectType.Short: value = Int16.MaxValue; break;
                        case ParameterData.ObjectType.UShort: value = UInt16.MaxValue; break;
                        case ParameterData.ObjectType.Long: value = Int64.MaxValue; break;
                        case ParameterData.ObjectType.ULong: value = UInt64.MaxValue; break;
                        case ParameterData.ObjectType.SByte: value = SByte.MaxValue; break;
                        case ParameterData.ObjectType.Byte: value = Byte.MaxValue; break;
                        case ParameterData.ObjectType.Hex32: value = UInt32.MaxValue; break;
                        case ParameterData.ObjectType.Hex16: value = UInt16.MaxValue; break;
                        case ParameterData.ObjectType.Hex8: value = Byte.MaxValue; break;
                        case ParameterData.ObjectType.Float: value = float.MaxValue; break;
                        case ParameterData.ObjectType.Double: value = double.MaxValue; break;
                        case ParameterData.ObjectType.Boolean: value = (int)1; break;
                        default: value = m_maxValue; break;
                    }
                }
                else
                {
                    value = GetValue(m_maxValue);
                }
                return value;
            }
            set
            {
                m_maxValue = value; 
            }
        }
        /// <summary>
        /// Starts from DisplayName. When the schema has a comment it replaces that heading for
        /// optional, array, element and string nodes, then adds labelled lines padded to one
        /// column. Without a comment only the read-only mark is added. The trigger summary is
        /// appended in both cases.
        /// </summary>
        public string TooltipText {
            get {
                string tooltip = DisplayName;
                if (HasComment)
                {

                    if (IsOptional)
                    {
                        tooltip = Name + ": Optional";
                    }
                    else if (IsArray)
                    {
                        tooltip = Name + ": Array";
                    }
                    else if (IsArrayElement)
                    {
                        tooltip = m_parent.Name + Name;
                    }
                    else if (Type == ParameterData.ObjectType.String)
                    {
                        // Type.ToString() gives the enum member name, so a string parameter shows
                        // its display name followed by ": String".
                        tooltip = tooltip + ": " + Type.ToString();
                    }

                    if (IsReadOnly)
                    {
                        tooltip += " (Read Only)";
                    }
                    if (Base.LevelString != null)
                    {
                        // Level is resolved per element, so elements of one array can show
                        // different levels.
                        tooltip = tooltip + "\nTuning Level:  " + Level.ToString();
                    }
                    if (Description != null)
                    {
                        // TooltipWrapped wraps the text at 80 columns and indents continuation
                        // lines to the width of the label.
                        tooltip = tooltip + "\n" + TooltipWrapped("Description:   ", Description);
                    }
                    if (Annotations != null && Annotations.Length > 0)
                    {
                        tooltip = tooltip + "\n" + TooltipWrapped("Comment:       ", Annotations);
                    }
                    if (TypeDesc != null)
                    {
                        tooltip = tooltip + "\nType:          " + TypeDesc;
                    }
                    if (Base.DefaultAttr != null && Default != null)
                    {
                        tooltip = tooltip + "\nDefault Value: " + Default.ToString();
                    }
                    if (Range != null)
                    {
                        tooltip = tooltip + "\nRange:         " + Range;
                    }
                    if (IsOptional)
                    {
                        // An optional node exists when it has its one child, so this shows "Exists
                        // = True" or "Exists = False".
                        tooltip = tooltip + "\nOptional:      Exists = " + (Count > 0).ToString();
                    }
                    else if (IsArray || Type == ParameterData.ObjectType.String)
                    {
                        if (MaxLength > 0)
                        {
                            tooltip = tooltip + "\nMax Length:    " + MaxLength.ToString();
                        }
                        else
                        {
                            if (MinCount == MaxCount)
                            {
                                tooltip = tooltip + "\nLength:        " + MaxCount.ToString();
                            }
                            else
                            {
                                tooltip = tooltip + "\nMin Length:    " + MinCount.ToString();

                                tooltip = tooltip + "\nMax Length:    ";
                                // Int32.MaxValue serves as the marker for an unbounded count.
                                if (MaxCount == Int32.MaxValue)
                                {
                                    tooltip += "Unbounded";
                                }
                                else
                                {
                                    tooltip += MaxCount.ToString();
                                }
                            }
                        }
                    }
                    if (BitDepth != null)
                    {
                        tooltip = tooltip + "\nBit Depth:     " + BitDepth;
                    }
                    // A length of "1" is left out because it adds nothing to the tooltip.
                    if (Length != null && Length != "1")
                    {
                        tooltip = tooltip + "\nLength:        " + Length;
                    }
                    if (Conversion != null)
                    {
                        tooltip = tooltip + "\nConversion:    " + Conversion.ToString();
                    }
                    if (Notes != null)
                    {
                        tooltip = tooltip + "\n" + TooltipWrapped("Notes:         ", Notes);
                    }
                }
                else if (IsReadOnly)
                {
                    tooltip += " (Read Only)";
                }
                // Built from the enclosing triggers; its leading newline plus the one added here
                // leaves a blank line before the "Triggers:" heading.
                String triggerTooltip = BuildTriggerTooltip();
                if (!String.IsNullOrWhiteSpace(triggerTooltip))
                {
                    tooltip = tooltip + "\n" + triggerTooltip;
                }

                return tooltip;
            }
        }
        public ParameterData TypeParameter {
            get {
                return Base.TypeParameter;
            }
        }

        public ParameterData BaseTypeParameter
        {
            get
            {
                return Base.BaseTypeParameter;
            }
        }

        public ParameterFile ParameterFile {
            get {
                return Base.ParameterFile;
            }
        }
        public ParameterFile TypeParameterFile {
            get {
                return Base.TypeParameterFile;
            }
        }

        public ParameterFile BaseTypeParameterFile
        {
            get
            {
                return Base.BaseTypeParameterFile;
            }
        }

        /// <summary>
        /// Returns the schema's raw level string, but when it lists several comma or whitespace
        /// separated entries it picks one by the index of the nearest array-element ancestor,
        /// starting at the parent, and uses the last entry when that index is too large. For
        /// example, "often_tune, rarely_tune" with an ancestor at index 3 gives "rarely_tune". It
        /// is used only to write the tuning level attribute.
        /// </summary>
        private string LevelString {
            get {
                string level = Base.LevelString;
                if (level != null)
                {
                    string[] levelArray = level.Split(new char[] { ',', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (levelArray.Length > 1)
                    {
                        Parameter p = m_parent;
                        while (p != null && !p.IsArrayElement)
                        {
                            p = p.m_parent;
                        }
                        if (p != null)
                        {
                            if (p.m_index < levelArray.Length)
                            {
                                level = levelArray[p.m_index];
                            }
                            else
                            {
                                level = levelArray[levelArray.Length - 1];
                            }
                        }
                        else
                        {
                            // With no array-element ancestor, the first entry is used.
                            level = levelArray[0];
                        }
                    }
                }
                return level;
            }
        }
        /// <summary>
        /// Found by FindTriggerParent each time it is read.
        /// </summary>
        public Parameter TriggerParameter {
            get {
                return FindTriggerParent();
            }
        }
        /// <summary>
        /// Looks only at the module's direct children for one flagged as reserve; null when there
        /// is no module or no match.
        /// </summary>
        public Parameter ReserveParameter {
            get {
                Parameter reserveParam = null;

                Parameter module = Module;
                if (module != null)
                {
                    reserveParam = module.FindReserveParameter();
                }
                return reserveParam;
            }
        }

        /// <summary>
        /// Takes the first entry of the module's core list, which is rebuilt on every read; null
        /// when there is no module or no core parameter.
        /// </summary>
        public Parameter CoreParameter {
            get {
                Parameter module = this.Module;
                Parameter coreParam = null;
                if (module != null)
                {
                    Parameter[] coreParams = null;
                    coreParams = module.FindCoreParameters().ToArray();
                    if (coreParams != null && coreParams.Length > 0)
                    {
                        coreParam = coreParams[0];
                    }
                }
                return coreParam;
            }
        }

        public Parameter[] CoreParameters {
            get {
                Parameter module = this.Module;
                Parameter[] coreParams = null;
                if (module != null)
                {
                    coreParams = module.FindCoreParameters().ToArray();
                }
                return coreParams;
            }
        }

        /// <summary>
        /// Looks only at direct children. Arrays report false, because their children are elements
        /// and not members of one structure.
        /// </summary>
        public bool HasTrigger {
            get {
                bool hasTrigger = false;
                if (!IsArray && m_children != null)
                {
                    foreach (Parameter p in m_children)
                    {
                        if (p.IsTrigger)
                        {
                            hasTrigger = true;
                            break;
                        }
                    }
                }
                return hasTrigger;
            }
        }
        /// <summary>
        /// Recurses through children with the enumerator, so for an array it searches inside every
        /// element.
        /// </summary>
        public bool HasTriggerInTree {
            get {
                bool hasTrigger = HasTrigger;
                if (!hasTrigger)
                {
                    foreach (Parameter p in this) {
                        if (p.HasTriggerInTree)
                        {
                            hasTrigger = true;
                            break;
                        }
                    }
                }
                return hasTrigger;
            }
        }
        /// <summary>
        /// True when a direct child is named with an "_data" ending or is exactly "triggerData".
        /// </summary>
        public bool HasDataVariable {
            get {
                bool hasData = false;
                if (!IsArray && m_children != null)
                {
                    foreach (Parameter p in m_children)
                    {
                        if (p.Name.EndsWith("_data") || p.Name == "triggerData")
                        {
                            hasData = true;
                            break;
                        }
                    }
                }
                return hasData;
            }
        }

        /// <summary>
        /// A structure with both a trigger child and a data child is a trigger structure, and
        /// FindCoreParameters looks for these.
        /// </summary>
        public bool IsTriggerStructure {
            get {
                return HasTrigger && HasDataVariable;
            }
        }

        /// <summary>
        /// A node is a trigger when its schema carries the Trigger hint, or by naming rule: its
        /// name ends with "_trigger" or is "triggerPt", its resolved level is not NeverTune, and it
        /// is not one of the two names excluded here.
        /// </summary>
        public bool IsTrigger {
            get { 
                return GetHint(ParameterData.ToolHint.Hints.Trigger) != null || 
                       (Name != null && (Name.EndsWith("_trigger") || Name == "triggerPt") && 
                        Level != ParameterData.TuningLevel.NeverTune && 
                        Name != "pass_trigger" && Name != "hyst_trigger"); 
            }
        }

        /// <summary>
        /// A non-trigger node whose parent has a trigger child, meaning it sits beside that
        /// trigger.
        /// </summary>
        public bool IsTriggerData {
            get { 
                return !IsTrigger && Parent != null && Parent.HasTrigger; 
            }
        }

        /// <summary>
        /// Trigger data with no trigger anywhere below it, which makes it the innermost data
        /// region.
        /// </summary>
        public bool IsTriggerRegion {
            get {
                return IsTriggerData && !HasTriggerInTree;
            }
        }

        /// <summary>
        /// The module's regions in depth-first order; null when there is no module.
        /// </summary>
        public Parameter[] TriggerRegions {
            get {
                Parameter module = Module;
                Parameter[] coreParams = null;
                if (module != null)
                {
                    coreParams = module.FindTriggerRegions().ToArray();
                }
                return coreParams;
            }
        }

        /// <summary>
        /// Finds this node's position by reference in the module's region list; -1 when the node is
        /// not trigger data or is not in the list.
        /// </summary>
        public int TriggerIndex {
            get {
                int regionIndex = -1;
                if (IsTriggerData)
                {
                    regionIndex = Array.FindIndex<Parameter>(TriggerRegions, delegate (Parameter x) { return x == this; });
                }
                return regionIndex;
            }
        }

        /// <summary>
        /// For leaves whose schema default lists several values, one value is picked by index: the
        /// node's own index for an element, otherwise the index of the nearest array-element
        /// ancestor, otherwise the node's own index. The last entry is used when the index is too
        /// large, so a default of "1,2,4" gives element [5] the value "4".
        /// </summary>
        public object Default {
            get {
                object value = Base.Default;
                if (!IsStructure && !IsArray && value != null)
                {
                    // SplitValue keeps spaces inside string defaults and splits numeric ones on
                    // spaces too.
                    string[] valueArray = SplitValue(value.ToString());
                    if (valueArray.Length > 1)
                    {
                        int index = Index;
                        if (!IsArrayElement)
                        {
                            Parameter p = m_parent;
                            while (p != null && !p.IsArrayElement)
                            {
                                p = p.m_parent;
                            }
                            if (p != null)
                            {
                                index = p.m_index;
                            }
                        }
                        if (index < valueArray.Length)
                        {
                            value = valueArray[index].Trim();
                        }
                        else
                        {
                            value = valueArray[valueArray.Length - 1].Trim();
                        }
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// The getter returns the schema's range, except that an element of a multi-range array
        /// gets its own entry in brackets. Unlike Default, an index past the end falls back to the
        /// whole string instead of the last entry.
        /// </summary>
        public string Range {
            get {
                string value = Base.Range;
                string[] valueArray = Base.SplitRange(null);
                if (valueArray != null && valueArray.Length > 1 && IsArrayElement && m_index < valueArray.Length)
                {
                    value = "[" + valueArray[m_index] + "]";
                }
                return value;
            }
            // The setter asks the schema to split the value. A single entry with exactly two
            // tokens sets the raw bounds. Several entries are pushed in brackets to the existing
            // children, reusing the last one for the rest: entries "0 10" and "0 20" with three
            // children give "[0 10]", "[0 20]", "[0 20]". Each child's own setter then splits its
            // string again.
            set {
                string[] valueArray = Base.SplitRange(value);
                if (valueArray != null)
                {
                    if (valueArray.Length == 1)
                    {
                        // A single entry must hold exactly two tokens to set the bounds; any other
                        // count leaves the bounds unchanged.
                        string[] timesArray = valueArray[0].Split(new char[] { ',', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (timesArray.Length == 2)
                        {
                            m_minValue = timesArray[0].Trim();
                            m_maxValue = timesArray[1].Trim();
                        }
                    }
                    else if (valueArray.Length > 1 && m_children != null)
                    {
                        for (int i = 0; i < Count; i++)
                        {
                            if (i < valueArray.Length)
                            {
                                m_children[i].Range = "[" + valueArray[i] + "]";
                            }
                            else if (valueArray.Length > 0)
                            {
                                m_children[i].Range = "[" + valueArray[valueArray.Length - 1] + "]";
                            }
                            else
                            {
                                m_children[i].Range = null;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the schema level unless this is a leaf whose level string lists several entries. In
        /// that case the entry is chosen by index as in Default and mapped: "never_tune",
        /// "rarely_tune" and "often_tune" map to their levels, and any other text maps to MustTune.
        /// </summary>
        public ParameterData.TuningLevel Level {
            get {
                ParameterData.TuningLevel level = Base.Level;
                string levelString = Base.LevelString;
                if (!IsStructure && !IsArray && levelString != null)
                {
                    string[] levelArray = SplitValue(levelString);
                    if (levelArray.Length > 1)
                    {
                        int index = Index;
                        if (!IsArrayElement)
                        {
                            Parameter p = m_parent;
                            while (p != null && !p.IsArrayElement)
                            {
                                p = p.m_parent;
                            }
                            if (p != null)
                            {
                                index = p.m_index;
                            }
                        }
                        if (index < levelArray.Length)
                        {
                            levelString = levelArray[index].Trim();
                        }
                        else
                        {
                            levelString = levelArray[levelArray.Length - 1].Trim();
                        }
                        level = ParameterData.TuningLevel.MustTune;
                        if (levelString == "never_tune")
                        {
                            level = ParameterData.TuningLevel.NeverTune;
                        }
                        else if (levelString == "rarely_tune")
                        {
                            level = ParameterData.TuningLevel.RarelyTune;
                        }
                        else if (levelString == "often_tune")
                        {
                            level = ParameterData.TuningLevel.OftenTune;
                        }
                    }
                }
                return level;
            }
        }
        /// <summary>
        /// Built recursively from the root, so it always starts with the root's name; elements
        /// append "[i]" with no dot, as in "root.sect.arr[2].x". FromPath turns this form back into
        /// a node.
        /// </summary>
        public string Path {
            get {
                if (m_parent != null)
                {
                    if (IsArrayElement)
                    {
                        return m_parent.Path + Name;
                    }
                    else
                    {
                        return m_parent.Path + "." + Name;
                    }
                }
                return Name;
            }
        }

        public string MaxCountString {
            get {
                return Base.MaxCountString;
            }
        }
        /// <summary>
        /// The display and XML form of Value: enum names, "true" or "false", lowercase hex with
        /// "0x" (Hex16 255 gives "0xff"), round-trip formatting for float and double, and ToString
        /// for everything else. It is null when Value is null, as for structures and arrays, and
        /// for an enum value with no matching entry.
        /// </summary>
        public string Text {
            get {
                string result = null;
                object resultVal = Value;
                if (resultVal != null)
                {
                    if (IsEnum)
                    {
                        ParameterData.EnumValue enumValue = Base.GetEnum(resultVal);
                        if (enumValue != null)
                        {
                            result = enumValue.Name;
                        }
                    }
                    else if (Type == ParameterData.ObjectType.Boolean)
                    {
                        result = Utilities.ConvertToBool(resultVal) ? "true" : "false";
                    }
                    else if (Type == ParameterData.ObjectType.Hex8)
                    {
                        byte setResult = Utilities.ConvertToByte(resultVal);
                        result = "0x" + setResult.ToString("x");
                    }
                    else if (Type == ParameterData.ObjectType.Hex16)
                    {
                        ushort setResult = Utilities.ConvertToUShort(resultVal);
                        result = "0x" + setResult.ToString("x");
                    }
                    else if (Type == ParameterData.ObjectType.Hex32)
                    {
                        UInt32 setResult = Utilities.ConvertToUInt(resultVal);
                        result = "0x" + setResult.ToString("x");
                    }
                    else if (Type == ParameterData.ObjectType.Float)
                    {
                        result = ((float)GetValue(resultVal)).ToString("r");
                    }
                    else if (Type == ParameterData.ObjectType.Double)
                    {
                        result = ((double)GetValue(resultVal)).ToString("r");
                    }
                    else
                    {
                        result = GetValue(resultVal).ToString();
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Optional nodes keep their value in their single child and return null when that child is
        /// absent. Structures and arrays return null. For leaves and elements, a stored string with
        /// several entries is indexed by the node's own Index and clamped to the last entry, then
        /// converted to the node's type, and the type's default is used when the result is null.
        /// </summary>
        public object Value {
            get {
                object result = null;
                if (IsOptional)
                {
                    /*The proposed <A>something</A>: <A> ... </A> would be invalid if we set it to True. Thus the references to Something
                    being deleted*/
                    if (Count > 0)
                    {
                        // The child's raw value is converted here with this node's type, not the
                        // child's.
                        result = GetValue(m_children[0].m_value);
                        if (result == null)
                        {
                            result = GetDefaultValue();
                        }
                    }
                }
                else if (!IsStructure && (!IsArray || IsArrayElement))
                {
                    object val = m_value;
                    if (m_value is string)
                    {
                        // For example, a stored "1,2,3" gives element [1] the value "2" and
                        // element [4] the value "3"; a leaf that is not an element has index 0 and
                        // takes the first entry.
                        string[] valueArray = SplitValue(m_value as string);
                        if (valueArray.Length > 1)
                        {
                            if (Index < valueArray.Length)
                            {
                                val = valueArray[Index];
                            }
                            else
                            {
                                val = valueArray[valueArray.Length - 1];
                            }
                        }
                    }
                    result = GetValue(val);
                    if (result == null)
                    {
                        result = GetDefaultValue();
                    }
                }
                return result;
            }
            // Converts the incoming value, compares it with the current converted value and stores
            // it only on a real change, then marks the node Tuned and raises ValueChanged up the
            // tree. Structures, arrays and absent optional nodes ignore the assignment.
            set {
                bool modified = false;

                object oldValue = GetValue(m_value);
                if (IsOptional)
                {
                    /*The proposed <A>something</A>: <A> ... </A> would be invalid if we set it to True. Thus the references to Something
                    being deleted*/
                    if (Count > 0)
                    {
                        object val = GetValue(value);
                        // The null checks let a change from null to a value, or from one value to
                        // another, count as a change, while null to null does not.
                        if ((m_children[0].m_value != null && !m_children[0].m_value.Equals(val)) ||
                            (m_children[0].m_value == null && val != null))
                        {
                            m_children[0].m_value = val;
                            modified = true;
                        }
                    }
                }
                else if (!IsStructure && (!IsArray || IsArrayElement))
                {
                    object val = GetValue(value);
                    // Both sides are compared after conversion, so with an Int value of 5,
                    // assigning the string "5" converts to 5, compares equal, and raises no event.
                    if ((m_value != null && !oldValue.Equals(val)) ||
                        (m_value == null && val != null))
                    {
                        m_value = val;
                        modified = true;
                    }
                }
                if (modified)
                {
                    // Only real changes reach this point, so assigning the current value again
                    // does not mark the node Tuned.
                    m_tuned = ParameterData.TunedState.Tuned;
                    TriggerValueChangedEvent(this);
                }
            }
        }
        /// <summary>
        /// Only numeric types are checked, comparing the value as a double against both bounds
        /// inclusively; all other types report valid.
        /// </summary>
        public bool IsValueValid {
            get {
                bool valid = true;
                if (IsNumeric)
                {
                    double value = DoubleValue;
                    double min = Utilities.ConvertToDouble(MinValue);
                    double max = Utilities.ConvertToDouble(MaxValue);
                    valid = (value >= min && value <= max);
                }
                return valid;
            }
        }
        public ParameterData.TunedState Tuned {
            get {
                return m_tuned;
            }
        }
        /// <summary>
        /// Structures start as Loaded, leaves start from m_loaded. A node with children instead
        /// reports its first child's state, or Partial as soon as any child differs, so children in
        /// the states Loaded and NotLoaded give Partial. An array with no elements reports
        /// m_loaded.
        /// </summary>
        public ParameterData.LoadedState Loaded {
            get {
                ParameterData.LoadedState loaded = (IsStructure) ? ParameterData.LoadedState.Loaded : m_loaded;
                if (Count > 0)
                {
                    loaded = this.m_children[0].Loaded;
                    // The loop stops early once the state is Partial, since no later child can
                    // change that result.
                    for (int i = 1; loaded != ParameterData.LoadedState.Partial && i < Count; i++)
                    {
                        if (m_children[i].Loaded != loaded)
                        {
                            loaded = ParameterData.LoadedState.Partial;
                        }
                    }
                }
                return loaded;
            }
        }
        /// <summary>
        /// These typed accessors convert Value with the matching Utilities converter.
        /// </summary>
        public int IntValue {
            get {
                return Utilities.ConvertToInt(Value);
            }
        }
        public UInt32 UIntValue {
            get {
                return Utilities.ConvertToUInt(Value);
            }
        }
        public Int64 LongValue {
            get {
                return Utilities.ConvertToLong(Value);
            }
        }
        public UInt64 ULongValue {
            get {
                return Utilities.ConvertToULong(Value);
            }
        }
        public float FloatValue {
            get {
                return Utilities.ConvertToFloat(Value);
            }
        }
        public double DoubleValue {
            get {
                return Utilities.ConvertToDouble(Value);
            }
        }
        public bool BooleanValue {
            get {
                return Utilities.ConvertToBool(Value);
            }
        }
        /// <summary>
        /// Holds any object a caller attaches; this class never reads it.
        /// </summary>
        public object Tag { get; set; }

        #endregion

        #region Public Member Functions

        public ParameterData.ToolHint GetHint(ParameterData.ToolHint.Hints hint)
        {
            return Base.GetHint(hint);
        }

        /// <summary>
        /// Resets this node and every descendant to NotLoaded.
        /// </summary>
        public void ClearLoadedState()
        {
            m_loaded = ParameterData.LoadedState.NotLoaded;
            if (m_children != null)
            {
                foreach (Parameter p in m_children)
                {
                    p.ClearLoadedState();
                }
            }
        }

        /// <summary>
        /// Shrinks by removing one element at a time from the end, and grows by building one
        /// element at a time at the next index. After each step it resizes sequence-array siblings
        /// when sync is set, and raises a count event unless blockACC is set. Removals report the
        /// index just removed and additions report the new element's index, so going from 2 to 4
        /// raises add events for 2 and then 3.
        /// </summary>
        private void SetCount(int value, bool sync = true, bool blockACC = false)
        {
            // A collection is created only when elements are needed; setting 0 on a node with no
            // children leaves m_children null.
            if (m_children == null && value > 0)
            {
                m_children = new ParameterCollection();
            }

            if (Count != value)
            {
                // Shrink array
                while (Count > value)
                {
                    // Elements are always removed from the end, so the renumbering loop that
                    // follows leaves the remaining indices 0..Count-1 in order.
                    m_children.RemoveAt(m_children.Count - 1);
                    for (int i = 0; i < Count; i++)
                    {
                        m_children[i].m_index = i;
                    }

	                /* Update Sequence Array members if needed */
                    if (sync && m_parent != null && m_parent.IsSequenceArray)
                    {
                        // Each sibling is resized with sync false so it does not sync back; the
                        // loop also reaches this node, which then completes its own resize inside
                        // the nested call while its own events are blocked, and the siblings raise
                        // their own events.
                        BlockACCEvent = true;
                        foreach (Parameter sg in m_parent)
                        {
                            sg.SetCount(value, false);
                        }
                        BlockACCEvent = false;
                    }

                    // Once the removal is done, Count equals the removed element's old index.
                    if (!blockACC)
                    {
                        TriggerArrayCountChangedEvent(this, Count, false);
                    }
                }

                // Grow array
                while (Count < value)
                {
                    BlockACCEvent = true;
                    // The new element's index equals the current count, so its Name is the next
                    // "[n]" and it reads the matching entry of per-element defaults and levels.
                    Parameter p = Build(this, Base, m_children.Count);
                    BlockACCEvent = false;
                    m_children.Add(p);

                    if (sync && m_parent != null && m_parent.IsSequenceArray)
                    {
                        BlockACCEvent = true;
                        foreach (Parameter sg in m_parent)
                        {
                            sg.SetCount(value, false);
                        }
                        BlockACCEvent = false;
                    }

                    if (!blockACC)
                    {
                        // The element was just appended, so Count-1 is its index.
                        TriggerArrayCountChangedEvent(this, Count - 1, true);
                    }
                }
            }
        }
        /// <summary>
        /// Size of this node in the binary layout. Nodes with a variable count, and strings, take 8
        /// bytes, as stated in the comment below. Fixed arrays and structures add up their
        /// children, and scalars use fixed widths, with enum and boolean taking 4 bytes. No padding
        /// is added here, so a structure of Int, Short and three Byte elements gives 4 + 2 + 3 = 9.
        /// </summary>
        public int BinarySize
        {
            get
            {
                int size = 0;

                // Optional types are stored as pointers in binary file
                if (MinCount != MaxCount || Type == ParameterData.ObjectType.String)
                {
                    size += 8;
                }
                else if (IsArray || IsStructure)
                {
                    if (m_children != null)
                    {
                        foreach (Parameter p in m_children)
                        {
                            size += p.BinarySize;
                        }
                    }
                }
                else
                {
                    switch (Type)
                    {
                        case ParameterData.ObjectType.Enum:
                        case ParameterData.ObjectType.Int:
                        case ParameterData.ObjectType.UInt:
                        case ParameterData.ObjectType.Hex32:
                        case ParameterData.ObjectType.Float:
                        case ParameterData.ObjectType.Boolean:
                            size += 4;
                            break;
                        case ParameterData.ObjectType.Short:
                        case ParameterData.ObjectType.UShort:
                        case ParameterData.ObjectType.Hex16:
                            size += 2;
                            break;
                        case ParameterData.ObjectType.Double:
                        case ParameterData.ObjectType.Long:
                        case ParameterData.ObjectType.ULong:
                            size += 8;
                            break;
                        case ParameterData.ObjectType.SByte:
                        case ParameterData.ObjectType.Byte:
                        case ParameterData.ObjectType.Hex8:
                            size++;
                            break;
                        case ParameterData.ObjectType.String:
                            // Strings are caught by the pointer rule above, so this case adds
                            // nothing to BinarySize.
                            if (Value != null)
                            {
                                size += Value.ToString().Length + 1;
                            }
                            break;
                        default:
                            break;
                    }
                }
                return size;
            }
        }
        /// <summary>
        /// Like BinarySize but with no pointer rule: strings count their length plus one terminator
        /// byte, and arrays of any count add up their current elements.
        /// </summary>
        public int Size {
            get {
                int size = 0;
                if (IsArray || IsStructure)
                {
                    if (m_children != null)
                    {
                        foreach (Parameter p in m_children)
                        {
                            size += p.Size;
                        }
                    }
                }
                else
                {
                    switch (Type)
                    {
                        case ParameterData.ObjectType.Enum:
                        case ParameterData.ObjectType.Int:
                        case ParameterData.ObjectType.UInt:
                        case ParameterData.ObjectType.Hex32:
                        case ParameterData.ObjectType.Float:
                        case ParameterData.ObjectType.Boolean:
                            size += 4;
                            break;
                        case ParameterData.ObjectType.Short:
                        case ParameterData.ObjectType.UShort:
                        case ParameterData.ObjectType.Hex16:
                            size += 2;
                            break;
                        case ParameterData.ObjectType.Double:
                        case ParameterData.ObjectType.Long:
                        case ParameterData.ObjectType.ULong:
                            size += 8;
                            break;
                        case ParameterData.ObjectType.SByte:
                        case ParameterData.ObjectType.Byte:
                        case ParameterData.ObjectType.Hex8:
                            size++;
                            break;
                        case ParameterData.ObjectType.String:
                            if (Value != null)
                            {
                                size += Value.ToString().Length + 1;
                            }
                            break;
                        default:
                            break;
                    }
                }
                return size;
            }
        }

        /// <summary>
        /// The getter returns 0 when there are no children. The setter acts only when the size
        /// changes: it throws ArgumentOutOfRangeException outside MinCount..MaxCount, and otherwise
        /// calls SetCount with sibling sync and events on.
        /// </summary>
        public int Count {
            get {
                return m_children != null ? m_children.Count : 0;
            }
            set {
                if (m_children == null && value != 0)
                {
                    m_children = new ParameterCollection();
                }
                if (m_children != null && value != m_children.Count)
                {
                    if (value < MinCount || value > MaxCount)
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                    SetCount(value);
                }
            }
        }
        /// <summary>
        /// Indexes the children by position; with no children the collection is null, so any index
        /// throws.
        /// </summary>
        public Parameter this [int index] {
            get { 
                return m_children[index];
            }
        }
        /// <summary>
        /// Unlike Find, a missing name throws IndexOutOfRangeException with the full path in the
        /// message, and a null name throws NullReferenceException.
        /// </summary>
        public Parameter this [string name] {
            get {
                Parameter result = null;
                if (name != null)
                {
                    result = Find(name);
                    if (result == null)
                    {
                        throw new IndexOutOfRangeException("Header object " + Path + "." + name + " not found");
                    }
                }
                else
                {
                    throw new NullReferenceException();
                }
                return result;
            }
        }

        /// <summary>
        /// Enumerates the direct children; see Enumerator.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }
        #endregion

        #region Events

        /// <summary>
        /// The sender is the node raising the event at each level, while parameter stays the node
        /// where the change began.
        /// </summary>
        public delegate void ParameterEventHandler(object sender, Parameter parameter);
        public delegate void ArrayCountChangedEventHandler(object sender, Parameter parameter, int index, bool add);
        public delegate void ParameterCopiedEventHandler(object sender, Parameter to, Parameter from);

        /// <summary>
        /// ValueChanged, ArrayCountChanged, TriggerCountChanged, Copied and Modified are raised on
        /// the source node and then on each ancestor in turn, whereas RangeChanged is raised only
        /// on the node whose bounds changed.
        /// </summary>
        public event ParameterEventHandler ValueChanged;
        public event ArrayCountChangedEventHandler ArrayCountChanged;
        /// <summary>
        /// Raised only when the changed array's first element is a trigger structure.
        /// </summary>
        public event ArrayCountChangedEventHandler TriggerCountChanged;
        public event ParameterEventHandler RangeChanged;
        public event ParameterCopiedEventHandler Copied;
        public event EventHandler Modified;
        #endregion

        #region Public Member Functions

        /// <summary>
        /// Writes a snapshot into rp keyed by Path: arrays store their element count, and simple
        /// types store their converted Value. It then recurses into every child, array elements
        /// included.
        /// </summary>
        public void SavePoint(IValueStore rp, string scenario, string pipeline, string module, string category)
        {
            if (IsArray)
            {
                rp.SetValue<int>(scenario, pipeline, module, category, Path, Count);
            }
            else if (IsSimpleType)
            {
                rp.SetValue<object>(scenario, pipeline, module, category, Path, Value);
            }
            if (m_children != null)
            {
                foreach (Parameter p in m_children)
                {
                    p.SavePoint(rp, scenario, pipeline, module, category);
                }
            }
        }

        /// <summary>
        /// Resolves each stored path from this node and applies the value: arrays are resized
        /// through SetCount, which skips the MinCount..MaxCount check done by the Count setter, and
        /// other nodes are set through the Value setter, which raises events. Keys that do not
        /// resolve are skipped.
        /// </summary>
        public void RestorePoint(IValueStore rp, string scenario, string pipeline, string module, string category)
        {
            // The restoring flag is stored only when this node is a module, and it is cleared
            // again once every value has been applied.
            IsRestoring = rp.IsGlobal;
            NameValuePairCollection<object> vs = rp.GetValues(scenario, pipeline, module, category);
            if (vs.Count > 0)
            {
                foreach (NameValuePair<object> kvp in vs)
                {
                    Parameter p = this.FromPath(((KeyValuePair<string, object>)kvp).Key);
                    if (p != null)
                    {
                        if (p.IsArray)
                        {
                            p.SetCount(Utilities.ConvertToInt(((KeyValuePair<string, object>)kvp).Value));
                        }
                        else
                        {
                            p.Value = ((KeyValuePair<string, object>)kvp).Value;
                        }
                    }
                }
            }
            IsRestoring = false;
        }

        /// <summary>
        /// Stores the state on this node and every descendant, but a Partial request is not stored.
        /// Each node visited raises Modified, so a Partial request raises it only on this node.
        /// </summary>
        public void SetTunedState(ParameterData.TunedState state)
        {
            if (state != ParameterData.TunedState.Partial)
            {
                m_tuned = state;
                if (m_children != null)
                {
                    foreach (Parameter child in m_children)
                    {
                        child.SetTunedState(state);
                    }
                }
            }
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// When the parent is a sequence array, inserts at index in every sibling, this node
        /// included, with sync off and this node blocked, then raises one event here. Otherwise it
        /// removes the tail from index onward, builds a new element at index and re-appends the
        /// tail with indices renumbered to match. For example, inserting at 1 into [0][1][2] places
        /// the new element at 1 and moves the old 1 and 2 to 2 and 3. No MaxCount check is made.
        /// </summary>
        private void Insert(int index, bool sync)
        {
            if (sync && m_parent != null && m_parent.IsSequenceArray)
            {
                BlockACCEvent = true;
                foreach (Parameter sg in m_parent)
                {
                    sg.Insert(index, false);
                }
                BlockACCEvent = false;

                TriggerArrayCountChangedEvent(this, index, true);
            }
            else
            {
                if (m_children == null)
                {
                    m_children = new ParameterCollection();
                }
                // ParameterCollection supports removal here but not insertion, so the tail is
                // removed and re-added to place the new element at index.
                List<Parameter> re_add = new List<Parameter>();
                while (m_children.Count > index)
                {
                    re_add.Add(m_children[index]);
                    m_children.RemoveAt(index);
                }

                // Built on this array's schema; it becomes an element because its parent is an
                // array.
                Parameter p = Build(this, Base, index);
                m_children.Add(p);

                for (int i = 0; i < re_add.Count; i++)
                {
                    // Each re-added element takes its new position as its index, which keeps the
                    // names "[i]" in step with positions.
                    re_add[i].m_index = m_children.Count;
                    m_children.Add(re_add[i]);
                }

                TriggerArrayCountChangedEvent(this, index, true);
            }
        }

        public void Insert(int index)
        {
            Insert(index, true);
        }

        /// <summary>
        /// Mirrors Insert: removes at index in every sequence sibling, or removes locally and
        /// renumbers the tail. No MinCount check is made.
        /// </summary>
        private void RemoveAt(int index, bool sync)
        {
            if (sync && m_parent != null && m_parent.IsSequenceArray)
            {
                BlockACCEvent = true;
                foreach (Parameter sg in m_parent)
                {
                    sg.RemoveAt(index, false);
                }
                BlockACCEvent = false;

                TriggerArrayCountChangedEvent(this, index, false);
            }
            else
            {
                // Throws when index is outside the current elements, or when there are no children
                // at all.
                m_children.RemoveAt(index);
                List<Parameter> re_add = new List<Parameter>();
                while (m_children.Count > index)
                {
                    re_add.Add(m_children[index]);
                    m_children.RemoveAt(index);
                }

                for (int i = 0; i < re_add.Count; i++)
                {
                    re_add[i].m_index = m_children.Count;
                    m_children.Add(re_add[i]);
                }

                TriggerArrayCountChangedEvent(this, index, false);
            }
        }

        public void RemoveAt(int index)
        {
            RemoveAt(index, true);
        }
        /// <summary>
        /// Splits a path string into tokens, inserting a dot before each '[' so "a.b[2].c" becomes
        /// "a", "b", "[2]", "c". Empty tokens are dropped, so repeated or leading dots are ignored.
        /// </summary>
        public Parameter FromPath(string path, bool getDefaults = false)
        {
            string[] pathArray = path.Replace("[", ".[").Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            return FromPath(pathArray, getDefaults);
        }

        /// <summary>
        /// Resolves the first token at this level and then recurses with the rest. A module whose
        /// path begins with its parent's name and its own name hands the whole path to its parent.
        /// A root matches its own name. Any other node looks the token up among its children, so
        /// paths are relative below the root. The result is null as soon as one step fails.
        /// </summary>
        public Parameter FromPath(string[] path, bool getDefaults = false)
        {
            Parameter result = null;
            if (path != null && path.Length > 0)
            {
                // This lets a module accept a full path that begins at its parent, as
                // UpdateArrayCount and RestorePoint pass.
                if (this.IsModule && Parent != null && path.Length > 1 && path[0] == Parent.Name && path[1] == Name)
                {
                    result = Parent.FromPath(path, getDefaults);
                }
                else
                {
                    // Only a root consumes its own name; any other node treats the first token as
                    // a child name.
                    if (Parent == null && path[0] == Name)
                    {
                        result = this;
                    }
                    else if (IsArray & getDefaults)
                    {
                        // Use first array (default) to look for child
                        result = m_children[0].Find(path[0]);
                        // With getDefaults set, a path that names an element which may not exist
                        // still resolves inside the first element, or failing that to the first
                        // element's first child, so that element's entry can serve as the default.
                        if (result == null)
                        {
                            // Otherwise default to first element
                            result = m_children[0][0];
                        }
                    }
                    else
                    {
                        result = Find(path[0]);
                    }
                    // Recursion on the remaining tokens continues from the node just found.
                    if (result != null && path.Length > 1)
                    {
                        string[] newPath = new string[path.Length - 1];
                        Array.Copy(path, 1, newPath, 0, newPath.Length);
                        result = result.FromPath(newPath, getDefaults);
                    }
                }
            }
            return result;
        }

        #endregion

        #region Non Public Member Functions
        /// <summary>
        /// Attaches child only when this node is a structure; for any other node the call does
        /// nothing. Module registration is not done here, because the child's constructor already
        /// registered with the parent passed to it.
        /// </summary>
        internal void AddChild(Parameter child)
        {
            if (IsStructure)
            {
                if (m_children == null)
                {
                    m_children = new ParameterCollection();
                }
                m_children.Add(child);
                // Makes child's parent this node even when the child was built under another
                // parent.
                child.m_parent = this;
            }
        }

        /// <summary>
        /// Searches depth-first for trigger structures and stops descending at each one found. From
        /// a trigger structure it climbs while the parent is an array or has exactly one child, so
        /// the outermost such wrapper is reported. For example, arr[0] climbs to arr, and stops
        /// there if arr's parent has three children.
        /// </summary>
        private List<Parameter> FindCoreParameters()
        {
            List<Parameter> coreParams = new List<Parameter>();
            if (IsTriggerStructure)
            {
                Parameter coreParam = this;
                while (coreParam.Parent != null && (coreParam.Parent.IsArray || coreParam.Parent.Count == 1))
                {
                    coreParam = coreParam.Parent;
                }
                if (coreParam != null)
                {
                    coreParams.Add(coreParam);
                }
            }
            else 
            {
                if (m_children != null)
                {
                    foreach (Parameter child in m_children)
                    {
                        List<Parameter> temp = child.FindCoreParameters();
                        if (temp.Count > 0)
                        {
                            coreParams.AddRange(temp);
                        }
                    }
                }
            }
            return coreParams;
        }

        /// <summary>
        /// Collects, for each structure ancestor, its first trigger child.
        /// </summary>
        protected List<Parameter> BuildTriggerParentList()
        {
            List<Parameter> triggers = new List<Parameter>();
            Parameter parent = m_parent;
            // A trigger skips its own parent and the level above that, so its own group is not
            // listed; this expects a trigger to have a grandparent.
            if (IsTrigger)
            {
                // skip parent if current parameter is a trigger
                parent = parent.m_parent.m_parent;
            }
            while (parent != null)
            {
                if (parent.IsStructure && parent.m_children != null)
                {
                    foreach (Parameter p in parent.m_children)
                    {
                        if (p.IsTrigger)
                        {
                            // Inserting at the front while climbing leaves the list ordered from
                            // the outermost trigger down to the innermost.
                            triggers.Insert(0, p);
                            break;
                        }
                    }
                }
                parent = parent.m_parent;
            }
            return triggers;
        }

        /// <summary>
        /// Returns an empty string for an empty list. Otherwise it starts with a "Triggers:"
        /// heading and adds one line per trigger, with names padded to the longest name. A leaf
        /// trigger shows its Text, and a trigger with children shows each child as "name: text; ".
        /// </summary>
        protected string GetTriggerTooltip(List<Parameter> list)
        {
            string result = "";
            if (list.Count > 0)
            {
                int maxNameLength = 0;
                foreach (Parameter t in list)
                {
                    if (t.Name.Length > maxNameLength)
                    {
                        maxNameLength = t.Name.Length;
                    }
                }
                result = "\nTriggers:";
                foreach (Parameter param in list)
                {
                    result += "\n";
                    result = result + param.Name + ": ";
                    // Padding for names "ab" and "abcd" adds two spaces after "ab:" so the values
                    // line up.
                    for (int i = param.Name.Length; i < maxNameLength; i++)
                    {
                        result += " ";
                    }
                    if (param.Count == 0)
                    {
                        result += param.Text;
                    }
                    else
                    {
                        foreach (Parameter p in param.m_children)
                        {
                            result = result + p.Name + ": " + p.Text + "; ";
                        }
                    }
                }
            }
            return result;
        }

        protected string BuildTriggerTooltip()
        {
            return GetTriggerTooltip(BuildTriggerParentList());
        }
        
        /// <summary>
        /// Unless this node is blocked, marks it modified, raises ValueChanged and Modified, and
        /// then repeats on the parent with the same parameter. A blocked node stops the event from
        /// reaching itself and every ancestor above it.
        /// </summary>
        protected void TriggerValueChangedEvent(Parameter parameter)
        {
            if (!BlockACCEvent)
            {
                m_modified = true;
                try
                {
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, parameter);
                    }
                    if (Modified != null)
                    {
                        Modified(this, new EventArgs());
                    }
                }
                catch (Exception e)
                {
                    // Handler exceptions are written to the console and swallowed, so the event
                    // still continues up to the ancestors.
                    Console.WriteLine(e);
                }
                // A node that is its own parent would recurse without end, so this throws instead.
                if (m_parent == this)
                {
                    throw new Exception("Self parent");
                }
	            if (m_parent != null)
	            {
		            m_parent.TriggerValueChangedEvent(parameter);
	            }
            }
        }
        /// <summary>
        /// Same bubbling and blocking as value changes, but handler exceptions are not caught here.
        /// The parameter is the array whose count changed.
        /// </summary>
        protected void TriggerArrayCountChangedEvent(Parameter parameter, int index, bool add)
        {
            if (!BlockACCEvent)
            {
	            m_modified = true;
	            if (ArrayCountChanged != null)
	            {
		            ArrayCountChanged(this, parameter, index, add);
	            }

                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }

	            // Compares the first element only, on the assumption that the elements of one
	            // array share one schema.
	            if (parameter.Count > 0 && parameter.m_children[0].IsTriggerStructure)
	            {
		            if( TriggerCountChanged != null)
		            {
                        TriggerCountChanged(this, parameter, index, add);
		            }
	            }
                if (m_parent == this)
                {
                    throw new Exception("Self parent");
                }
	            if (m_parent != null)
	            {
		            m_parent.TriggerArrayCountChangedEvent(parameter, index, add);
	            }
            }
        }
        /// <summary>
        /// Raised on this node and then on each ancestor, with no blocking check.
        /// </summary>
        protected void TriggerCopyFromEvent(Parameter to, Parameter from)
        {
            if (Copied != null)
            {
                Copied(this, to, from);
            }
            if (m_parent == this)
            {
                throw new Exception("Self parent");
            }
            if (m_parent != null)
            {
                m_parent.TriggerCopyFromEvent(to, from);
            }
        }

        /// <summary>
        /// Not passed up to ancestors; both the sender and the parameter are this node.
        /// </summary>
        protected void TriggerRangeChangedEvent()
        {
            if (RangeChanged != null)
            {
                RangeChanged(this, this);
            }
        }

        /// <summary>
        /// A copy of the module list for this node and everything below it.
        /// </summary>
        public Parameter[] Modules
        {
            get
            {
                return m_modules.ToArray();
            }
        }

        /// <summary>
        /// Searches direct children only, using the collection's name lookup; null when name is
        /// null or there are no children.
        /// </summary>
        public Parameter Find(string name)
        {
            Parameter result = null;
            if (name != null && m_children != null)
            {
                result = m_children.Find(name);
            }
            return result;
        }

        /// <summary>
        /// Looks up a child by the enum member's name.
        /// </summary>
        public Parameter Find(ParameterData.Component component)
        {
            return Find(component.ToString());
        }

        /// <summary>
        /// Returns count spaces; a count of zero or less gives an empty string.
        /// </summary>
        public static string GetSpaces(int count)
        {
            string result = "";
            for (int i = 0; i < count; i++)
            {
                result += " ";
            }
            return result;
        }
        /// <summary>
        /// Wraps each string separately: the first gets the label, later ones are preceded by a
        /// newline and indented by spaces of the label's width. Only the index &gt; 0 test matters,
        /// so the second increment changes nothing.
        /// </summary>
        public string TooltipWrapped(string label, string[] strings)
        {
            string result = "";
            string spaces = GetSpaces(label.Length);
            int index = 0;
            foreach (string s in strings)
            {
                if (index++ > 0)
                {
                    result += "\n";
                }
                result += TooltipWrapped(label, s);
                label = spaces;
                index++;
            }
            return result;
        }
        /// <summary>
        /// Greedy word wrap to 80 columns including the label. Words are split on whitespace and
        /// rejoined with single spaces. A word that does not fit the remaining space starts a new
        /// line indented by the label width, so a 15-character label leaves 65 columns per line.
        /// </summary>
        public string TooltipWrapped(string label, string text)
        {
            string[] words = text.Split(new char[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int col = 0;
            int spaces = label.Length;
            int slots = 80 - spaces;
            string result = label;
            for (int i = 0; i < words.Length; i++)
            {
                // Only a line that already holds words is broken, so a first word longer than the
                // space still goes on its line.
                if (col > 0 && words[i].Length > slots)
                {
                    result += "\n";
                    col = 0;
                    slots = 80 - spaces;
                    result += GetSpaces(label.Length);

                }
                if (col == 0 || words[i].Length + 1 < slots)
                {
                    int length = words[i].Length;
                    if (col > 0)
                    {
                        result += " ";
                        length++;
                    }
                    result += words[i];
                    col += length;
                    slots -= length;
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the resolved Default when there is one. Otherwise it uses zero of the node's type,
        /// or for enums the first entry's value, with UInt32 0 when there are no entries. The
        /// result is then converted with GetValue. Strings with no default, and structures, give
        /// null.
        /// </summary>
        private object GetDefaultValue()
        {

            object value = Default;
            if (value == null)
            {
                switch (Type)
                {
                    case ParameterData.ObjectType.Enum:
                        value = (Enums != null && Enums.Length > 0) ? Enums[0].Value : (UInt32)0;
                        break;
                    case ParameterData.ObjectType.Int:
                        value = (Int32)0;
                        break;
                    case ParameterData.ObjectType.UInt:
                        value = (UInt32)0;
                        break;
                    case ParameterData.ObjectType.Short:
                        value = (Int16)0;
                        break;
                    case ParameterData.ObjectType.UShort:
                        value = (UInt16)0;
                        break;
                    case ParameterData.ObjectType.Long:
                        value = (Int64)0;
                        break;
                    case ParameterData.ObjectType.ULong:
                        value = (UInt64)0;
                        break;
                    case ParameterData.ObjectType.SByte:
                        value = (SByte)0;
                        break;
                    case ParameterData.ObjectType.Byte:
                        value = (Byte)0;
                        break;
                    case ParameterData.ObjectType.Hex32:
                        value = (UInt32)0;
                        break;
                    case ParameterData.ObjectType.Hex16:
                        value = (UInt16)0;
                        break;
                    case ParameterData.ObjectType.Hex8:
                        value = (Byte)0;
                        break;
                    case ParameterData.ObjectType.Float:
                        value = (float)0;
                        break;
                    case ParameterData.ObjectType.Double:
                        value = (double)0;
                        break;
                    case ParameterData.ObjectType.Boolean:
                        value = false;
                        break;
                    default:
                        break;
                }
            }
            return GetValue(value);
        }

        /// <summary>
        /// Converts obj to the schema type with the Utilities converters. An enum is replaced by
        /// the Value of its matching entry and left unchanged when there is no match. Null passes
        /// through, and any conversion exception returns the original object, so callers may
        /// receive an unconverted value.
        /// </summary>
        private object GetValue(object obj)
        {
            object val = obj;
            if (obj != null)
            {
                try
                {
                    if (Type == ParameterData.ObjectType.Enum)
                    {
                        ParameterData.EnumValue enumValue = Base.GetEnum(obj);
                        if (enumValue != null)
                        {
                            val = enumValue.Value;
                        }
                    }
                    else switch (Type)
                    {
                        case ParameterData.ObjectType.Int:
                            val = Utilities.ConvertToInt(obj);
                            break;
                        case ParameterData.ObjectType.UInt:
                            val = Utilities.ConvertToUInt(obj);
                            break;
                        case ParameterData.ObjectType.Short:
                            val = Utilities.ConvertToShort(obj);
                            break;
                        case ParameterData.ObjectType.UShort:
                            val = Utilities.ConvertToUShort(obj);
                            break;
                        case ParameterData.ObjectType.Long:
                            val = Utilities.ConvertToLong(obj);
                            break;
                        case ParameterData.ObjectType.ULong:
                            val = Utilities.ConvertToULong(obj);
                            break;
                        case ParameterData.ObjectType.SByte:
                            val = Utilities.ConvertToSByte(obj);
                            break;
                        case ParameterData.ObjectType.Byte:
                            val = Utilities.ConvertToByte(obj);
                            break;
                        case ParameterData.ObjectType.Hex32:
                            val = Utilities.ConvertToUInt(obj);
                            break;
                        case ParameterData.ObjectType.Hex16:
                            val = Utilities.ConvertToUShort(obj);
                            break;
                        case ParameterData.ObjectType.Hex8:
                            val = Utilities.ConvertToByte(obj);
                            break;
                        case ParameterData.ObjectType.Float:
                            val = Utilities.ConvertToFloat(obj);
                            break;
                        case ParameterData.ObjectType.Double:
                            val = Utilities.ConvertToDouble(obj);
                            break;
                        case ParameterData.ObjectType.Boolean:
                            val = Utilities.ConvertToBool(obj);
                            break;
                        case ParameterData.ObjectType.String:
                            val = obj.ToString();
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                    // Return original value
                }
            }
            return val;
        }

        /// <summary>
        /// Looks only at direct children, for the first one flagged as reserve.
        /// </summary>
        private Parameter FindReserveParameter()
        {
            Parameter result = null;
            if (m_children != null)
            {
                result = Array.Find<Parameter>(m_children.ToArray(), delegate (Parameter x){ return x.IsReserveParameter; });
            }
            return result;
        }
        /// <summary>
        /// A non-trigger node whose parent is a trigger structure returns the first trigger among
        /// its parent's children. Any other node asks its parent, so a trigger node returns the
        /// trigger of an enclosing structure. The result is null at the root.
        /// </summary>
        private Parameter FindTriggerParent()
        {
            Parameter triggerParam = null;
            if (m_parent != null)
            {
                if (!IsTrigger && m_parent.IsTriggerStructure)
                {
                    foreach (Parameter p in m_parent)
                    {
                        if (p.IsTrigger)
                        {
                            triggerParam = p;
                            break;
                        }
                    }
                }
                else
                {
                    triggerParam = m_parent.FindTriggerParent();
                }
            }
            return triggerParam;
        }

        /// <summary>
        /// Depth-first; each branch stops at its first trigger region, so regions nested inside it
        /// are not listed.
        /// </summary>
        private List<Parameter> FindTriggerRegions()
        {
            List<Parameter> regions = new List<Parameter>();
            if (IsTriggerData && !HasTriggerInTree)
            {
                regions.Add(this);
            }
            else 
            {
                if (m_children != null)
                {
                    foreach (Parameter child in m_children)
                    {
                        List<Parameter> temp = child.FindTriggerRegions();
                        if (temp.Count > 0)
                        {
                            regions.AddRange(temp);
                        }
                    }
                }
            }
            return regions;
        }

        /// <summary>
        /// Leaves and arrays return their own Level. A structure returns the largest lowest level
        /// of its children under the enum's ordering, starting from MustTune and stopping early at
        /// NeverTune; an empty structure gives MustTune.
        /// </summary>
        protected ParameterData.TuningLevel GetLowestTuningLevel()
        {
            ParameterData.TuningLevel result = Level;
            if (IsStructure)
            {
                result = ParameterData.TuningLevel.MustTune;
                if (m_children != null)
                {
                    foreach (Parameter child in m_children)
                    {
                        ParameterData.TuningLevel childLevel = child.GetLowestTuningLevel();
                        if (result < childLevel)
                        {
                            result = childLevel;
                            if (childLevel == ParameterData.TuningLevel.NeverTune)
                            {
                                break;
                            } 
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Mirror of GetLowestTuningLevel: a structure returns the smallest highest level of its
        /// children, starting from NeverTune and stopping early at MustTune.
        /// </summary>
        protected ParameterData.TuningLevel GetHighestTuningLevel()
        {
            ParameterData.TuningLevel result = Level;
            if (IsStructure)
            {
                result = ParameterData.TuningLevel.NeverTune;
                if (m_children != null)
                {
                    foreach (Parameter child in m_children)
                    {
                        ParameterData.TuningLevel childLevel = child.GetHighestTuningLevel();
                        if (result > childLevel)
                        {
                            result = childLevel;
                            if (childLevel == ParameterData.TuningLevel.MustTune)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the parameter that holds a bound. An offset of 0 searches the parent structure;
        /// any other offset requires the parent to be an array element and searches the sibling
        /// element at the parent's index plus offset. Inside that structure it matches by name when
        /// a name is given, and otherwise takes the first child carrying the given hint. An index
        /// outside the array gives null, which leaves that bound unbounded.
        /// </summary>
        private Parameter GetRangeParameter(ParameterData.ToolHint.Hints hint, string name, int offset)
        {
            Parameter range = null;
            if (m_parent != null)
            {
                if (offset == 0 || m_parent.IsArrayElement)
                {
                    int index = m_parent.m_index + offset;
                    Parameter p = null;
                    if (offset == 0)
                    {
                        p = m_parent;
                    }
                    else if (index >= 0 && index < m_parent.m_parent.Count)
                    {
                        // For example, with the parent at arr[2], an offset of -1 searches arr[1]
                        // and an offset of 1 searches arr[3].
                        p = m_parent.m_parent[index];
                    }
                    if (p != null)
                    {
                        if (name != null)
                        {
                            range = p.Find(name);
                        }
                        else
                        {
                            foreach (Parameter child in p)
	                        {
                                if (child.GetHint(hint) != null)
                                {
                                    range = child;
                                    break;
                                }
	                        }
                        }
                    }
                }
            }
            return range;
        }

        /// <summary>
        /// Drops the old links and their subscriptions, links new ones according to which range
        /// hint this node carries, and subscribes to them so their changes raise RangeChanged here.
        /// It raises RangeChanged immediately when asked.
        /// </summary>
        private void UpdateRangeParameters(bool sendRangeModified)
        {
            if (m_minParameter != null)
            {
                m_minParameter.ValueChanged -= RangeParameter_ValueChanged;
                m_minParameter = null;
            }
            if (m_maxParameter != null)
            {
                m_maxParameter.ValueChanged -= RangeParameter_ValueChanged;
                m_maxParameter = null;
            }
            if (GetHint(ParameterData.ToolHint.Hints.Range_Low) != null)
            {
                ParameterData.ToolHint hint = GetHint(ParameterData.ToolHint.Hints.Range_Low);
                // For a low-end node the lower bound is the high end of the previous element and
                // the upper bound is the high end in its own element, so in element k the low end
                // must lie between element k-1's high end and element k's high end.
                m_minParameter = GetRangeParameter(ParameterData.ToolHint.Hints.Range_High, hint.Value, -1);
                m_maxParameter = GetRangeParameter(ParameterData.ToolHint.Hints.Range_High, hint.Value, 0);
            }
            else if (GetHint(ParameterData.ToolHint.Hints.Range_High) != null)
            {
                ParameterData.ToolHint hint = GetHint(ParameterData.ToolHint.Hints.Range_High);
                // For a high-end node the lower bound is the low end in its own element and the
                // upper bound is the low end of the next element.
                m_minParameter = GetRangeParameter(ParameterData.ToolHint.Hints.Range_Low, hint.Value, 0);
                m_maxParameter = GetRangeParameter(ParameterData.ToolHint.Hints.Range_Low, hint.Value, 1);
            }

            if (m_minParameter != null)
            {
                m_minParameter.ValueChanged += RangeParameter_ValueChanged;
            }
            if (m_maxParameter != null)
            {
                m_maxParameter.ValueChanged += RangeParameter_ValueChanged;
            }
            if (sendRangeModified)
            {
                TriggerRangeChangedEvent();
            }
        }
        private void RangeParameter_ValueChanged(object sender, Parameter parameter)
        {
            TriggerRangeChangedEvent();
        }

        /// <summary>
        /// Acts only on nodes inside an array element that carry a range hint. It links their
        /// bounds to neighbouring elements and subscribes to the array's count changes so the links
        /// are redone when elements are added or removed. Callers that run it again must
        /// unsubscribe first, as CopyFrom and UpdateValue do.
        /// </summary>
        private void ProcessHints()
        {
            if (m_parent != null && m_parent.IsArrayElement)
            {
                if (GetHint(ParameterData.ToolHint.Hints.Range_Low) != null ||
                    GetHint(ParameterData.ToolHint.Hints.Range_High) != null)
                {
                    UpdateRangeParameters(false);
                    // Count events raised below the array also pass up through it, so count
                    // changes deeper in the tree relink these bounds too.
                    m_parent.m_parent.ArrayCountChanged += GrandparentParameter_ArrayCountChanged;
                }
            }
        }
        /// <summary>
        /// Relinks the bounds whenever the array's count changes and reports the new range.
        /// </summary>
        private void GrandparentParameter_ArrayCountChanged(object sender, Parameter parameter, int index, bool add)
        {
            UpdateRangeParameters(true);
        }

        /// <summary>
        /// Collects this node and its ancestors up to, but not including, the first node whose name
        /// ends with "core", or up to the root. It then goes from the outermost collected level
        /// down, writing each sibling named with a "trigger" ending on its own line as "name:"
        /// followed by its children's values joined by '-' and ending with ';'. For example, a
        /// trigger with children 10 and 20 gives "a_trigger:10-20;".
        /// </summary>
        public string TriggerKey
        {
            get
            {
                StringBuilder result = new StringBuilder();
                List<Parameter> coreStructs = new List<Parameter>();

                Parameter node = this;
                while (node.Parent != null && !node.Name.EndsWith("core") && node.Parent.m_children != null)
                {
                    coreStructs.Add(node);
                    node = node.Parent;
                }

                for (int i = coreStructs.Count - 1; i >= 0; i--)
                {
                    foreach (Parameter tp in coreStructs[i].Parent.m_children)
                    {
                        // The siblings include the collected node itself, so a trigger on the path
                        // is written too.
                        if( tp.Name.EndsWith("trigger") )
                        {
                            result.Append(tp.Name);
                            result.Append(':');
                            if (tp.m_children != null)
                            {
                                foreach (Parameter param in tp.m_children)
                                 {
                                    result.Append(param.Value);
             
                                    result.Append('-');
                                    
                                 }
                                 // Removes the dash left after the last value.
                                 if (result[result.Length - 1] == '-')
                                 {
                                     result.Length--;
                                 }
                                 result.Append(';');
                            }
                            result.AppendLine();
                        }
                    }
                }
                 return result.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Writes the last dotted segment of Path, then "-", then Value, so element 2 of arr
        /// holding 7 gives "arr[2]-7" and a structure gives "name-".
        /// </summary>
        public override string ToString()
        {
            int i = Path.LastIndexOf('.');
            return (i < 0 ? Name : Path.Substring(i + 1)) + "-" + Value;
        }

        #region XML Import

        /// <summary>
        /// Looks for the XML element named like this module at dataNode or in descendants up to
        /// three levels below it, stopping at the first match. Each child except module_version is
        /// then parsed against that element, and each child finds its own sub-element inside it.
        /// Returns whether the module element was found.
        /// </summary>
        public bool ParseModuleXMLData(XmlNode dataNode, ErrorList errors, int level = 0)
        {
            bool retVal = false;
            if (dataNode.Name == Name)
            {
                // True if file based structure
                if (m_children != null)
                {
                    foreach (Parameter param in m_children)
                    {
                        // always skip module_version
                        if (param.Name != ParameterData.Component.module_version.ToString())
                        {
                            param.ParseXMLData(dataNode, errors);
                        }
                    }
                }
                retVal = true;
            }
            else if (level < 3)
            {
                foreach (XmlNode child in dataNode.ChildNodes)
                {
                    retVal = ParseModuleXMLData(child, errors, level + 1);
                    if (retVal)
                    {
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads only the first child of listNodeParent whose lowercased name equals LCName. Its
        /// text is split on whitespace, and the values fill the elements in order, growing the list
        /// one element at a time through the Count setter. Each value is marked Loaded and warned
        /// about when out of range. Elements beyond the values read keep their contents, because
        /// the list is never shrunk here.
        /// </summary>
        private static void ReadList(Parameter list, XmlNode listNodeParent, ErrorList errors)
        {
            int childIndex = 0;
            foreach (XmlNode node in listNodeParent)
            {
                if (node.Name.ToLower() == list.LCName && node.FirstChild != null && node.FirstChild.Value != null)
                {
                    string[] listValues = node.FirstChild.Value.ToString().Split(new char[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string listValue in listValues)
                    {
                        if (childIndex < list.MaxCount)
                        {
                            if (list.m_children == null)
                            {
                                list.m_children = new ParameterCollection();
                            }
                            if (childIndex >= list.Count)
                            {
                                list.Count = list.Count + 1;
                            }
                            list.m_children[childIndex].Value = listValue;
                            list.m_children[childIndex].m_loaded = ParameterData.LoadedState.Loaded;
                            if (!list.m_children[childIndex].IsValueValid)
                            {
                                errors?.Add(list.m_children[childIndex].ParameterFile.File, ErrorEntry.ErrorType.Warning, 
                                    list.m_children[childIndex].Path, 
                                    list.m_children[childIndex].Path + " value (" + list.m_children[childIndex].Value.ToString() + ") out of range (" + 
                                    list.m_children[childIndex].MinValue.ToString() + " to " + list.m_children[childIndex].MaxValue.ToString() + ")");
                            }
                            childIndex++;
                        }
                        else
                        {
                            // Extra values past MaxCount add one error each when an error list
                            // exists; otherwise reading stops at the first extra value.
                            if (errors != null)
                            {
                                errors.Add(list.ParameterFile.File, ErrorEntry.ErrorType.Error, list.Path, "Too many initializers in XML data: " + list.Path);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Resets the loaded state, then reads by kind: lists, arrays, structures or leaves.
        /// Returns true only when Loaded ends as Loaded, which for a structure means every child
        /// loaded.
        /// </summary>
        public bool ParseXMLData(XmlNode dataNode, ErrorList errors)
        {
            m_loaded = ParameterData.LoadedState.NotLoaded;
            if (IsList)
            {
                ReadList(this, dataNode, errors);
            }
            else if (IsArray)
            {
                // Every XML child with this node's name fills the next element, and other children
                // are ignored.
                int childIndex = 0;
                foreach (XmlNode node in dataNode)
                {
                    if (node.Name == Name)
                    {
                        try
                        {
                            // Grows by one when the XML has more entries than elements, and
                            // shrinks early toward the number of entries without going below
                            // MinCount. With MinCount 1 and Count 5, the first entry shrinks the
                            // array to 1. With MinCount 3 and two entries, the count stays 3 and
                            // element 2 keeps its old value.
                            if (childIndex >= Count)
                            {
                                this.Count = this.Count + 1;
                            }
                            else if (childIndex + 1 < Count && childIndex + 1 >= MinCount)
                            {
                                this.Count = childIndex + 1;
                            }

                            // A structured element parses each of its children against this XML
                            // entry, and warns about a missing child only when that child is
                            // mandatory.
                            if (IsStructure)
                            {
                                foreach (Parameter p in this.m_children[childIndex].m_children)
                                {
                                    if (!p.ParseXMLData(node, errors) && p.MinCount > 0)
                                    {
                                        errors?.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Warning,
                                            p.Path, "Entry (or child entry) not found in XML file: " + p.Path);
                                    }
                                }
                            }
                            else if (node.FirstChild != null)
                            {
                                // A simple element takes the text of its first XML child node, and
                                // an entry with no content sets the element to null.
                                this.m_children[childIndex].Value = node.FirstChild.Value;
                                if (!this.m_children[childIndex].IsValueValid)
                                {
                                    errors?.Add(this.m_children[childIndex].ParameterFile.File, ErrorEntry.ErrorType.Warning,
                                        this.m_children[childIndex].Path, this.m_children[childIndex].Path + "[" + childIndex.ToString() + "] value (" + this.m_children[childIndex].Value.ToString() + ") out of range (" +
                                        this.m_children[childIndex].MinValue.ToString() + " - " + this.m_children[childIndex].MaxValue.ToString() + ")");
                                }
                            }
                            else
                            {
                                this.m_children[childIndex].Value = null;
                            }
                            this.m_children[childIndex].m_loaded = ParameterData.LoadedState.Loaded;
                        }
                        catch (Exception exp)
                        {
                            // The HResult compared here selects the index out-of-range message
                            // showing MinCount and MaxCount; every other exception is reported
                            // with its own message.
                            if (exp.HResult == -2146233086)
                            {
                                if (errors != null)
                                {
                                    errors.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Error,
                                        Path + "." + node.Name + "[" + childIndex.ToString() + "]",
                                        Path + "." + node.Name + "[" + childIndex.ToString() + "]" + " index (" + childIndex.ToString() + ") out of range (" + 
                                        MinCount.ToString() + " - " + MaxCount.ToString() + ")");
                                }
                            }
                            else
                            {
                                errors?.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Error,
                                    Path + "." + node.Name + "[" + childIndex.ToString() + "]",
                                    exp.Message + ": " + Path + "." + node.Name);
                            }
                        }
                        // The index advances even after a failure, so later entries keep their
                        // positions.
                        childIndex++;
                    }
                }
            }
            else if (IsStructure)
            {
                // Only the first XML child with this name is used. Each child parameter parses
                // inside it, with warnings for missing mandatory leaves, then XML children that
                // are not comments and match no parameter are warned about as unknown. A missing
                // element gives one warning for the whole structure.
                Boolean foundStruct = false;
                foreach (XmlNode node in dataNode)
                {
                    if (node.Name == Name)
                    {
                        if (m_children != null)
                        {
                            foreach (Parameter param in m_children)
                            {
                                if (!param.ParseXMLData(node, errors) && !param.IsStructure && param.MinCount > 0)
                                {
                                    errors?.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Warning,
                                        param.Path, "Entry (or child entry) not found in XML file: " + param.Path);
                                }
                            }
                        }
                        foundStruct = true;
                        if (errors != null)
                        {
                            foreach (XmlNode child in node)
                            {
                                if (child.Name != "#comment" && m_children != null && m_children.Find(child.Name) == null )
                                {
                                    errors.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Warning,
                                        this.Path + "." + child.Name, "XML Entry not found in XSD file.");
                                }
                            }
                        }
                        break;
                    }
                }
                if (!foundStruct)
                {
                    errors?.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Warning,
                        Path, "Entry not found in XML file: " + Path);

                }
            }
            else
            {
                // A non-null result from Utilities.GetAttribute for Name on dataNode is taken
                // first; child elements are searched only when it returns null.
                string value = Utilities.GetAttribute<string>(Name, dataNode);
                if (value != null)
                {
                    Value = value.ToString();
                    if (!IsValueValid)
                    {
                        errors?.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Warning,
                            Path, Path + " value (" + Value.ToString() + ") out of range (" + MinValue.ToString() + " to " + MaxValue.ToString() + ")");
                    }

                    m_loaded = ParameterData.LoadedState.Loaded;
                }
                else
                {
                    foreach (XmlNode node in dataNode)
                    {
                        if (node.Name == Name)
                        {
                            if (node.FirstChild != null)
                            {
                                Value = node.FirstChild.Value;
                                if (!IsValueValid)
                                {
                                    errors?.Add(this.ParameterFile.File, ErrorEntry.ErrorType.Warning,
                                        Path, Path + " value (" + Value.ToString() + ") out of range (" + MinValue.ToString() + " - " + MaxValue.ToString() + ")");
                                }
                            }
                            // A matching element marks the node Loaded even when it has no content
                            // and no value was set.
                            m_loaded = ParameterData.LoadedState.Loaded;
                            break;
                        }
                    }
                }
            }
            return (Loaded == ParameterData.LoadedState.Loaded);
        }

        #endregion

        #region Binary Import

        /// <summary>
        /// The entry holds a UInt32 count followed by a UInt32 symbol ID, and the ID selects the
        /// entry that holds the data. Arrays are resized to the count through the Count setter,
        /// which throws outside MinCount..MaxCount. Then every element or member is read from that
        /// entry, and strings are read with no length limit. Unlike XML import, errors is used with
        /// no null check, so a list must be passed.
        /// </summary>
        public bool ReadBinaryPointer(ParameterFileSymbolTableEntry entry, ErrorList errors)
        {
            bool success = true;

            UInt32 count = entry.ReadValue<UInt32>(true);
            UInt32 id = entry.ReadValue<UInt32>(true);
            ParameterFileSymbolTableEntry pointedEntry = entry.Table.Find(id);
            if (pointedEntry != null)
            {
                if (IsStructure || IsArray)
                {
                    // Arrays whose element type has a fixed object size are read packed.
                    bool packed = IsArray && ParameterData.GetObjectSize(Type) > 0;
                    if (IsArray)
                    {
                        Count = (int)count;
                    }
                    for (int i = 0; i < Count; i++)
                    {
                        // Short-circuiting stops further reads after the first failed child.
                        success = success && m_children[i].ReadBinaryData(pointedEntry, errors, packed);
                    }
                }
                else if (Type == ParameterData.ObjectType.String)
                {
                    Value = pointedEntry.ReadString(-1);
                }
                else
                {
                    errors.Add("Binary File", ErrorEntry.ErrorType.Error, Path, "Invalid pointer data type " + Type.ToString() + ".  Allowed types are Structure and String");
                }
            }
            else
            {
                errors.Add("Binary File", ErrorEntry.ErrorType.Error, Path, "Read Error: Pointer ID " + id.ToString() + " not found in symbol table");
            }
            return success;
        }

        /// <summary>
        /// Strings with a MaxLength are read inline at that fixed length. Other strings and
        /// variable-count nodes go through ReadBinaryPointer. Arrays and structures read their
        /// children in order from the same entry. Leaves read one value of the width their type
        /// needs. Values are stored through the Value setter, so they are converted, marked Tuned
        /// and announced by events. Any exception is recorded and gives false.
        /// </summary>
        public bool ReadBinaryData(ParameterFileSymbolTableEntry entry, ErrorList errors, bool packed)
        {
            bool success = true;
            try
            {
                if (!IsArrayElement && (MinCount != MaxCount || Type == ParameterData.ObjectType.String))
                {
                    // A string with a fixed length is stored inline rather than behind a pointer.
                    if (Type == ParameterData.ObjectType.String && MaxLength > 0)
                    {
                        Value = entry.ReadString(MaxLength);
                    }
                    else
                    {
                        success = ReadBinaryPointer(entry, errors);
                    }
                }
                else if (IsArray || IsStructure)
                {
                    // For arrays, Type is the element type, so the packed width is the element
                    // size times the number of elements; three Hex16 elements give 6.
                    UInt32 size = ParameterData.GetObjectSize(this.Type);
                    int offset = (int)(size * (UInt32)Children.Length);
                    // Recomputed for this node's own children, replacing the caller's flag: enum
                    // arrays and structures are read unpacked.
                    packed = IsArray && !IsEnum && size > 0;
                    for (int i = 0; success && i < Count; i++)
                    {
                        success = success && m_children[i].ReadBinaryData(entry, errors, packed);
                    }
                    // After a packed array, the read position moves forward by the padding
                    // Payload.Padding computes from that width and the table alignment.
                    if (packed)
                    {
                        int padding = Payload.Padding(offset, entry.Table.Alignment);
                        entry.Position += (UInt32)padding;
                    }
                }
                else if (Type != ParameterData.ObjectType.String && Type != ParameterData.ObjectType.Boolean && GetHint(ParameterData.ToolHint.Hints.Float) != null)
                {
                    // A Float hint makes any non-string, non-boolean leaf read a float, whatever
                    // its declared type.
                    Value = entry.ReadValue<float>(packed);
                }
                else switch (Type)
                {
                    case ParameterData.ObjectType.Enum:
                        Value = entry.ReadValue<UInt32>(packed);
                        break;
                    case ParameterData.ObjectType.Int:
                        Value = entry.ReadValue<Int32>(packed);
                        break;
                    case ParameterData.ObjectType.UInt:
                        Value = entry.ReadValue<UInt32>(packed);
                        break;
                    case ParameterData.ObjectType.Boolean:
                        // Booleans are stored as UInt32 and turned into bool by the Value setter's
                        // conversion.
                        Value = entry.ReadValue<UInt32>(packed);
                        break;
                    case ParameterData.ObjectType.Short:
                        Value = entry.ReadValue<Int16>(packed);
                        break;
                    case ParameterData.ObjectType.UShort:
                        Value = entry.ReadValue<UInt16>(packed);
                        break;
                    case ParameterData.ObjectType.Long:
                        Value = entry.ReadValue<Int64>(packed);
                        break;
                    case ParameterData.ObjectType.ULong:
                        Value = entry.ReadValue<UInt64>(packed);
                        break;
                    case ParameterData.ObjectType.SByte:
                        Value = entry.ReadValue<SByte>(packed);
                        break;
                    case ParameterData.ObjectType.Byte:
                        Value = entry.ReadValue<Byte>(packed);
                        break;
                    case ParameterData.ObjectType.Hex32:
                        Value = entry.ReadValue<UInt32>(packed);
                        break;
                    case ParameterData.ObjectType.Hex16:
                        Value = entry.ReadValue<UInt16>(packed);
                        break;
                    case ParameterData.ObjectType.Hex8:
                        Value = entry.ReadValue<Byte>(packed);
                        break;
                    case ParameterData.ObjectType.Float:
                        Value = entry.ReadValue<float>(packed);
                        break;
                    case ParameterData.ObjectType.Double:
                        Value = entry.ReadValue<double>(packed);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                errors.Add("Binary File", ErrorEntry.ErrorType.Error, Path, "Read Error: " + exp.Message);
                success = false;
            }
            return success;
        }

        #endregion

        #region XML Export

        /// <summary>
        /// String values split only on commas and line breaks, so spaces inside them survive; other
        /// types also split on spaces. Empty pieces are dropped, so "1, 2 3" gives "1", "2", "3"
        /// for an Int node and an empty input gives no entries.
        /// </summary>
        private string[] SplitValue(string input)
        {
            string[] result;
            if (Type == ParameterData.ObjectType.String)
            {
                result = input.Split(new char[] { ',', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                result = input.Split(new char[] { ',', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            }
            return result;
        }
        /// <summary>
        /// Writes value after spaces × level spaces of indent, with no newline.
        /// </summary>
        public static void Write(StreamWriter writer, int spaces, int level, string value)
        {
            WriteIndent(writer, spaces, level);
            writer.Write(value);
        }
        public static void WriteLine(StreamWriter writer, int spaces, int level, string value)
        {
            WriteIndent(writer, spaces, level);
            writer.WriteLine(value);
        }
        /// <summary>
        /// Writes a source line indented with the fixed source indent width.
        /// </summary>
        public static void WriteSource(StreamWriter writer, int level, string value)
        {
            WriteIndent(writer, ParameterData.SOURCE_INDENT, level);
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

        /// <summary>
        /// The slash rule is shortened by the indent width, so every rule ends in the same column.
        /// </summary>
        public static void BeginComment(StreamWriter writer, int level)
        {
            WriteIndent(writer, ParameterData.SOURCE_INDENT, level);
            writer.WriteLine(    "////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////".Substring(level * ParameterData.SOURCE_INDENT));
        }
        public static void EndComment(StreamWriter writer, int level)
        {
            WriteIndent(writer, ParameterData.SOURCE_INDENT, level);
            writer.WriteLine(    "////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////".Substring(level * ParameterData.SOURCE_INDENT));
        }
        public static void CommentLine(StreamWriter writer, int level, string comment, bool copyright = false)
        {
            WriteIndent(writer, ParameterData.SOURCE_INDENT, level);
            if (copyright)
            {
                writer.WriteLine("// " + comment);
            }
            else if (comment == null || comment.Trim() == "")
            {
                writer.WriteLine("/// ".Trim());
            }
            else
            {
                writer.WriteLine("/// " + comment);
            }
        }

        /// <summary>
        /// Writes annotations as one XML comment: the first line starts with "&lt;!--", later lines
        /// are indented four spaces, and the last ends with " --&gt;". A single string gives
        /// "&lt;!--text --&gt;", and an empty array writes nothing.
        /// </summary>
        private void WriteXMLComments(StreamWriter writer, int level, string[] strings)
        {
            if (strings.Length > 0)
            {
                string spaces1 = "<!--";
                string spaces2 = "";
                int index = 0;
                foreach (string s in strings)
                {
                    if (index == 1)
                    {
                        spaces1 = "    ";
                    }
                    if (++index == strings.Length)
                    {
                        spaces2 = " -->";
                    }
                    WriteLine(writer, ParameterData.XML_INDENT, level, spaces1 + s + spaces2);
                }
            }
        }

        public bool ReadXML(string file, ErrorList errors = null)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the parser from fetching external resources such as DTDs while
            // loading.
            doc.XmlResolver = null;
            doc.Load(file);

            return ReadXML(doc, errors);
        }

        public bool ReadXML(StreamReader reader, ErrorList errors = null)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(reader);

            return ReadXML(doc, errors);
        }
        public bool ReadXML(XmlDocument doc, ErrorList errors = null)
        {
            bool success = false;
            // A local error list is created when none is passed, so parsing always has a list to
            // record into.
            if (errors == null)
            {
                errors = new ErrorList();
            }

            int start = 0;
            int end = 0;
            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.Name.ToLower() == "#comment")
                {
                    int startIndex = node.Value.IndexOf("Copyright (c)");
                    if (startIndex < 0)
                    {
                        startIndex = node.Value.IndexOf("Copyright(c)");
                    }
                    int endIndex = node.Value.IndexOf("Talvavan");
                    if (startIndex >= 0 && endIndex > 0)
                    {
                        int crIndex = startIndex + "Copyright (c)".Length;
                        int length = endIndex - crIndex;
                        try
                        {
                            // The text between the marker and the company name is split on '-':
                            // "A-B" gives start A and end B, and a single year sets both. A failed
                            // parse leaves 0, and exceptions leave the values found so far.
                            string[] dates = node.Value.Substring(crIndex, length).Trim().Split(new char[] { '-' });
                            Int32.TryParse(dates[0].Trim(), out start);
                            if (dates.Length == 2)
                            {
                                Int32.TryParse(dates[1].Trim(), out end);
                            }
                            else
                            {
                                end = start;
                            }
                        }
                        catch { }
                    }
                }
                else if (node.Name.ToLower() != "xs:schema" && node.Name.ToLower() != "xml")
                {
                    success = ParseModuleXMLData(node, errors);
                    if (!success)
                    {
                        break;
                    }
                    else
                    {
                        m_copyrightStart = start;
                        m_copyrightEnd = end;
                    }
                    break;
                }
            }
            return success;
        }
        public void ClearModified()
        {
            m_modified = false;
        }
        /// <summary>
        /// The overwrite prompt must answer Yes (or OK) for the file to be written. Nothing is
        /// written for a type file with no parameters.
        /// </summary>
        public MessageResultType WriteXML(string file, bool attributesInline, uint attributeFlags, IOverwriteCheck overwritePompt = null)
        {
            MessageResultType result = MessageResultType.OK;

            if (overwritePompt != null)
            {
                result = overwritePompt.OverwriteCheck(file, MessageButtonTypes.YesNoCancel);
            }
            // Nothing is written when the type file defines no parameters, or when the prompt
            // answers anything but OK or Yes, yet the prompt's answer is still returned.
            if (TypeParameterFile.Parameters.Length > 0 && (result == MessageResultType.OK || result == MessageResultType.Yes))
            {
                // The inner WriteXML closes this writer after writing.
                StreamWriter writer = new StreamWriter(file);
                WriteXML(writer, attributesInline, attributeFlags, file);
            }
            return result;
        }
        public void WriteXML(StreamWriter writer, bool attributesInline, uint attributeFlags, string filePath = null)
        {
            MessageResultType result = MessageResultType.OK;
            if (writer != null && TypeParameterFile.Parameters.Length > 0 && result == MessageResultType.OK)
            {
                if (m_modified)
                {
                    m_copyrightEnd = DateTime.Now.Year;
                    m_modified = false;
                }
                string moduleName = Name;
                string typeFile = System.IO.Path.GetDirectoryName(TypeParameterFile.File);
                string file = filePath == null ? null : System.IO.Path.GetDirectoryName(filePath);
                // With no output path the schema's own directory is used as given; otherwise the
                // schema directory is made relative to the output directory, and joined with the
                // schema file name to form the schema location.
                string relativePath = file == null ? typeFile :  Utilities.GetRelativePath(typeFile, file);
                WriteLine(writer, ParameterData.XML_INDENT, 0, "<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                WriteLine(writer, ParameterData.XML_INDENT, 0, "<!--");
                WriteLine(writer, ParameterData.XML_INDENT, 0, "========================================================================");
                // Distinct start and end years give a range; a start year alone, or equal years,
                // give one year; no years give the current year.
                if (m_copyrightStart > 0 && m_copyrightEnd > 0 && m_copyrightStart != m_copyrightEnd )
                {
                    WriteLine(writer, ParameterData.XML_INDENT, 0, "   Copyright (c) " + m_copyrightStart.ToString() + "-" + m_copyrightEnd.ToString() + " Talvavan Technologies, Inc.");
                }
                else if (m_copyrightStart > 0)
                {
                    WriteLine(writer, ParameterData.XML_INDENT, 0, "   Copyright (c) " + m_copyrightStart.ToString() + " Talvavan Technologies, Inc.");
                }
                else
                {
                    WriteLine(writer, ParameterData.XML_INDENT, 0, "   Copyright (c) " + DateTime.Now.Year.ToString() + " Talvavan Technologies, Inc.");
                }
                WriteLine(writer, ParameterData.XML_INDENT, 0, "   All Rights Reserved.");
                WriteLine(writer, ParameterData.XML_INDENT, 0, "   Confidential and Proprietary - Talvavan Technologies, Inc.");
                WriteLine(writer, ParameterData.XML_INDENT, 0, "========================================================================");
                WriteLine(writer, ParameterData.XML_INDENT, 0, "-->");
                WriteLine(writer, ParameterData.XML_INDENT, 0,
                    "<" + moduleName);
                WriteLine(writer, ParameterData.XML_INDENT, 1,
                    "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
                WriteLine(writer, ParameterData.XML_INDENT, 1,
                    "xsi:noNamespaceSchemaLocation=\"" + System.IO.Path.Combine(relativePath, System.IO.Path.GetFileName(TypeParameterFile.File)) + "\">");
                if (m_children != null)
                {
                    foreach (Parameter child in m_children)
                    {
                        child.WriteXML(writer, 1, attributesInline, attributeFlags);
                    }
                }
                WriteLine(writer, ParameterData.XML_INDENT, 0, "</" + moduleName + ">");
                writer.Close();
            }
        }
        /// <summary>
        /// Non-list arrays write one element per entry, and elements take the array's name. Any
        /// other node writes annotations, an optional attribute comment, then the opening tag, with
        /// attribute-children as XML attributes. The body follows by kind: interleaved sequence
        /// members, child elements, a space-separated list, an enum, or leaf text. A node with no
        /// content children and no text closes itself.
        /// </summary>
        private void WriteXML(StreamWriter writer, int level, bool attributesInline, uint attributeFlags)
        {
            if (IsArray && !IsList)
            {
                if (m_children != null)
                {
                    foreach (Parameter child in m_children)
                    {
                        child.WriteXML(writer, level, attributesInline, attributeFlags);
                    }
                }
            }
            else
            {
                bool hasAttributes = false;
                // Despite its name, hasAttributes becomes true as soon as one child is not an
                // attribute, meaning the element has content children.
                for (int i = 0; !hasAttributes && i < Count; i++)
                {
                    hasAttributes = !m_children[i].IsAttribute;
                }

                WriteXMLComments(writer, level, Annotations);
                // When attributes are not written inline, they go into a comment line above the
                // element instead.
                if (attributeFlags > 0 && !attributesInline)
                {
                    WriteXMLAttributesComment(writer, level, attributeFlags);
                }
                // Elements take the array's name, so every entry of an array appears as a repeated
                // element with the same name.
                if (!IsArrayElement)
                {
                    Write(writer, ParameterData.XML_INDENT, level, "<" + Name);
                }
                else
                {
                    Write(writer, ParameterData.XML_INDENT, level, "<" + m_parent.Name);
                }
                WriteXMLValueAttributes(writer, attributesInline, attributeFlags);
                // Writing "/" just before the ">" below makes the tag self-closing.
                if (!hasAttributes && Text == null)
                {
                     Write(writer, ParameterData.XML_INDENT, 0, "/");
                }
                Write(writer, ParameterData.XML_INDENT, 0, ">");
                // Sequence-array members are parallel arrays written interleaved by index: for
                // members a and b of length 2 the order is a[0], b[0], a[1], b[1]. The loop length
                // comes from the first member, and shorter members are skipped at indices they do
                // not have.
                if (IsSequenceArray)
                {
                    writer.WriteLine();
                    int childCount = 0;
                    if (Count > 0)
                    {
                        childCount = m_children[0].Count;
                    }
                    for (int i = 0; i < childCount; i++)
                    {
                        foreach (Parameter sg in m_children)
                        {
                            if (i < sg.Count)
                            {
                                sg.m_children[i].WriteXML(writer, level + 1, attributesInline, attributeFlags);    
                            }
                        }
                    }
                }
                else if (IsStructure)
                {
                    // A newline follows the opening tag only when at least one content child
                    // exists, so a structure with only attributes stays on one line.
                    bool newline = false;
                    if (m_children != null)
                    {
                        foreach (Parameter child in m_children)
                        {
                            if (!child.IsAttribute)
                            {
                                if (!newline)
                                {
                                    writer.WriteLine();
                                    newline = true;
                                }
                                child.WriteXML(writer, level + 1, attributesInline, attributeFlags);
                            }
                        }
                    }
                }
                else if (IsList)
                {
                    int valueCount = 0;
                    for (int i = 0; i < Count; i++)
                    {
                        if (!m_children[i].IsAttribute)
                        {
                            // List values are written on the same line as the tags, separated by
                            // single spaces, as in "<l>1 2 3</l>".
                            if (valueCount++ > 0)
                            {
                                writer.Write(" ");
                            }
                            writer.Write(m_children[i].Text);
                        }
                    }
                }
                else if (IsEnum)
                {
                    object value = Value;
                    string strValue = Text;
                    if (value != null)
                    {
                        ParameterData.EnumValue enumValue = Base.GetEnum(value);
                        // Enums marked as value enums are written as their numeric value; the
                        // others are written by name through Text.
                        if (enumValue != null && enumValue.IsValueEnum)
                        {
                            strValue = enumValue.Value.ToString();
                        }
                    }
                    Write(writer, ParameterData.XML_INDENT, 0, strValue);
                }
                else
                {
                    Write(writer, ParameterData.XML_INDENT, 0, Text);
                }
                
                if (hasAttributes || Text != null)
                {
                    // Structures put the closing tag on its own indented line; leaves close on the
                    // same line with no indent.
                    int endLevel = IsStructure ? level : 0; 
                    if (!IsArrayElement)
                    {
                        WriteLine(writer, ParameterData.XML_INDENT, endLevel, "</" + Name + ">");
                    }
                    else
                    {
                        WriteLine(writer, ParameterData.XML_INDENT, endLevel, "</" + m_parent.Name + ">");
                    }
                }
                else
                {
                    // A self-closed element only needs the newline that ends its line.
                    writer.WriteLine();
                }
            }
        }

        /// <summary>
        /// Writes schema details as XML attributes, each filtered through
        /// ParameterData.ShowAttribute with the flag mask. The type falls back to the type
        /// parameter's description, and a description that contains a double quote is written in
        /// single quotes. Default and tuning level are the per-element resolved values.
        /// </summary>
        private void WriteAttributes(StreamWriter writer, uint attributeFlags)
        {
            if (HasAttributes)
            {
                if (ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.Type))
                {
                    if (TypeDesc != null)
                    {
                        Write(writer, 0, 0, " type=\"" + TypeDesc + "\"");
                    }
                    else if (TypeParameter != null && TypeParameter.TypeDesc != null)
                    {
                        Write(writer, 0, 0, " type=\"" + TypeParameter.TypeDesc + "\"");
                    }
                }
                if (Description != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.Description))
                {
                    if (Description.Contains("\""))
                    {
                        Write(writer, 0, 0, " description='" + Description + "'");
                    }
                    else
                    {
                        Write(writer, 0, 0, " description=\"" + Description + "\"");
                    }
                }
                if (Base.DefaultAttr != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.DefaultValue))
                {
                    Write(writer, 0, 0, " default_value=\"" + Default.ToString() + "\"");
                }
                if (Base.RangeAttr != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.Range))
                {
                    Write(writer, 0, 0, " range=\"" + Range + "\"");
                }
                if (BitDepth != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.BitDepth))
                {
                    Write(writer, 0, 0, " bit_depth=\"" + BitDepth + "\"");
                }
                if (Length != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.Length))
                {
                    Write(writer, 0, 0, " length=\"" + Length + "\"");
                }
                if (Conversion != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.Conversion))
                {
                    Write(writer, 0, 0, " conversion=\"" + Conversion + "\"");
                }
                if (Base.LevelAttr != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.TuningLevel))
                {
                    Write(writer, 0, 0, " tuning_parameter_level=\"" + LevelString + "\"");
                }
                if (Notes != null && ParameterData.ShowAttribute(attributeFlags, ParameterData.AttributeBitmask.AdditionalNotes))
                {
                    Write(writer, 0, 0, " additional_notes=\"" + Notes + "\"");
                }
            }
        }
        /// <summary>
        /// Writes the same schema attributes inside a single-line XML comment.
        /// </summary>
        private void WriteXMLAttributesComment(StreamWriter writer, int level, uint attributeFlags)
        {
            if (HasAttributes)
            {
                Write(writer, ParameterData.XML_INDENT, level, "<!-- ");
                WriteAttributes(writer, attributeFlags);
                writer.WriteLine(" -->");

            }
        }
        /// <summary>
        /// Children flagged as attributes are written as XML attributes with their Default rather
        /// than their current Value; the schema attributes follow only when they are written inline
        /// and the flag mask is not zero.
        /// </summary>
        private void WriteXMLValueAttributes(StreamWriter writer, bool includeAttributes, uint attributeFlags)
        {
            if (m_children != null)
            {
                foreach (Parameter p in m_children)
                {
                    if (p.IsAttribute)
                    {
                        Write(writer, 0, 0, " " + p.Name + "=\"" + p.Default + "\"");
                    }
                }
            }
            if (includeAttributes && attributeFlags > 0)
            {
                WriteAttributes(writer, attributeFlags);
            }
        }
        #endregion

        #region Enumerator
        /// <summary>
        /// Forward-only enumerator over a parameter's direct children by position. Current reads
        /// through the indexer, so it reflects the collection as it is at that moment.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            private Parameter m_enumerable;
            /// <summary>
            /// Starts before the first child, so MoveNext must be called before Current.
            /// </summary>
            private int m_position = -1;
            public Enumerator(Parameter enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public object Current
            {
                get { return m_enumerable[m_position]; }
            }
            public bool MoveNext()
            {
                m_position++;
                // Count is read again at each step, so children added or removed during
                // enumeration change how far it runs.
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
                m_position = -1;
            }
        }
        #endregion
    }
}
