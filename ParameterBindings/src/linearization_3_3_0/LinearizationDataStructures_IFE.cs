/*
 * Builds typed wrappers over a tree of Parameter nodes for linearization tuning data, so callers
 * read and write named values through properties instead of string lookups.
 * linearization33_ifeClass looks up its node in a ParameterSet and binds to it. Binding cascades
 * down through the section wrappers and a five-level chain of arrays: drc_gain entries hold
 * hdr_aec entries, which hold led_idx entries, which hold aec entries, which hold cct entries.
 * Every wrapper shares one binding pattern: Initialize drops its subscription to the old node,
 * stores the new one, rebuilds its child wrappers and list, then subscribes. Each array wrapper
 * keeps a list of element wrappers whose position i matches element i of the array parameter.
 */
using System;
using System.Collections.Generic;
using RalnoZa;
using globalelements;
using ispglobalelements;
using linearization_3_3_0;

namespace linearization_3_3_0 {
   /// <summary>
   /// Wraps one element of the aec array: the trigger and the nested aec_data block are each bound
   /// to the child node of the same name.
   /// </summary>
   public class mod_linearization33_aec_dataTypeClass {
      /// <summary>
      /// Replaced with a new wrapper on every Initialize, so references taken earlier keep pointing
      /// at the old node. If Find returns null, the wrapper is created unbound, because its
      /// constructor skips Initialize.
      /// </summary>
      public trigger_pt_type_aecClass aec_trigger;
      public aec_dataClass aec_data;
      /// <summary>
      /// The node this wrapper is bound to; stays null until a non-null Parameter is passed to the
      /// constructor or the setter.
      /// </summary>
      protected Parameter m_parameter = null;
      /// <summary>
      /// With a null argument nothing is bound and the child fields stay null until the Parameter
      /// setter is used.
      /// </summary>
      public mod_linearization33_aec_dataTypeClass(Parameter parameter = null) {
         if (parameter != null) {
            Initialize(parameter);
         }
      }
      /// <summary>
      /// Setting this rebinds the whole subtree below it, including new child wrappers and lists.
      /// Assigning the node that is already bound still rebuilds everything.
      /// </summary>
      public Parameter  Parameter {
         get {
            return m_parameter;
         }
         set {
            Initialize(value);
         }
      }
      /// <summary>
      /// Raised with this wrapper as sender whenever the bound node raises its own Modified. Child
      /// wrappers raise their own events; none of them are forwarded here.
      /// </summary>
      public event EventHandler Modified;
      void Initialize(Parameter parameter) {
         // Removing the handler first keeps the old node from raising this wrapper's event after a
         // rebind. It also keeps a rebind to the same node from adding the handler twice, which
         // would fire Modified twice per change.
         if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
         m_parameter = parameter;
         // Find is used here, and its null result is passed straight through, so a missing child
         // gives an unbound wrapper. The indexer used elsewhere is not used for these lookups.
         aec_trigger = new trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
         aec_data = new aec_dataClass(m_parameter.Find("aec_data"));
         // Subscribing last means that changes made while the children are being built do not
         // reach this wrapper's subscribers.
         m_parameter.Modified += HeaderObject_Modified;
      }
      /// <summary>
      /// Re-raises the event with this wrapper, not the Parameter, as sender and with a fresh
      /// EventArgs. It does nothing when there are no subscribers.
      /// </summary>
      void HeaderObject_Modified(object sender, EventArgs e) {
         if (Modified != null)
            Modified(this, new EventArgs());
      }
      /// <summary>
      /// Holds the cct array for one aec entry and keeps the wrapper list the same length as the
      /// array node, in the same order.
      /// </summary>
      public class aec_dataClass {
         protected Parameter m_parameter = null;
         public aec_dataClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // A new list on every Initialize, so wrappers from an earlier binding are no longer
            // reachable through this object.
            mod_linearization33_cct_dataList = new List<mod_linearization33_cct_dataTypeClass>();
            // The list is created empty first, and the Count setter then fills it with one wrapper
            // per existing element. The setter also writes the same count back to the parameter. A
            // missing array yields 0 without the setter, which looks the array up with the indexer.
            if (m_parameter.Find("mod_linearization33_cct_data") != null) mod_linearization33_cct_dataCount = (uint)m_parameter.Find("mod_linearization33_cct_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         /// <summary>
         /// The getter reports the list length, not the node's count; the two agree only as long as
         /// changes go through this class.
         /// </summary>
         public uint mod_linearization33_cct_dataCount {
            get {
               return (uint)mod_linearization33_cct_dataList.Count;
            }
            set {
               // The indexer looks up the array node by name on every set, so the list always
               // follows the currently bound node.
               Parameter arrayParam = m_parameter["mod_linearization33_cct_data"];
               arrayParam.Count = (int)value;
               // Both loops compare with arrayParam.Count after it has been assigned, not with
               // value, so the list follows whatever count the node actually holds. Example: 3
               // wrappers and value 1 removes the last two and keeps index 0. Setting 4 next adds
               // wrappers for elements 1, 2 and 3, each built from the index equal to the list
               // length just before Add.
               while (mod_linearization33_cct_dataList.Count > arrayParam.Count)
                  mod_linearization33_cct_dataList.RemoveAt(mod_linearization33_cct_dataList.Count-1);
               while (mod_linearization33_cct_dataList.Count < arrayParam.Count)
                  mod_linearization33_cct_dataList.Add(new mod_linearization33_cct_dataTypeClass(arrayParam[mod_linearization33_cct_dataList.Count]));
            }
         }
         /// <summary>
         /// Invariant: element i wraps arrayParam[i]. Count, Insert and RemoveAt are the only shown
         /// members that change it.
         /// </summary>
         private List<mod_linearization33_cct_dataTypeClass> mod_linearization33_cct_dataList;
         /// <summary>
         /// Returns a new array on each call. Reordering or clearing that array leaves the list
         /// alone, but the wrapper objects themselves are shared.
         /// </summary>
         public mod_linearization33_cct_dataTypeClass[] mod_linearization33_cct_data {
            get {
               return mod_linearization33_cct_dataList.ToArray();
            }
         }
         /// <summary>
         /// Inserts a default element into the array node at index and a matching wrapper at the
         /// same position, shifting later wrappers up by one.
         /// </summary>
         public void mod_linearization33_cct_dataInsert(int index) {
            Parameter param = m_parameter["mod_linearization33_cct_data"];
            // The node is changed first so param[index] already refers to the new element when its
            // wrapper is built.
            param.Insert(index);
            mod_linearization33_cct_dataList.Insert(index, new mod_linearization33_cct_dataTypeClass(param[index]));
         }
         /// <summary>
         /// Removes the element from the node and its wrapper from the list at the same index.
         /// </summary>
         public void mod_linearization33_cct_dataRemoveAt(int index) {
            // The node is changed first; if that call throws, the list is left untouched and stays
            // aligned with the node.
            m_parameter["mod_linearization33_cct_data"].RemoveAt(index);
            mod_linearization33_cct_dataList.RemoveAt(index);
         }
      }
   }
   /// <summary>
   /// Wraps one element of the led_idx array: an integer trigger value plus a led_idx_data block
   /// holding the aec array.
   /// </summary>
   public class mod_linearization33_led_idx_dataTypeClass {
      public led_idx_dataClass led_idx_data;
      protected Parameter m_parameter = null;
      public mod_linearization33_led_idx_dataTypeClass(Parameter parameter = null) {
         if (parameter != null) {
            Initialize(parameter);
         }
      }
      public Parameter  Parameter {
         get {
            return m_parameter;
         }
         set {
            Initialize(value);
         }
      }
      public event EventHandler Modified;
      void Initialize(Parameter parameter) {
         if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
         m_parameter = parameter;
         led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));
         m_parameter.Modified += HeaderObject_Modified;
      }
      void HeaderObject_Modified(object sender, EventArgs e) {
         if (Modified != null)
            Modified(this, new EventArgs());
      }
      /// <summary>
      /// Looks the child up by name on every access, so after a rebind it returns the node of the
      /// new binding, with no cached copy.
      /// </summary>
      public Parameter  led_idx_triggerParameter {
         get {
            return m_parameter["led_idx_trigger"];
         }
      }
      /// <summary>
      /// Reads and writes the trigger through the node's Value, cast to int on read; each access
      /// goes through the lookup above.
      /// </summary>
      public int led_idx_trigger { get { return (int)led_idx_triggerParameter.Value; } set { led_idx_triggerParameter.Value = value; } }
      /// <summary>
      /// Holds the aec array for one led_idx entry; its elements are the aec wrappers defined
      /// above, each with its own nested cct array.
      /// </summary>
      public class led_idx_dataClass {
         protected Parameter m_parameter = null;
         public led_idx_dataClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Creating the list before filling it matters: the Count setter below appends to this
            // list.
            mod_linearization33_aec_dataList = new List<mod_linearization33_aec_dataTypeClass>();
            if (m_parameter.Find("mod_linearization33_aec_data") != null) mod_linearization33_aec_dataCount = (uint)m_parameter.Find("mod_linearization33_aec_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         /// <summary>
         /// Setting the count does not add or remove elements inside the nested cct arrays of the
         /// wrappers that are kept; new wrappers bind to whatever those new elements already
         /// contain.
         /// </summary>
         public uint mod_linearization33_aec_dataCount {
            get {
               return (uint)mod_linearization33_aec_dataList.Count;
            }
            set {
               Parameter arrayParam = m_parameter["mod_linearization33_aec_data"];
               arrayParam.Count = (int)value;
               while (mod_linearization33_aec_dataList.Count > arrayParam.Count)
                  mod_linearization33_aec_dataList.RemoveAt(mod_linearization33_aec_dataList.Count-1);
               while (mod_linearization33_aec_dataList.Count < arrayParam.Count)
                  mod_linearization33_aec_dataList.Add(new mod_linearization33_aec_dataTypeClass(arrayParam[mod_linearization33_aec_dataList.Count]));
            }
         }
         private List<mod_linearization33_aec_dataTypeClass> mod_linearization33_aec_dataList;
         public mod_linearization33_aec_dataTypeClass[] mod_linearization33_aec_data {
            get {
               return mod_linearization33_aec_dataList.ToArray();
            }
         }
         /// <summary>
         /// A new aec wrapper builds its own trigger and cct list from the inserted element during
         /// construction.
         /// </summary>
         public void mod_linearization33_aec_dataInsert(int index) {
            Parameter param = m_parameter["mod_linearization33_aec_data"];
            param.Insert(index);
            mod_linearization33_aec_dataList.Insert(index, new mod_linearization33_aec_dataTypeClass(param[index]));
         }
         /// <summary>
         /// Removal order matches the other arrays: the node first, then the wrapper at the same
         /// index.
         /// </summary>
         public void mod_linearization33_aec_dataRemoveAt(int index) {
            m_parameter["mod_linearization33_aec_data"].RemoveAt(index);
            mod_linearization33_aec_dataList.RemoveAt(index);
         }
      }
   }
   /// <summary>
   /// Wraps one element of the hdr_aec array: an HDR trigger and an hdr_aec_data block holding the
   /// led_idx array.
   /// </summary>
   public class mod_linearization33_hdr_aec_dataTypeClass {
      public trigger_pt_type_aec_hdrClass hdr_aec_trigger;
      public hdr_aec_dataClass hdr_aec_data;
      protected Parameter m_parameter = null;
      public mod_linearization33_hdr_aec_dataTypeClass(Parameter parameter = null) {
         if (parameter != null) {
            Initialize(parameter);
         }
      }
      public Parameter  Parameter {
         get {
            return m_parameter;
         }
         set {
            Initialize(value);
         }
      }
      public event EventHandler Modified;
      void Initialize(Parameter parameter) {
         if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
         m_parameter = parameter;
         // The trigger is built before the data block, but the two are independent; both rely only
         // on m_parameter being assigned above.
         hdr_aec_trigger = new trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
         hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));
         m_parameter.Modified += HeaderObject_Modified;
      }
      void HeaderObject_Modified(object sender, EventArgs e) {
         if (Modified != null)
            Modified(this, new EventArgs());
      }
      /// <summary>
      /// Holds the led_idx array for one hdr_aec entry, using the same list-and-node pairing as the
      /// other array wrappers.
      /// </summary>
      public class hdr_aec_dataClass {
         protected Parameter m_parameter = null;
         public hdr_aec_dataClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            mod_linearization33_led_idx_dataList = new List<mod_linearization33_led_idx_dataTypeClass>();
            // With an absent array node the list stays empty and the count reads 0; the Count
            // setter is skipped because it would look the node up with the indexer.
            if (m_parameter.Find("mod_linearization33_led_idx_data") != null) mod_linearization33_led_idx_dataCount = (uint)m_parameter.Find("mod_linearization33_led_idx_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         /// <summary>
         /// Example: an array node holding 2 elements gives two wrappers during Initialize; setting
         /// 0 afterwards empties both the node and the list.
         /// </summary>
         public uint mod_linearization33_led_idx_dataCount {
            get {
               return (uint)mod_linearization33_led_idx_dataList.Count;
            }
            set {
               Parameter arrayParam = m_parameter["mod_linearization33_led_idx_data"];
               arrayParam.Count = (int)value;
               while (mod_linearization33_led_idx_dataList.Count > arrayParam.Count)
                  mod_linearization33_led_idx_dataList.RemoveAt(mod_linearization33_led_idx_dataList.Count-1);
               while (mod_linearization33_led_idx_dataList.Count < arrayParam.Count)
                  mod_linearization33_led_idx_dataList.Add(new mod_linearization33_led_idx_dataTypeClass(arrayParam[mod_linearization33_led_idx_dataList.Count]));
            }
         }
         private List<mod_linearization33_led_idx_dataTypeClass> mod_linearization33_led_idx_dataList;
         public mod_linearization33_led_idx_dataTypeClass[] mod_linearization33_led_idx_data {
            get {
               return mod_linearization33_led_idx_dataList.ToArray();
            }
         }
         /// <summary>
         /// Index ranges follow the node's Insert and List.Insert, so index may equal the current
         /// count to append at the end.
         /// </summary>
         public void mod_linearization33_led_idx_dataInsert(int index) {
            Parameter param = m_parameter["mod_linearization33_led_idx_data"];
            param.Insert(index);
            mod_linearization33_led_idx_dataList.Insert(index, new mod_linearization33_led_idx_dataTypeClass(param[index]));
         }
         public void mod_linearization33_led_idx_dataRemoveAt(int index) {
            m_parameter["mod_linearization33_led_idx_data"].RemoveAt(index);
            mod_linearization33_led_idx_dataList.RemoveAt(index);
         }
      }
   }
   /// <summary>
   /// Wraps one element of the drc_gain array: a trigger and a drc_gain_data block holding the
   /// hdr_aec array.
   /// </summary>
   public class mod_linearization33_drc_gain_dataTypeClass {
      public trigger_pt_typeClass drc_gain_trigger;
      public drc_gain_dataClass drc_gain_data;
      protected Parameter m_parameter = null;
      public mod_linearization33_drc_gain_dataTypeClass(Parameter parameter = null) {
         if (parameter != null) {
            Initialize(parameter);
         }
      }
      public Parameter  Parameter {
         get {
            return m_parameter;
         }
         set {
            Initialize(value);
         }
      }
      public event EventHandler Modified;
      void Initialize(Parameter parameter) {
         if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
         m_parameter = parameter;
         drc_gain_trigger = new trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
         drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));
         m_parameter.Modified += HeaderObject_Modified;
      }
      void HeaderObject_Modified(object sender, EventArgs e) {
         if (Modified != null)
            Modified(this, new EventArgs());
      }
      /// <summary>
      /// Holds the hdr_aec array for one drc_gain entry; binding it builds every nested level
      /// beneath that entry.
      /// </summary>
      public class drc_gain_dataClass {
         protected Parameter m_parameter = null;
         public drc_gain_dataClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            mod_linearization33_hdr_aec_dataList = new List<mod_linearization33_hdr_aec_dataTypeClass>();
            // Building wrappers here binds each hdr_aec element, which in turn binds its led_idx,
            // aec and cct arrays, so the cost grows with the whole subtree.
            if (m_parameter.Find("mod_linearization33_hdr_aec_data") != null) mod_linearization33_hdr_aec_dataCount = (uint)m_parameter.Find("mod_linearization33_hdr_aec_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         /// <summary>
         /// Shrinking drops only the trailing wrappers; the ones that remain keep their own nested
         /// lists as they were.
         /// </summary>
         public uint mod_linearization33_hdr_aec_dataCount {
            get {
               return (uint)mod_linearization33_hdr_aec_dataList.Count;
            }
            set {
               Parameter arrayParam = m_parameter["mod_linearization33_hdr_aec_data"];
               arrayParam.Count = (int)value;
               while (mod_linearization33_hdr_aec_dataList.Count > arrayParam.Count)
                  mod_linearization33_hdr_aec_dataList.RemoveAt(mod_linearization33_hdr_aec_dataList.Count-1);
               while (mod_linearization33_hdr_aec_dataList.Count < arrayParam.Count)
                  mod_linearization33_hdr_aec_dataList.Add(new mod_linearization33_hdr_aec_dataTypeClass(arrayParam[mod_linearization33_hdr_aec_dataList.Count]));
            }
         }
         private List<mod_linearization33_hdr_aec_dataTypeClass> mod_linearization33_hdr_aec_dataList;
         public mod_linearization33_hdr_aec_dataTypeClass[] mod_linearization33_hdr_aec_data {
            get {
               return mod_linearization33_hdr_aec_dataList.ToArray();
            }
         }
         /// <summary>
         /// Inserting in the middle shifts later wrappers up by one. Arrays returned earlier by the
         /// getter keep the old order.
         /// </summary>
         public void mod_linearization33_hdr_aec_dataInsert(int index) {
            Parameter param = m_parameter["mod_linearization33_hdr_aec_data"];
            param.Insert(index);
            mod_linearization33_hdr_aec_dataList.Insert(index, new mod_linearization33_hdr_aec_dataTypeClass(param[index]));
         }
         /// <summary>
         /// After this call, indexes above the removed one refer to the next element in both the
         /// node and the list.
         /// </summary>
         public void mod_linearization33_hdr_aec_dataRemoveAt(int index) {
            m_parameter["mod_linearization33_hdr_aec_data"].RemoveAt(index);
            mod_linearization33_hdr_aec_dataList.RemoveAt(index);
         }
      }
   }
   /// <summary>
   /// The core block that starts the array chain: its drc_gain array is the outermost level of the
   /// nested trigger data.
   /// </summary>
   public class chromatix_linearization33_coreTypeClass {
      protected Parameter m_parameter = null;
      public chromatix_linearization33_coreTypeClass(Parameter parameter = null) {
         if (parameter != null) {
            Initialize(parameter);
         }
      }
      public Parameter  Parameter {
         get {
            return m_parameter;
         }
         set {
            Initialize(value);
         }
      }
      public event EventHandler Modified;
      void Initialize(Parameter parameter) {
         if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
         m_parameter = parameter;
         // Rebinding the core replaces the entire nested wrapper tree at once, since every level
         // is rebuilt from this list down.
         mod_linearization33_drc_gain_dataList = new List<mod_linearization33_drc_gain_dataTypeClass>();
         if (m_parameter.Find("mod_linearization33_drc_gain_data") != null) mod_linearization33_drc_gain_dataCount = (uint)m_parameter.Find("mod_linearization33_drc_gain_data").Count;
         m_parameter.Modified += HeaderObject_Modified;
      }
      void HeaderObject_Modified(object sender, EventArgs e) {
         if (Modified != null)
            Modified(this, new EventArgs());
      }
      /// <summary>
      /// Example: an array node with 3 elements gives drc_gain wrappers for indexes 0, 1 and 2,
      /// each already holding its hdr_aec list.
      /// </summary>
      public uint mod_linearization33_drc_gain_dataCount {
         get {
            return (uint)mod_linearization33_drc_gain_dataList.Count;
         }
         set {
            Parameter arrayParam = m_parameter["mod_linearization33_drc_gain_data"];
            arrayParam.Count = (int)value;
            while (mod_linearization33_drc_gain_dataList.Count > arrayParam.Count)
               mod_linearization33_drc_gain_dataList.RemoveAt(mod_linearization33_drc_gain_dataList.Count-1);
            while (mod_linearization33_drc_gain_dataList.Count < arrayParam.Count)
               mod_linearization33_drc_gain_dataList.Add(new mod_linearization33_drc_gain_dataTypeClass(arrayParam[mod_linearization33_drc_gain_dataList.Count]));
         }
      }
      private List<mod_linearization33_drc_gain_dataTypeClass> mod_linearization33_drc_gain_dataList;
      public mod_linearization33_drc_gain_dataTypeClass[] mod_linearization33_drc_gain_data {
         get {
            return mod_linearization33_drc_gain_dataList.ToArray();
         }
      }
      /// <summary>
      /// The new drc_gain element gets its wrapper, with trigger and nested arrays, right after it
      /// is inserted into the node.
      /// </summary>
      public void mod_linearization33_drc_gain_dataInsert(int index) {
         Parameter param = m_parameter["mod_linearization33_drc_gain_data"];
         param.Insert(index);
         mod_linearization33_drc_gain_dataList.Insert(index, new mod_linearization33_drc_gain_dataTypeClass(param[index]));
      }
      /// <summary>
      /// Removing an entry discards its wrapper together with the nested wrappers it owns.
      /// </summary>
      public void mod_linearization33_drc_gain_dataRemoveAt(int index) {
         m_parameter["mod_linearization33_drc_gain_data"].RemoveAt(index);
         mod_linearization33_drc_gain_dataList.RemoveAt(index);
      }
   }
   /// <summary>
   /// Groups the module's sections. Each field wraps the child node with the same name, and the
   /// core field carries all array data.
   /// </summary>
   public class chromatix_linearization33TypeClass {
      public enable_sectionClass enable_section;
      public module_versionClass module_version;
      public parameter_versionClass parameter_version;
      public control_variablesClass control_variables;
      public control_methodClass control_method;
      public private_informationClass private_information;
      public chromatix_linearization33_coreTypeClass chromatix_linearization33_core;
      protected Parameter m_parameter = null;
      public chromatix_linearization33TypeClass(Parameter parameter = null) {
         if (parameter != null) {
            Initialize(parameter);
         }
      }
      public Parameter  Parameter {
         get {
            return m_parameter;
         }
         set {
            Initialize(value);
         }
      }
      public event EventHandler Modified;
      /// <summary>
      /// Each section wrapper is built from a Find lookup in turn. Any section missing from the
      /// node is left unbound, and the core is built last.
      /// </summary>
      void Initialize(Parameter parameter) {
         if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
         m_parameter = parameter;
         enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
         module_version = new module_versionClass(m_parameter.Find("module_version"));
         parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
         control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
         control_method = new control_methodClass(m_parameter.Find("control_method"));
         private_information = new private_informationClass(m_parameter.Find("private_information"));
         // Building the core here triggers the full cascade through all nested arrays, so binding
         // the root binds everything below it.
         chromatix_linearization33_core = new chromatix_linearization33_coreTypeClass(m_parameter.Find("chromatix_linearization33_core"));
         m_parameter.Modified += HeaderObject_Modified;
      }
      void HeaderObject_Modified(object sender, EventArgs e) {
         if (Modified != null)
            Modified(this, new EventArgs());
      }
      /// <summary>
      /// Holds a single integer enable value read and written by name on the bound node.
      /// </summary>
      public class enable_sectionClass {
         protected Parameter m_parameter = null;
         public enable_sectionClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         public Parameter  linearization_enableParameter {
            get {
               return m_parameter["linearization_enable"];
            }
         }
         /// <summary>
         /// Reads cast Value to int, and writes store the int back through the node's Value.
         /// </summary>
         public int linearization_enable { get { return (int)linearization_enableParameter.Value; } set { linearization_enableParameter.Value = value; } }
      }
      /// <summary>
      /// Exposes three integer revision fields; each property looks its node up by name on every
      /// access.
      /// </summary>
      public class module_versionClass {
         protected Parameter m_parameter = null;
         public module_versionClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         public Parameter  major_revisionParameter {
            get {
               return m_parameter["major_revision"];
            }
         }
         public int major_revision { get { return (int)major_revisionParameter.Value; } set { major_revisionParameter.Value = value; } }
         public Parameter  minor_revisionParameter {
            get {
               return m_parameter["minor_revision"];
            }
         }
         public int minor_revision { get { return (int)minor_revisionParameter.Value; } set { minor_revisionParameter.Value = value; } }
         public Parameter  incr_revisionParameter {
            get {
               return m_parameter["incr_revision"];
            }
         }
         public int incr_revision { get { return (int)incr_revisionParameter.Value; } set { incr_revisionParameter.Value = value; } }
      }
      /// <summary>
      /// Exposes a single revision value stored as a string, unlike the integer fields of
      /// module_version.
      /// </summary>
      public class parameter_versionClass {
         protected Parameter m_parameter = null;
         public parameter_versionClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         public Parameter  revisionParameter {
            get {
               return m_parameter["revision"];
            }
         }
         /// <summary>
         /// Reads cast Value to string, and writes store the string back as is.
         /// </summary>
         public string revision { get { return (string)revisionParameter.Value; } set { revisionParameter.Value = value; } }
      }
      /// <summary>
      /// Holds the control_var_type array through a helper whose element type is Enum.
      /// </summary>
      public class control_variablesClass {
         protected Parameter m_parameter = null;
         public control_variablesClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // A new helper is created on every Initialize from the Find result, which may be null
            // if the child is absent.
            control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         /// <summary>
         /// Only this class assigns it, during Initialize; the setter is private.
         /// </summary>
         public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }
      }
      /// <summary>
      /// Exposes two enum-typed control selections read and written by name.
      /// </summary>
      public class control_methodClass {
         protected Parameter m_parameter = null;
         public control_methodClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
         public Parameter  aec_exp_controlParameter {
            get {
               return m_parameter["aec_exp_control"];
            }
         }
         /// <summary>
         /// Reads cast Value to the enum type, and writes assign the enum value back to Value.
         /// </summary>
         public tuning_control_aec_typeEnum aec_exp_control { get { return (tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; } set { aec_exp_controlParameter.Value = value; } }
         public Parameter  aec_hdr_controlParameter {
            get {
               return m_parameter["aec_hdr_control"];
            }
         }
         public tuning_control_aec_hdr_typeEnum aec_hdr_control { get { return (tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; } set { aec_hdr_controlParameter.Value = value; } }
      }
      /// <summary>
      /// Holds the LED sensitivity trigger, bound through Find like the other trigger fields.
      /// </summary>
      public class private_informationClass {
         public trigger_pt_typeClass led_sensitivity_trigger;
         protected Parameter m_parameter = null;
         public private_informationClass(Parameter parameter = null) {
            if (parameter != null) {
               Initialize(parameter);
            }
         }
         public Parameter  Parameter {
            get {
               return m_parameter;
            }
            set {
               Initialize(value);
            }
         }
         public event EventHandler Modified;
         void Initialize(Parameter parameter) {
            if (m_parameter != null)
               m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            led_sensitivity_trigger = new trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));
            m_parameter.Modified += HeaderObject_Modified;
         }
         void HeaderObject_Modified(object sender, EventArgs e) {
            if (Modified != null)
               Modified(this, new EventArgs());
         }
      }
   }
   /// <summary>
   /// The entry point: it binds the section tree to the node named linearization33_ife in a
   /// pipeline ParameterSet.
   /// </summary>
   public class linearization33_ifeClass : chromatix_linearization33TypeClass {
      /// <summary>
      /// Public constants 3, 3 and 0; nothing shown here reads them.
      /// </summary>
      public const ushort MAJOR = 3;
      public const ushort MINOR = 3;
      public const ushort PATCH = 0;
      /// <summary>
      /// Set to true before binding and cleared if binding throws.
      /// </summary>
      bool m_valid;
      /// <summary>
      /// base() is called with no node, so nothing is bound until the Parameter assignment below
      /// runs Initialize.
      /// </summary>
      public linearization33_ifeClass(ParameterSet pipeline) : base() {
         m_valid = true;
         try {
            // The lookup and the full Initialize cascade both run inside the try, so an exception
            // from any nested wrapper also marks this instance invalid.
            Parameter = pipeline["linearization33_ife"];
         } catch {
            m_valid = false;
         }
      }
      /// <summary>
      /// False when the pipeline lookup or any step of binding threw; true otherwise.
      /// </summary>
      public bool Valid {
         get {
            return m_valid;
         }
      }
   }
}
