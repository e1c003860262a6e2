/*
 * Builds a tree of wrapper objects over a LINQ to XML element tree whose shape and leaf types come
 * from an XSD model, and edits that tree under schema validation. Each wrapper registers with the
 * shared root to get its Key. On construction it recursively wraps every child element, using
 * CreateWrapper to pick a typed leaf wrapper when the XSD element is known. Structural edits
 * (deleting, duplicating or replacing children) change the XML first and then validate. They
 * either commit by updating the child list and name map, or undo the XML change. Save, Load,
 * Reset, ClearValidators and ClearValueUpdates all walk down the tree so that leaf overrides can
 * act on their own values.
 */
namespace DataModel.Xml
{
    using DataModel.Xsd;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using System.Xml.Schema;

    public class XmlWrapper
    {
        /// <summary>
        /// Handlers receive the wrapper that changed and its text before and after the change.
        /// </summary>
        public delegate void ValueUpdateEventHandler(XmlWrapper sender, string oldValue, string newValue);

        /// <summary>
        /// Shared root of the whole tree: it hands out keys, supplies the file path and namespace,
        /// and receives success and failure notifications.
        /// </summary>
        protected readonly XmlDataWrapperRoot m_root;
        /// <summary>
        /// Child wrappers in document order. Every lookup by position, key or name starts here or
        /// in m_map, and m_map must be rebuilt whenever this list changes.
        /// </summary>
        protected readonly List<XmlWrapper> m_list = new List<XmlWrapper>();
        /// <summary>
        /// XSD element describing this node. It is null for nodes created without a schema match,
        /// and the children of such a node all become plain wrappers as well.
        /// </summary>
        protected readonly XsdElement m_xsdElement;
        /// <summary>
        /// Element model for this node, which the constructor looks up in the parent's model by
        /// element name.
        /// </summary>
        protected readonly XsdElementModel m_elementModel;

        /// <summary>
        /// Number the root assigns when the wrapper registers; child lookups such as GetChildIndex,
        /// DeleteChild and SplitChild use it.
        /// </summary>
        public int Key { get; private set; }
        /// <summary>
        /// Qualifies the key with the root's ID, e.g. root ID 3 and key 17 give "3:17".
        /// </summary>
        public string FullKey { get => $"{m_root.ID}:{this.Key}"; }
        public object Tag { get; set; }
        public XmlWrapper Parent { get; private set; }

        /// <summary>
        /// Children grouped by element name, with each array in document order. It mirrors m_list
        /// and backs Elements and the string indexers.
        /// </summary>
        private readonly Dictionary<string, XmlWrapper[]> m_map = new Dictionary<string, XmlWrapper[]>();

        protected XmlSchemaSet m_schemaSet { get => m_elementModel.Schema.SchemaSet; }
        internal XElement Node { get; private set; }
        public int ChildrenCount { get => m_list.Count; }
        public string ValueTree { get => this.Node.ToString(); }

        /// <summary>
        /// Set by structural edits on this node so the next Save reports a change even when no leaf
        /// value moved.
        /// </summary>
        private bool m_toSave;

        /// <summary>
        /// Copies of the handlers subscribed through the public events, kept so ClearValueUpdates
        /// can detach them all without the subscribers' help.
        /// </summary>
        private List<ValueUpdateEventHandler> m_valueControllsUpdatedDelegates = new List<ValueUpdateEventHandler>();
        private List<ValueUpdateEventHandler> m_valueUpdatedDelegates = new List<ValueUpdateEventHandler>();

        /// <summary>
        /// Registration with the root comes first, so the Key exists before the children are built.
        /// The root wrapper (no parent) keeps the given model, while every other node looks up its
        /// own model by element name. RefreshChildren runs at the end of this constructor, before
        /// any derived constructor body, and wraps the whole subtree, so building the root builds
        /// the entire tree.
        /// </summary>
        internal XmlWrapper(XElement node, XmlWrapper parent, XmlDataWrapperRoot root, XsdElement xsdElement, XsdElementModel elementModel)
        {
            this.Key = root.Add(this);
            this.Node = node;
            this.Parent = parent;
            this.m_root = root;
            this.m_xsdElement = xsdElement;
            elementModel = parent == null ? elementModel : elementModel[node.Name.ToString()];
            this.m_elementModel = elementModel;
            this.RefreshChildren();
        }

