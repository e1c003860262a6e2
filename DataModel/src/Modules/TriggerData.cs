/*
 * Builds a tree of trigger regions from XML. A TriggerData holds TriggerMod entries, each with a
 * nested TriggerData in Data, and a node with no mods is a leaf region. CreateTrigger expands a
 * node only when HasMode accepts every child; otherwise it produces a leaf. TriggerDataRoot
 * selects regions by tree paths, which are arrays with one mod index per level. It rebuilds itself
 * in place after content changes, deletions or splits, stores the selected region in RegionData,
 * and tells the module when the selected node's key changes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using DataModel.ProjectItems;
using DataModel.Xml;

#endregion

namespace DataModel.Modules
{
    #region Class TriggerData

    public class TriggerData : IDisposable
    {
		#region Public Properties

        public XmlWrapper Node { get; }

        public TriggerDataRoot Root { get; }

        public TriggerData ParentData { get; }

        public TriggerMod ParentMod { get; }

        /// <summary>
        /// Follows the first mod at each level down to a leaf; a node with no mods is its own
        /// first.
        /// </summary>
        public TriggerData First => Length==0 ? this : this[0].Data.First;

        public string Name => Node.Name;

        public int Length => m_list.Count;

        public TriggerMod this[int index]
        {
            get { return index >= 0 && index < m_list.Count ? m_list[index] : null; }
        }

        #endregion

        #region Private Data

	    private readonly List<TriggerMod> m_list = new List<TriggerMod>();

        protected static readonly XmlWrapper[] s_noChildren = new XmlWrapper[0];
        #endregion

        #region Construction

	    internal TriggerData(ProjectItemModule module, TriggerData parentData, TriggerMod parentMod, XmlWrapper node, XmlWrapper[] children, string modPrefix, string modPostfix)
        {
			// Children inherit the parent's Root. The top node has no parent, so the cast of this
			// resolves it to itself.
			Root = parentData?.Root ?? parentData as TriggerDataRoot ?? this as TriggerDataRoot;
			ParentData = parentData;
            ParentMod = parentMod;
            Node = node;

            // Load runs inside the base constructor, before a TriggerDataRoot's own constructor
            // body sets Module and the prefix and postfix, which is why it receives them as
            // arguments.
            Load(module, children, parentMod, modPrefix, modPostfix);
        }

        #endregion

        #region IDisposable

	    /// <summary>
	    /// Disposes every mod and empties the list, leaving a leaf; Refresh relies on this to
	    /// reload the same object in place.
	    /// </summary>
	    public void Dispose()
	    {
		    foreach (var trigger in m_list)
			    trigger.Dispose();
		    m_list.Clear();
	    }

	    #endregion

        #region Protected Methods

	    /// <summary>
	    /// Follows only the first mod at each level. A root R whose first mod M holds a leaf D
	    /// gives "R/M/D".
	    /// </summary>
	    protected void GetPath(StringBuilder buffer)
        {
	        buffer.Append(Node.Name);
	        if (Length > 0)
	        {
		        var region = this[0];
		        buffer.Append('/');
		        buffer.Append(region.Node.Name);
		        buffer.Append('/');
		        region.Data.GetPath(buffer);
	        }
        }

	    /// <summary>
	    /// A child whose first element, the trigger list, is empty is skipped, but j still
	    /// advances. The index handed to each mod is therefore its position among all children:
	    /// with children [empty, b], b gets 1 but sits at m_list[0].
	    /// </summary>
	    protected void Load(ProjectItemModule module, XmlWrapper[] children, TriggerMod parentMod, string modPrefix, string modPostfix)
        {
	        int j = 0;
	        int n = children.Length;

			while (j < n)
			{
				var child = children[j];
				var inner = child[0];
				if (inner.ChildrenCount == 0) // Empty list
				{
					++j;
					continue;
				}

				var range = child[1];
				var trigger = new TriggerMod(module, child, this, parentMod, inner, range, j, modPrefix, modPostfix);
				m_list.Add(trigger);

				++j;
			}
		}

        /// <summary>
        /// Descends one level per treePath entry, clamping each index to the last mod. Past the end
        /// of treePath it takes mod 0 down to a leaf. For example, {5} on a root with 3 mods enters
        /// mod 2 and then mod 0 below it.
        /// </summary>
        protected TriggerData GetRegion(int[] treePath, int index)
        {
            var region = this;
	        if (Length > 0)
	        {
		        int i = index < treePath.Length ? Math.Min(Length - 1, treePath[index]) : 0;
		        region = this[i].Data.GetRegion(treePath, index + 1);
	        }

            return region;
        }

        protected void GetRegions(List<TriggerData> list)
        {
            if (Length==0)
                list.Add(this);
            else
            {
                foreach (var module in m_list)
                {
                    module.Data.GetRegions(list);
                }
            }
        }

        /// <summary>
        /// Adds each mod whose data has no mods, in depth-first order.
        /// </summary>
        protected void GetLeafMods(List<TriggerMod> list)
        {
            foreach (var module in m_list)
            {
                if (module.Data.Length==0)
                    list.Add(module);

                module.Data.GetLeafMods(list);
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Counts leaf regions: a leaf counts 1, an inner node sums its mods, and a mod with null
        /// Data adds 0.
        /// </summary>
        public int Size
        {
            get
            {
                int size = (Length==0) ? 1 : 0;
                for (int i=0; i<Length; ++i)
                {
                    size += this[i].Data?.Size ?? 0;
                }
                return size;
            }
        }

        internal static TriggerDataRoot CreateTriggerRoot(ProjectItemModule module, XmlWrapper node, string modPrefix)
        {
            return CreateTrigger(module, null, null, node, modPrefix, null) as TriggerDataRoot;
        }

	    internal static TriggerData CreateTrigger(ProjectItemModule module, TriggerData parentData, TriggerMod parentMod, XmlWrapper node, string modPrefix, string modPostfix)
        {
		    modPostfix = modPostfix ?? "_data";

            TriggerData tdata = null;
            if (node != null)
            {
                bool hasModes = HasMode(node, modPrefix, modPostfix);
                tdata = parentData == null
                    ? new TriggerDataRoot(module, node, hasModes ? node.GetChildren() : s_noChildren, modPrefix, modPostfix)
                    : new TriggerData(module, parentData, parentMod, node, hasModes ? node.GetChildren() : s_noChildren, modPrefix, modPostfix);
            }
	        return tdata;
        }

	    protected static bool HasMode(XmlWrapper node, string modPrefix, string modPostfix)
	    {
		    // The result is true only when the node has children and every child has this shape:
		    // exactly two children, a name with modPrefix and modPostfix, a first child ending in
		    // _trigger that holds an even number of XmlWrapperFloat values alternating …start and
		    // …end, and a second child ending in _data. One failing child makes the whole node a
		    // leaf. An empty trigger list passes here, and Load then skips it.
		    bool hasMode = node?.ChildrenCount > 0;
		    if (hasMode)
		    {
				XmlWrapper[] children = node.GetChildren();
				for (int i = 0, n = children.Length; i < n; ++i)
				{
					var child = children[i];
					if (child.ChildrenCount == 2 && child.Name.StartsWith(modPrefix) && child.Name.EndsWith(modPostfix))
					{
						var region = child[0];
						var mods = child[1];
						if ((region.ChildrenCount & 1) == 0 && region.Name.EndsWith(@"_trigger") && mods.Name.EndsWith(@"_data"))
						{
							for (int j = 0; j < region.ChildrenCount; j += 2)
							{
								var startValue = region[j] as XmlWrapperFloat;
								var endValue = region[j + 1] as XmlWrapperFloat;
								if (!(startValue != null && endValue != null && startValue.Name.EndsWith(@"start") && endValue.Name.EndsWith(@"end")))
								{
									hasMode = false;
									break;
								}
							}
							if (!hasMode)
								break;
						}
						else
						{
							hasMode = false;
							break;
						}
					}
					else
					{
						hasMode = false;
						break;
					}
				}
			}
		    return hasMode;
	    }
		#endregion

        #region Public Methods

        /// <summary>
        /// A matching mod is added without searching below it; a non-matching mod's subtree is
        /// searched.
        /// </summary>
        public void GetModByName(List<TriggerMod> list, string name)
        {
            foreach (var mod in m_list)
            {
                var trigger = mod;
                if (trigger != null && trigger.Name==name)
                {
                    list.Add(trigger);
                }
                else
                {
                    mod.Data?.GetModByName(list, name);
                }
            }
        }

        /// <summary>
        /// Returns the first mod in depth-first order whose node Key equals the given node's Key,
        /// or null.
        /// </summary>
        public TriggerMod GetModByXml(XmlWrapper xml)
        {
            TriggerMod trigger = null;

            foreach (var mod in m_list)
            {
                if (mod?.Node.Key==xml.Key)
                {
                    trigger = mod;
                    break;
                }

                trigger = mod.Data?.GetModByXml(xml);
                if (trigger!=null)
                    break;
            }

            return trigger;
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion

    } // End of: class TriggerData

    #endregion

    #region Class TriggerDataRoot

    public class TriggerDataRoot : TriggerData
	{
		#region Public Properties

		public ProjectItemModule Module { get; }

        public XmlWrapper Region => RegionData?.Node;

        public TriggerData RegionData { get; private set; }

        #endregion

        #region Private Data

        private string m_modPrefix;
        private string m_modPostfix;

        #endregion

        #region Public/Internal events

        public event Action<int[]> DeleteMod;
        public event Action<int[]> SplitMod;
        public event Action TreeUpdate;
        public event Action<int[], int, string, string> StartUpdate;
        public event Action<int[], int, string, string> EndUpdate;

        #endregion

        #region Construction

	    internal TriggerDataRoot(ProjectItemModule module, XmlWrapper node, XmlWrapper[] children, string modPrefix, string modPostfix) : base(module, null, null, node, children, modPrefix, modPostfix)
        {
            Module = module;
			m_modPrefix = modPrefix;
			m_modPostfix = modPostfix;
		}

		#endregion

		#region Public Properties

		public string Path
	    {
		    get
		    {
			    StringBuilder buffer = new StringBuilder();
			    GetPath(buffer);
			    return buffer.ToString();
		    }
	    }

	    #endregion

        #region Public Functions

        public TriggerData GetRegion(int[] treePath)
        {
            return GetRegion(treePath, 0);
        }

        public TriggerData[] GetRegions()
        {
            List<TriggerData> list = new List<TriggerData>();
            GetRegions(list);
            return list.ToArray();
        }

        public TriggerMod[] GetLeafMods()
        {
            List<TriggerMod> list = new List<TriggerMod>();
            GetLeafMods(list);
            return list.ToArray();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Reloads in place: it disposes the mods, runs HasMode again on the stored node because
        /// its content may have changed, rebuilds with no parent mod, and reselects the region at
        /// treePath, clamped by GetRegion.
        /// </summary>
        private void Refresh(int[] treePath)
		{
            Dispose();

			XmlWrapper[] children = (HasMode(Node, m_modPrefix, m_modPostfix)) ? Node.GetChildren() : s_noChildren;
            Load(Module, children, null, m_modPrefix, m_modPostfix);

            OnIndexChanged(GetRegion(treePath));
        }

	    public void SetNewContent(XElement data)
	    {
		    // With no selected parent mod, the selection falls back to the first region.
		    int[] treePath = RegionData?.ParentMod?.TreePath ?? new int[0];

			// The path is read before the content is replaced, because RegionData belongs to the
			// old tree that Refresh disposes.
			Node.SetTreeElements(data);
			Refresh(treePath);

			// Notify tree needs cleaning.
			TreeUpdate?.Invoke();
	    }

	    #endregion

        #region Internal methods

        public void OnIndexChanged(TriggerData data)
        {
		    // Nodes are compared by key, so selecting the same XML node again after a rebuild does
		    // not notify the module, even though RegionData is a new object.
		    bool changed = Region?.Key != data?.Node?.Key;
		    RegionData = data;
		    if (changed)
		    {
			    Module.OnCoreIndexChanged(data);
		    }
        }

	    internal void OnStartUpdate(int[] treePath, int index, string oldValue, string newValue)
        {
            StartUpdate?.Invoke(treePath, index, oldValue, newValue);
        }

	    internal void OnEndUpdate(int[] treePath, int index, string oldValue, string newValue)
	    {
            EndUpdate?.Invoke(treePath, index, oldValue, newValue);
		}

		internal void OnDeleteMod(int[] treePath)
        {
            // Clearing the selection first makes Region null, so the reselection inside Refresh
            // always counts as a change and notifies the module.
            OnIndexChanged(null);
            Refresh(treePath);

            DeleteMod?.Invoke(treePath);
        }

        internal void OnSplitMod(int[] treePath)
        {
            Refresh(treePath);
            SplitMod?.Invoke(treePath);
        }

	    /// <summary>
	    /// Each path entry indexes the mods of one level, and the parent mod of the data reached is
	    /// returned. An empty path reaches the root, whose ParentMod is null, and a null path gives
	    /// null. An out-of-range entry makes the indexer return null, and the following .Data
	    /// access throws.
	    /// </summary>
	    public TriggerMod GetModByTreePath(int[] path)
        {
            TriggerData data = null;
	        if (path != null)
	        {
		        data = this;
		        for (int i = 0; i < path.Length; ++i)
			        data = data[path[i]].Data;
	        }
	        return data?.ParentMod;
        }

        /// <summary>
        /// The path must reach a mod, because a null result makes mod.Data throw.
        /// </summary>
        public void SetModByTreePath(int[] path)
        {
            var mod = GetModByTreePath(path);
            OnIndexChanged(mod.Data);
        }

        #endregion
	}

	#endregion
}
