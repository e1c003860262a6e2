/*
 * Base types for items read from XML: ItemBase takes its Name from the element's Name attribute
 * and uses it as its string form, and ItemMap adds a string-keyed map for subclasses.
 */
using System;
using System.Collections.Generic;

using DataModel.ISPCode;
using DataModel.Xml;

namespace DataModel.Modules
{
    public class ItemBase
    {
        internal string Name { get; }

        protected ItemBase(XmlWrapper xitem)
        {
            Name = xitem.Attribute("Name");
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public abstract class ItemMap<T> : ItemBase
    {
        internal Dictionary<string, T> MainMap { get; } = new Dictionary<string, T>();

        protected ItemMap(XmlWrapper xitem) : base(xitem) { }
    }
} 