        /// <summary>
        /// Discards the child wrappers and rebuilds them from the current XML. Old children lose
        /// their event handlers and validators first, because new wrapper objects replace them.
        /// Children whose name is not found in this node's XSD element, or all children when this
        /// node has none, become plain XmlWrapper objects; the rest get a typed wrapper from
        /// CreateWrapper.
        /// </summary>
        private void RefreshChildren()
        {
            foreach (var item in this.m_list)
            {
                item.ClearValueUpdates();
            }
            this.ClearValidators();
            this.m_list.Clear();
            this.m_map.Clear();
            // Groups wrappers by name while keeping document order, e.g. children a, b, a give a →
            // [first a, second a] and b → [b].
            var maped = new Dictionary<string, List<XmlWrapper>>();
            foreach (var element in this.Node.Elements())
            {
                var sub = this.m_xsdElement?.FindSubElement(element.Name);
                XmlWrapper xml;
                if (this.m_xsdElement == null || sub == null)
                {
                    xml = new XmlWrapper(element, this, m_root, sub, this.m_elementModel);
                }
                else
                {
                    xml = this.CreateWrapper(element, sub);
                }
                this.m_list.Add(xml);
                if (!maped.TryGetValue(xml.Name, out var list))
                {
                    list = new List<XmlWrapper>();
                    maped.Add(xml.Name, list);
                }
                list.Add(xml);
            }
            foreach (var item in maped)
            {
                this.m_map.Add(item.Key, item.Value.ToArray());
            }
        }

        /// <summary>
        /// Regroups m_list by name after an in-place list edit. GroupBy keeps list order inside
        /// each group, so indexes into m_map still follow document order.
        /// </summary>
        private void RebuildMap()
        {
            this.m_map.Clear();
            foreach (var group in this.m_list.GroupBy(xml => xml.Name))
            {
                this.m_map.Add(group.Key, group.ToArray());
            }
        }

        public string Name => this.Node.Name.ToString();

        /// <summary>
        /// Joins names from the root down with slashes, e.g. a root "cfg" with child "net" gives
        /// "/cfg/net/".
        /// </summary>
        public string GetPath() => $"{this.Parent?.GetPath() ?? "/"}{this.Name}/";

        /// <summary>
        /// Structural nodes hold no value of their own, so Load and Reset only pass the call to
        /// every child; leaf wrappers override them.
        /// </summary>
        public virtual void Load()
        {
            foreach (var item in this.m_list)
            {
                item.Load();
            }
        }
        public virtual void Reset()
        {
            foreach (var item in this.m_list)
            {
                item.Reset();
            }
        }
        /// <summary>
        /// Reports whether anything under this node changed since the last Save, and clears this
        /// node's own flag. Every child's Save is called without stopping at the first true,
        /// because each leaf uses the call to move its saved baseline to the current value.
        /// </summary>
        public virtual bool Save()
        {
            var toSave = this.m_toSave;
            this.m_toSave = false;
            foreach (var item in this.m_list)
            {
                if (item.Save())
                {
                    toSave = true;
                }
            }

            return toSave;
        }


