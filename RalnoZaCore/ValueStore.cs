/*
 * Keeps named values, each keyed by scenario, pipeline, module, category and name, in an in-memory
 * list and persists them as one XML file. ValueStoreInfo holds the file's header: it reads the
 * root element's attributes or takes them from a new store. ValueStore loads entries through
 * ReadEntry and ReadValue and answers queries through Find and Same. Every SetValue and
 * SetValueArray goes through Set, which marks the store modified and then calls Changed; Changed
 * calls Save unless the store is read-only, autosave is off or autosave is suspended. Settings
 * lazily builds one shared ValueStore for the program's settings file and builds it again after
 * SettingsRoot changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RalnoZa
{
    /// <summary>
    /// Named values kept per scenario, pipeline, module and category: the program's settings,
    /// a project's settings and its restore points.
    /// </summary>
    public interface IValueStore
    {
        string[] GetCategories(string scenario, string pipeline, string module);
        NameValuePairCollection<object> GetValues(string scenario, string pipeline, string module, string category);
        /// <summary>
        /// In ValueStore the default comes back when the entry is missing, holds an array, or won't
        /// convert to T.
        /// </summary>
        T GetValue<T>(string scenario, string pipeline, string module, string category, string name, T defaultValue);
        bool SetValue<T>(string scenario, string pipeline, string module, string category, string name, T value);
        bool ValueExists(string scenario, string pipeline, string module, string category, string name);
        int GetCount(string scenario, string pipeline, string module, string category, string name);
        object[] GetValueArray(string scenario, string pipeline, string module, string category, string name);
        T[] GetValueArray<T>(string scenario, string pipeline, string module, string category, string name);
        bool SetValueArray(string scenario, string pipeline, string module, string category, string name, object[] values);
        bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, T[] values);
        bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, List<T> values);
        string FileName { get; }
        string Scenario { get; }
        string Pipeline { get; }
        string Module { get; }
        string Name { get; }
        DateTimeOffset Date { get; }
        bool IsGlobal { get; }
        bool VSModified { get; }
    }

    /// <summary>
    /// The header of a value store file: what it belongs to and when it was made.
    /// </summary>
    public class ValueStoreInfo
    {
        /// <summary>
        /// A store counts as global only when its Module equals this string exactly; the comparison
        /// is ordinal and case-sensitive, and a null Module is not global.
        /// </summary>
        internal const string GlobalModule = "Global";

        /// <summary>
        /// Reads the header of a value store file; throws when the file is not one.
        /// </summary>
        public ValueStoreInfo(string file)
            : this(file, ReadRoot(file)) { }

        /// <summary>
        /// This overload does not check the root's name, so callers pass a root they have already
        /// loaded; any missing attribute becomes null.
        /// </summary>
        internal ValueStoreInfo(string file, XElement root)
        {
            FileName = file;
            Scenario = (string)root.Attribute("Scenario");
            Pipeline = (string)root.Attribute("Pipeline");
            Module = (string)root.Attribute("Module");
            Name = (string)root.Attribute("Name");
            string date = (string)root.Attribute("Date");
            // Save writes Date in the round-trip "o" format, which parses back here; a missing
            // Date gives MinValue, and a malformed one throws.
            Date = date != null ? DateTimeOffset.Parse(date, CultureInfo.InvariantCulture) : DateTimeOffset.MinValue;
        }

        internal ValueStoreInfo(string file, string scenario, string pipeline, string module, string name, DateTimeOffset date)
        {
            FileName = file;
            Scenario = scenario;
            Pipeline = pipeline;
            Module = module;
            Name = name;
            Date = date;
        }

        static XElement ReadRoot(string file)
        {
            // A missing file or malformed XML makes Load throw, and that exception passes out like
            // the InvalidDataException; IsValid relies on this.
            XElement root = XDocument.Load(file).Root;
            if (root == null || root.Name != ValueStore.RootName)
                throw new InvalidDataException(file + " is not a value store.");
            return root;
        }

        public string FileName { get; private set; }
        public string Scenario { get; private set; }
        public string Pipeline { get; private set; }
        public string Module { get; private set; }
        public string Name { get; private set; }
        public DateTimeOffset Date { get; private set; }

        /// <summary>
        /// A store of the whole scenario rather than of one module.
        /// </summary>
        public bool IsGlobal
        {
            get { return Module == GlobalModule; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// An IValueStore kept in one XML file. Unless it is read-only, every change is written at
    /// once (autosave) while SuspendAutosave is off; Save writes it on demand.
    /// </summary>
    public class ValueStore : IValueStore
    {
        /// <summary>
        /// Save writes this name and ReadRoot checks for it.
        /// </summary>
        internal const string RootName = "ValueStore";

        /// <summary>
        /// Values being non-null marks an array entry; otherwise Value holds the single value,
        /// which may be null. Set writes both fields each time, so switching an entry between
        /// single and array clears the other field.
        /// </summary>
        class Entry
        {
            public string Scenario, Pipeline, Module, Category, Name;
            public object Value;
            public object[] Values;
        }

        /// <summary>
        /// Set adds an entry only when Find finds no match, so the keys it creates are unique.
        /// Entries from a file that holds duplicates are all kept, and Find then returns the first
        /// of them.
        /// </summary>
        readonly List<Entry> m_entries = new List<Entry>();
        readonly bool m_readOnly;
        /// <summary>
        /// Always true for new stores; stores read from a file take the caller's choice.
        /// </summary>
        readonly bool m_autosave;
        bool m_suspendAutosave;
        ValueStoreInfo m_info;

        /// <summary>
        /// A new, empty store. With fixedName the file is &lt;folder&gt;\&lt;name&gt;.xml (a
        /// settings file); otherwise a new file named after name and the time is made in folder
        /// (a restore point).
        /// </summary>
        public ValueStore(string scenario, string pipeline, string module, string name, string folder, bool fixedName, bool readOnly)
        {
            DateTimeOffset now = DateTimeOffset.Now;
            // Invalid file-name characters become '_', so a name such as "a/b" gives "a_b_"
            // followed by the time digits; the milliseconds keep two restore points made in the
            // same second apart.
            string fileName = fixedName ? name : SafeFileName(name) + "_" + now.ToString("yyyyMMdd_HHmmss_fff", CultureInfo.InvariantCulture);
            // With a null folder the store has no file, and Save returns without writing, so such
            // a store lives only in memory.
            string file = folder != null ? Path.Combine(folder, fileName + ".xml") : null;
            // The header keeps the name as given, not the sanitized file name.
            m_info = new ValueStoreInfo(file, scenario, pipeline, module, name, now);
            m_readOnly = readOnly;
            m_autosave = true;
        }

        /// <summary>
        /// A store read from its file.
        /// </summary>
        public ValueStore(string file, bool readOnly, bool autosave)
        {
            m_readOnly = readOnly;
            m_autosave = autosave;
            // A missing file gives an empty store named after the file without its extension, with
            // null scenario, pipeline and module; the first save creates the file.
            if (File.Exists(file))
            {
                XElement root = XDocument.Load(file).Root;
                m_info = new ValueStoreInfo(file, root);
                // Only direct Entry children of the root are read, and they are kept in file
                // order.
                foreach (XElement element in root.Elements("Entry"))
                    m_entries.Add(ReadEntry(element));
            }
            else
            {
                m_info = new ValueStoreInfo(file, null, null, null, Path.GetFileNameWithoutExtension(file), DateTimeOffset.Now);
            }
        }

        /// <summary>
        /// True when file is a value store file that can be read.
        /// </summary>
        public static bool IsValid(string file)
        {
            try
            {
                // The comparison with null is always true, so the result depends only on whether
                // the constructor throws: on a load failure, a wrong root name or an unparsable
                // Date.
                return new ValueStoreInfo(file) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ValueStoreInfo Info
        {
            get { return m_info; }
        }

        /// <summary>
        /// While true, changes are kept in memory only; setting it back to false writes them.
        /// </summary>
        public bool SuspendAutosave
        {
            get { return m_suspendAutosave; }
            set
            {
                m_suspendAutosave = value;
                // Changed(false) saves only if changes were made while autosave was suspended, so
                // clearing the flag with nothing pending writes nothing. Setting the flag to true
                // has no other effect.
                if (!value)
                    Changed(false);
            }
        }

        #region IValueStore
        public string[] GetCategories(string scenario, string pipeline, string module)
        {
            lock (m_entries)
            {
                // Matching uses Same, so case matters and a null key part equals "".
                return m_entries.Where(e => Same(e.Scenario, scenario) && Same(e.Pipeline, pipeline) && Same(e.Module, module))
                                .Select(e => e.Category).Distinct().ToArray();
            }
        }

        public NameValuePairCollection<object> GetValues(string scenario, string pipeline, string module, string category)
        {
            // The caller gets a new collection; for array entries the stored array itself is
            // passed in, not a clone as in GetValueArray.
            NameValuePairCollection<object> values = new NameValuePairCollection<object>();
            lock (m_entries)
            {
                foreach (Entry e in m_entries)
                {
                    if (Same(e.Scenario, scenario) && Same(e.Pipeline, pipeline) && Same(e.Module, module) && Same(e.Category, category))
                        values.Add(e.Name, e.Values != null ? e.Values : e.Value);
                }
            }
            return values;
        }

        public T GetValue<T>(string scenario, string pipeline, string module, string category, string name, T defaultValue)
        {
            Entry e = Find(scenario, pipeline, module, category, name);
            // Example: a stored string "12" read with GetValue<int> gives 12 through
            // Utilities.Convert, while "abc" gives defaultValue.
            return e == null || e.Values != null ? defaultValue : Utilities.Convert<T>(e.Value, defaultValue);
        }

        public bool SetValue<T>(string scenario, string pipeline, string module, string category, string name, T value)
        {
            return Set(scenario, pipeline, module, category, name, value, null);
        }

        public bool ValueExists(string scenario, string pipeline, string module, string category, string name)
        {
            return Find(scenario, pipeline, module, category, name) != null;
        }

        /// <summary>
        /// The number of elements of an array value; 1 for a single value, 0 when missing.
        /// </summary>
        public int GetCount(string scenario, string pipeline, string module, string category, string name)
        {
            Entry e = Find(scenario, pipeline, module, category, name);
            // Example: an array entry of three items gives 3, a single value (even a null one)
            // gives 1, and no entry gives 0.
            return e == null ? 0 : e.Values != null ? e.Values.Length : 1;
        }

        public object[] GetValueArray(string scenario, string pipeline, string module, string category, string name)
        {
            Entry e = Find(scenario, pipeline, module, category, name);
            // The clone keeps the caller's edits out of the store; a single value comes back
            // wrapped in a one-element array.
            return e == null ? null : e.Values != null ? (object[])e.Values.Clone() : new object[] { e.Value };
        }

        public T[] GetValueArray<T>(string scenario, string pipeline, string module, string category, string name)
        {
            // A missing value reads as an empty array: the callers (ABF, Linearization) read Length at once.
            object[] values = GetValueArray(scenario, pipeline, module, category, name);
            // Elements that fail to convert become default(T), so Length still matches GetCount.
            return values == null ? new T[0] : values.Select(v => Utilities.Convert<T>(v, default(T))).ToArray();
        }

        public bool SetValueArray(string scenario, string pipeline, string module, string category, string name, object[] values)
        {
            // A null array is stored as an empty one, so the entry stays an array entry with a
            // count of 0; the clone keeps the caller's later edits out.
            return Set(scenario, pipeline, module, category, name, null, values != null ? (object[])values.Clone() : new object[0]);
        }

        public bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, T[] values)
        {
            // Each element is boxed into a new object array, which the object overload then clones
            // again.
            return SetValueArray(scenario, pipeline, module, category, name, values != null ? values.Cast<object>().ToArray() : null);
        }

        public bool SetValueArray<T>(string scenario, string pipeline, string module, string category, string name, List<T> values)
        {
            return SetValueArray(scenario, pipeline, module, category, name, values != null ? values.ToArray() : null);
        }

        public string FileName { get { return m_info.FileName; } }
        public string Scenario { get { return m_info.Scenario; } }
        public string Pipeline { get { return m_info.Pipeline; } }
        public string Module { get { return m_info.Module; } }
        public string Name { get { return m_info.Name; } }
        public DateTimeOffset Date { get { return m_info.Date; } }
        public bool IsGlobal { get { return m_info.IsGlobal; } }

        /// <summary>
        /// True when values changed since the store was read or last written.
        /// </summary>
        public bool VSModified { get; private set; }
        #endregion

        /// <summary>
        /// Writes the store to its file, creating the folder.
        /// </summary>
        public void Save()
        {
            // A store without a file writes nothing and VSModified stays true.
            if (m_info.FileName == null)
                return;
            // Name is always written, as "" when null; Scenario, Pipeline and Module are left out
            // when null and read back as null.
            XElement root = new XElement(RootName,
                new XAttribute("Name", m_info.Name ?? ""),
                new XAttribute("Date", m_info.Date.ToString("o", CultureInfo.InvariantCulture)));
            AddAttribute(root, "Scenario", m_info.Scenario);
            AddAttribute(root, "Pipeline", m_info.Pipeline);
            AddAttribute(root, "Module", m_info.Module);
            // The lock covers only the building of the XML; the file write happens outside it.
            lock (m_entries)
            {
                foreach (Entry e in m_entries)
                    root.Add(WriteEntry(e));
            }
            string folder = Path.GetDirectoryName(m_info.FileName);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            // Each save rewrites the whole file, so with autosave every Set writes every entry;
            // SuspendAutosave batches many changes into one write.
            new XDocument(root).Save(m_info.FileName);
            VSModified = false;
        }

        #region Helpers
        static bool Same(string a, string b)
        {
            // Null and "" are treated as the same key part.
            return string.Equals(a ?? "", b ?? "", StringComparison.Ordinal);
        }

        Entry Find(string scenario, string pipeline, string module, string category, string name)
        {
            lock (m_entries)
            {
                // List.Find returns the first match, or null when nothing matches.
                return m_entries.Find(e => Same(e.Scenario, scenario) && Same(e.Pipeline, pipeline) && Same(e.Module, module)
                                           && Same(e.Category, category) && Same(e.Name, name));
            }
        }

        bool Set(string scenario, string pipeline, string module, string category, string name, object value, object[] values)
        {
            // A read-only store refuses the change and the caller gets false.
            if (m_readOnly)
                return false;
            lock (m_entries)
            {
                // Find locks m_entries again; a Monitor lock is reentrant on the same thread.
                // Keeping the lookup and the add under one lock stops two threads from both adding
                // the same key.
                Entry e = Find(scenario, pipeline, module, category, name);
                if (e == null)
                {
                    e = new Entry { Scenario = scenario, Pipeline = pipeline, Module = module, Category = category, Name = name };
                    m_entries.Add(e);
                }
                e.Value = value;
                e.Values = values;
            }
            // Changed runs outside the lock; Save takes the lock again itself.
            Changed(true);
            return true;
        }

        void Changed(bool modified)
        {
            if (modified)
                VSModified = true;
            // VSModified is set even when nothing is saved, so a later Save or the clearing of
            // SuspendAutosave still writes the pending change.
            if (VSModified && m_autosave && !m_readOnly && !m_suspendAutosave)
                Save();
        }

        static void AddAttribute(XElement element, string name, string value)
        {
            if (value != null)
                element.Add(new XAttribute(name, value));
        }

        static XElement WriteEntry(Entry e)
        {
            XElement element = new XElement("Entry");
            AddAttribute(element, "Scenario", e.Scenario);
            AddAttribute(element, "Pipeline", e.Pipeline);
            AddAttribute(element, "Module", e.Module);
            AddAttribute(element, "Category", e.Category);
            AddAttribute(element, "Name", e.Name);
            if (e.Values != null)
            {
                element.Add(new XAttribute("Array", true));
                foreach (object v in e.Values)
                    element.Add(WriteValue(new XElement("Item"), v));
            }
            else
            {
                WriteValue(element, e.Value);
            }
            return element;
        }

        static XElement WriteValue(XElement element, object value)
        {
            if (value == null)
            {
                element.Add(new XAttribute("Null", true));
                return element;
            }
            if (!(value is string))
            {
                Type type = value.GetType();
                // Types from the core library are stored by FullName, such as "System.Int32";
                // other types are stored by assembly-qualified name so that Type.GetType can find
                // them when the file is read. Strings get no Type attribute and read back as plain
                // text.
                element.Add(new XAttribute("Type", type.Assembly == typeof(object).Assembly ? type.FullName : type.AssemblyQualifiedName));
            }
            // The text uses the invariant culture, so a double 1.5 is written as "1.5" whatever
            // the user's culture.
            element.Add(new XText(System.Convert.ToString(value, CultureInfo.InvariantCulture)));
            return element;
        }

        static object ReadValue(XElement element)
        {
            // A Null attribute wins over any text the element holds.
            if ((bool?)element.Attribute("Null") == true)
                return null;
            string text = element.Value;
            string typeName = (string)element.Attribute("Type");
            Type type = typeName != null ? Type.GetType(typeName, false) : null;
            // An unknown type name is not an error: the raw text is kept.
            if (type == null)
                return text;
            // A failed conversion also keeps the text, so a value is never dropped, though it may
            // come back as a string instead of its written type.
            return Utilities.Convert(text, type) ?? text;
        }

        static Entry ReadEntry(XElement element)
        {
            Entry e = new Entry
            {
                Scenario = (string)element.Attribute("Scenario"),
                Pipeline = (string)element.Attribute("Pipeline"),
                Module = (string)element.Attribute("Module"),
                Category = (string)element.Attribute("Category"),
                Name = (string)element.Attribute("Name"),
            };
            if ((bool?)element.Attribute("Array") == true)
                e.Values = element.Elements("Item").Select(ReadValue).ToArray();
            else
                e.Value = ReadValue(element);
            return e;
        }

        static string SafeFileName(string name)
        {
            // A null name becomes "RestorePoint" before the invalid characters are replaced.
            string safe = name ?? "RestorePoint";
            foreach (char c in Path.GetInvalidFileNameChars())
                safe = safe.Replace(c, '_');
            return safe;
        }
        #endregion
    }

    /// <summary>
    /// The program's own settings: a value store in SettingsRoot\Settings.xml that writes every
    /// change at once.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// This lock guards both the cached store and its folder, so a change of folder and the
        /// lazy creation cannot interleave.
        /// </summary>
        static readonly object s_lock = new object();
        static string s_settingsRoot;
        static ValueStore s_instance;

        /// <summary>
        /// The registry key the application names as its settings root; kept for the callers
        /// that read it, the values themselves live in SettingsRoot.
        /// </summary>
        public static string RegistryRoot { get; set; }

        /// <summary>
        /// The folder of the settings file; setting it makes Instance read that folder's file.
        /// </summary>
        public static string SettingsRoot
        {
            get { return s_settingsRoot; }
            set
            {
                lock (s_lock)
                {
                    s_settingsRoot = value;
                    // Dropping the cached store makes the next read of Instance build the store
                    // from the new folder; any caller still holding the old store keeps writing to
                    // the old file.
                    s_instance = null;
                }
            }
        }

        public static ValueStore Instance
        {
            get
            {
                lock (s_lock)
                {
                    if (s_instance == null)
                    {
                        // Without a SettingsRoot, the settings go in a fixed folder under the
                        // user's ApplicationData.
                        string root = s_settingsRoot ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talvavan");
                        string file = Path.Combine(root, "Settings.xml");
                        // An existing valid file is read writable with autosave on. Otherwise a
                        // new empty store named "Settings" points at the same Settings.xml, so a
                        // file that exists but is not a valid store gets overwritten on the first
                        // change.
                        s_instance = File.Exists(file) && ValueStore.IsValid(file)
                            ? new ValueStore(file, false, true)
                            : new ValueStore(null, null, null, "Settings", root, true, false);
                    }
                    return s_instance;
                }
            }
        }
    }
}