        /// <summary>
        /// Linear search of the direct children only; returns -1 when no child has the key.
        /// </summary>
        public int GetChildIndex(int key)
        {
            var index = -1;
            for (var i = 0; i < this.m_list.Count; i++)
            {
                if (this.m_list[i].Key == key)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Removes a child from the XML, validates this node, and commits only if no error is
        /// returned. On success the wrapper leaves the list and the map, and the node is flagged
        /// for saving. On failure, a copy parsed from the saved text is put back at the same
        /// position (first, or after the previous wrapped sibling) and the wrapper is pointed at
        /// it. Returns null when the key is unknown, an empty string on success, or the error text.
        /// </summary>
        public string DeleteChild(int key)
        {
            string result = null;
            var index = this.GetChildIndex(key);
            if (index >= 0)
            {
                var item = this.m_list[index];
                var xml = item.Node.ToString();
                item.Node.Remove();
                result = this.Validate();
                if (result.Length == 0)
                {
                    this.m_list.RemoveAt(index);
                    this.RebuildMap();
                    this.m_toSave = true;
                }
                else
                {
                    var node = XElement.Parse(xml);
                    if (index == 0)
                    {
                        this.Node.AddFirst(node);
                    }
                    else
                    {
                        this.m_list[index - 1].Node.AddAfterSelf(node);
                    }
                    item.Node = node;
                }
            }
            return result;
        }

        /// <summary>
        /// Duplicates a child by serialising and reparsing it, inserts the copy right after the
        /// original, then validates the whole document and this node. Only when both give no errors
        /// does a new wrapper of the original's kind join the list at index + 1 and load its value
        /// from the copy; otherwise the copy is removed. Returns null for an unknown key, empty on
        /// success, otherwise the errors. newXml stays null unless the split succeeds.
        /// </summary>
        public string SplitChild(int key, out XmlWrapper newXml)
        {
            string result = null;
            newXml = null;
            var index = this.GetChildIndex(key);
            if (index >= 0)
            {
                var item = this.m_list[index];
                var xml = item.Node.ToString();
                var node = XElement.Parse(xml);
                this.m_list[index].Node.AddAfterSelf(node);
                result = this.m_root.Validate(false);
                if (result.Length == 0)
                {
                    result = this.Validate();
                }
                if (result.Length == 0)
                {
                    // Opens a slot at index + 1 by appending and shifting later entries up one
                    // place, e.g. [A, B, C] with index 0 becomes [A, B, C, null], then [A, B, B,
                    // C], then [A, new, B, C].
                    this.m_list.Add(null);
                    for (var i = this.m_list.Count - 2; i > index; i--)
                    {
                        this.m_list[i + 1] = this.m_list[i];
                    }
                    // A child without an XSD element gets a plain wrapper, as RefreshChildren
                    // would give it; otherwise CreateWrapper picks the same kind of typed wrapper
                    // as the original.
                    newXml = item.m_xsdElement == null
                        ? new XmlWrapper(node, this, this.m_root, item.m_xsdElement, this.m_elementModel)
                        : this.CreateWrapper(node, item.m_xsdElement);
                    this.m_list[index + 1] = newXml;
                    this.RebuildMap();
                    this.m_list[index + 1].Load();
                    this.m_toSave = true;
                }
                else
                {
                    node.Remove();
                }
            }
            return result;
        }

        /// <summary>
        /// Swaps this node's child elements for those of newNode, then validates the whole document
        /// and, if that passes, this node. It leaves the wrappers untouched, so callers must
        /// rebuild them afterwards.
        /// </summary>
        private string ReplaceContent(XElement newNode)
        {
            // The child elements are copied into a list first so removing them does not disturb
            // the enumeration.
            foreach (var element in new List<XElement>(this.Node.Elements()))
            {
                element.Remove();
            }
            foreach (var element in newNode.Elements())
            {
                this.Node.Add(element);
            }

            var result = this.m_root.Validate(false);
            if (string.IsNullOrEmpty(result))
            {
                result = this.Validate().Trim();
            }
            return result;
        }

        /// <summary>
        /// Replaces this node's content as one edit, keeping the old XML as text so a failed
        /// replacement can be rolled back. In both cases the child wrappers are rebuilt and
        /// reloaded, because ReplaceContent changed the elements they wrap. Failure is reported to
        /// the root; success raises this node's update events and flags it for saving. Returns
        /// whether the new content was accepted.
        /// </summary>
        internal bool SetTreeElements(XElement value)
        {
            var oldxml = this.Node.ToString();
            var error = this.ReplaceContent(value);
            var result = string.IsNullOrEmpty(error);
            if (!result)
            {
                this.ReplaceContent(XElement.Parse(oldxml));
                this.RefreshChildren();
                this.Load();
                this.m_root.OnValueUpdatedFail(this, oldxml, value.ToString(), error);
            }
            else
            {
                this.RefreshChildren();
                this.Load();
                this.OnValueUpdated(oldxml, value.ToString());
                this.m_toSave = true;
            }
            return result;
        }

        /// <summary>
        /// Copies values from a matching tree by position: the i-th child element of value goes to
        /// the i-th child wrapper, and extra elements are ignored. Nothing happens when the root
        /// names differ, and each child again checks its own name. Leaf wrappers override this to
        /// set their own text.
        /// </summary>
        public virtual void SetElements(XElement value)
        {
            if (value?.Name.ToString() == this.Name)
            {
                var i = 0;
                foreach (var element in value.Elements())
                {
                    this[i++]?.SetElements(element);
                }
            }
        }

        /// <summary>
        /// Validates this node against the schema information attached to it, which exists only if
        /// the element went through a schema validation that stored it. Returns all messages one
        /// per line, or an empty string when there are none. A missing element or attribute schema
        /// entry is reported as an error rather than skipped.
        /// </summary>
        public string Validate()
        {
            var errors = new StringBuilder();
            var schemaInfo = this.Node.GetSchemaInfo();
            if (schemaInfo == null)
            {
                errors.AppendLine($"No schema info for element {this.Node} in file {this.m_root.FilePath.FullName}.");
            }
            else
            {
                var schemaElement = schemaInfo.SchemaElement;
                if (schemaElement == null)
                {
                    errors.AppendLine($"No schema info for element {this.Node} in file {this.m_root.FilePath.FullName}.");
                }
                else
                {
                    this.Node.Validate(schemaElement, this.m_schemaSet, (sender, e) => { errors.AppendLine(e.Message); });
                }
                // Attributes are checked whenever schema info exists, even if the element's schema
                // entry was missing.
                foreach (var attribute in this.Node.Attributes())
                {
                    var schemaAttribute = attribute.GetSchemaInfo()?.SchemaAttribute;
                    if (schemaAttribute == null)
                    {
                        errors.AppendLine($"No schema info for attribute {attribute} in element {this.Node} in file {this.m_root.FilePath.FullName}.");
                    }
                    else
                    {
                        attribute.Validate(schemaAttribute, this.m_schemaSet, (sender, e) => { errors.AppendLine(e.Message); });
                    }
                }
            }
            return errors.ToString();
        }


        /// <summary>
        /// Each handler is added both to the event and to a list, so ClearValueUpdates can remove
        /// it later; OnValueUpdated raises this event before ValueUpdated.
        /// </summary>
        public event ValueUpdateEventHandler ValueControllsUpdated
        {
            add
            {
                this.m_valueControllsUpdated += value;
                this.m_valueControllsUpdatedDelegates.Add(value);
            }
            remove
            {
                this.m_valueControllsUpdated -= value;
                this.m_valueControllsUpdatedDelegates.Remove(value);
            }
        }
        private event ValueUpdateEventHandler m_valueControllsUpdated;

        public event ValueUpdateEventHandler ValueUpdated
        {
            add
            {
                this.m_valueUpdated += value;
                this.m_valueUpdatedDelegates.Add(value);
            }
            remove
            {
                this.m_valueUpdated -= value;
                this.m_valueUpdatedDelegates.Remove(value);
            }
        }
        private event ValueUpdateEventHandler m_valueUpdated;

        /// <summary>
        /// Detaches every handler added through the two events on this node and on all descendants.
        /// RefreshChildren calls it before dropping the old wrappers.
        /// </summary>
        public void ClearValueUpdates()
        {
            foreach (var item in this.m_valueControllsUpdatedDelegates)
            {
                this.m_valueControllsUpdated -= item;
            }
            this.m_valueControllsUpdatedDelegates.Clear();
            foreach (var item in this.m_valueUpdatedDelegates)
            {
                this.m_valueUpdated -= item;
            }
            this.m_valueUpdatedDelegates.Clear();
            foreach (var item in this.m_list)
            {
                item.ClearValueUpdates();
            }
        }
        /// <summary>
        /// Only recurses here; leaf wrappers override it to empty their own validator table.
        /// </summary>
        public virtual void ClearValidators()
        {
            foreach (var item in this.m_list)
            {
                item.ClearValidators();
            }
        }
        /// <summary>
        /// Raises the controls event, then the value event. Only leaf data wrappers also report the
        /// success to the root, so structural nodes notify just their own subscribers.
        /// </summary>
        protected void OnValueUpdated(string oldValue, string newValue)
        {
            this.m_valueControllsUpdated?.Invoke(this, oldValue, newValue);
            this.m_valueUpdated?.Invoke(this, oldValue, newValue);
            if (this is XmlWrapperData data)
            {
                m_root.OnValueUpdatedSuccess(data, oldValue, newValue);
            }
        }

        public string Attribute(string name) => this.Node.Attribute(name)?.Value;

        /// <summary>
        /// Returns a copy, so changes to the array do not affect the child list.
        /// </summary>
        public XmlWrapper[] GetChildren()
        {
            return this.m_list.ToArray();
        }
        /// <summary>
        /// Appends all direct children first and then each child's descendants, so for children B
        /// and C where B has D, the order is B, C, D.
        /// </summary>
        public void GetAllChildren(List<XmlWrapper> list)
        {
            list.AddRange(this.m_list);
            foreach (var item in this.m_list)
            {
                item.GetAllChildren(list);
            }
        }
        /// <summary>
        /// Collects leaf data wrappers depth-first in document order. The search stops at a data
        /// wrapper and only descends through structural nodes.
        /// </summary>
        public void GetDataChildren(List<XmlWrapperData> list)
        {
            foreach (var item in this.m_list)
            {
                if (item is XmlWrapperData data)
                {
                    list.Add(data);
                }
                else
                {
                    item.GetDataChildren(list);
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when no child has that name.
        /// </summary>
        public XmlWrapper[] Elements(string key)
        {
            this.m_map.TryGetValue(key, out var xmls);
            return xmls;
        }
        /// <summary>
        /// Returns the index-th child with that name, or null when the name is absent or the index
        /// is too large.
        /// </summary>
        public XmlWrapper this[string key, int index = 0]
        {
            get
            {
                this.m_map.TryGetValue(key, out var xmls);
                return xmls == null || xmls.Length <= index ? null : xmls[index];
            }
        }
        public XmlWrapper this[string key, string attribute, string name]
        {
            get => this[key, new KeyValuePair<string, string>(attribute, name) ];
        }

        /// <summary>
        /// Finds the single child with the given name whose attributes match every pair; a missing
        /// attribute matches nothing. Returns null when none match, and SingleOrDefault throws
        /// InvalidOperationException when more than one does.
        /// </summary>
        public XmlWrapper this[string key, params KeyValuePair<string, string>[] pairs]
        {
            get
            {
                XmlWrapper result = null;
                if (this.m_map.TryGetValue(key, out var xmls))
                {
                    IEnumerable<XmlWrapper> where = xmls;
                    foreach (var pair in pairs)
                    {
                        where = where.Where(xml => xml.Node.Attribute(pair.Key)?.Value == pair.Value);
                    }
                    result = where.SingleOrDefault();
                }
                return result;
            }
        }

        /// <summary>
        /// Position in document order among all children; out-of-range indexes give null instead of
        /// throwing.
        /// </summary>
        public XmlWrapper this[int index] { get => (index < 0 || index >= this.m_list.Count) ? null : this.m_list[index]; }
        /// <summary>
        /// Throws if the path leads to no element or the element's text is not an integer.
        /// </summary>
        protected int IntFromPath(string path)
        {
            return int.Parse(this.FromPath(path).Value);
        }
        /// <summary>
        /// Walks dot-separated names from this node, skipping the first segment, so "x.a.b"
        /// resolves to this.Node.Element("a").Element("b"); a missing step gives null.
        /// </summary>
        protected XElement FromPath(string path)
        {
            XElement element = this.Node;
            var strings = path.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < strings.Length; i++)
            {
                element = element?.Element(strings[i]);
            }
            return element;
        }
        /// <summary>
        /// Does nothing when the element is missing or the value is null.
        /// </summary>
        protected void SetToPath(string path, object value)
        {
            var element = this.FromPath(path);
            if (element != null && value != null)
                element.Value = value.ToString();
        }

        /// <summary>
        /// The hash comes from Key alone, not from the XML content.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Key;
        }
        public override string ToString()
        {
            return this.Node.ToString();
        }

        /// <summary>
        /// Chooses the wrapper class for an element from its XSD description: non-leaf elements get
        /// a plain wrapper, enumerations an enum wrapper, lists an array wrapper and other leaves a
        /// scalar wrapper. Array and scalar classes are chosen by the name of the type that
        /// GetXsdType returns. Every integer width maps to the same integer wrapper class, and a
        /// type name not listed throws FormatException.
        /// </summary>
        internal XmlWrapper CreateWrapper(XElement item, XsdElement type)
        {
            XmlWrapper result;
            if (!type.IsLeaf)
            {
                result = new XmlWrapper(item, this, m_root, type, m_elementModel);
            }
            else
            {
                var base_ = type.ElementType?.GetLeafBase();
                // The restriction is null when the leaf base is not an XsdRestriction. Enum and
                // array wrappers receive the restriction, while scalar wrappers get the leaf base
                // itself.
                var restriction = base_ as XsdRestriction;
                if (type.IsEnum)
                {
                    result = new XmlWrapperEnum(item, this, m_root, type, m_elementModel, restriction);
                }
                else if (type.IsList)
                {
                    switch (type.GetXsdType(m_root.XsNs).Name)
                    {
                        case "Byte":
                        case "SByte":
                        case "Int16":
                        case "UInt16":
                        case "Int32":
                        case "UInt32":
                        case "Int64":
                        case "UInt64":
                            result = new XmlWrapperArrFix(item, this, m_root, type, m_elementModel, restriction);
                            break;

                        case "Single":
                            result = new XmlWrapperArrFloat(item, this, m_root, type, m_elementModel, restriction);
                            break;

                        case "Double":
                            result = new XmlWrapperArrDowble(item, this, m_root, type, m_elementModel, restriction);
                            break;

                        default:
                            throw new FormatException($"unknown type in {type.Name}");
                    }
                }
                else
                {
                    switch (type.GetXsdType(m_root.XsNs).Name)
                    {
                        case "Boolean":
                            result = new XmlWrapperBool(item, this, m_root, type, m_elementModel, base_);
                            break;
                        case "Byte":
                        case "SByte":
                        case "Int16":
                        case "UInt16":
                        case "Int32":
                        case "UInt32":
                        case "Int64":
                        case "UInt64":
                            result = new XmlWrapperFix(item, this, m_root, type, m_elementModel, base_);
                            break;

                        case "Single":
                            result = new XmlWrapperFloat(item, this, m_root, type, m_elementModel, base_);
                            break;

                        case "Double":
                            result = new XmlWrapperDouble(item, this, m_root, type, m_elementModel, base_);
                            break;

                        case "String":
                            result = new XmlWrapperString(item, this, m_root, type, m_elementModel, base_);
                            break;

                        default:
                            throw new FormatException($"unknown type in {type.Name}");
                    }
                }
            }
            return result;
        }
    }
}
