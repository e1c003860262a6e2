/*
 * TriggerMod is one trigger-range node in a tree of trigger data. It reads start/end float pairs
 * from its trigger element, builds its child TriggerData, and reports value edits, deletes and
 * splits to the tree's root together with its tree path. The tree path lists trigger indexes from
 * the root down, so it identifies a mod by position. Dispose detaches the handlers the constructor
 * adds to each value and disposes the child data.
 */
using System;
using System.Collections.Generic;

using DataModel.ProjectItems;
using DataModel.Xml;

namespace DataModel.Modules
{
    public class TriggerMod : IDisposable
    {
        public Guid ID { get; } = Guid.NewGuid();
        public int TriggerIndex { get; }
        public int Depth { get; }

        public XmlWrapper Node { get; }
        public string Name { get; }
        public TriggerData ParentData { get; }
        public TriggerMod ParentMod { get; }

        public XmlWrapper Trigger { get; }
        public XmlWrapperFloat[] Start { get; }
        public XmlWrapperFloat[] End { get; }
        public int StartEndIndex { get; }
        public TriggerData Data { get; }

        /// <summary>
        /// Returns the midpoint of the pair at index, e.g. start 2 and end 4 give 3; an index past
        /// the last pair returns 1.
        /// </summary>
        public float GetData(int index = 0)
        {
            return index < Start.Length ? (Start[index].Value + End[index].Value) / 2 : 1;
        }

        internal TriggerMod(
            ProjectItemModule module,
            XmlWrapper node,
            TriggerData parentData,
            TriggerMod parentMod,
            XmlWrapper trigger, 
            XmlWrapper data,
            int triggerIndex,
            string modPrefix, string modPostfix)
        {
            ParentData = parentData;
            ParentMod = parentMod;
            TriggerIndex = triggerIndex;
            Depth = parentMod != null ? parentMod.Depth + 1 : 0;

            Node = node;
            // Strips the prefix and postfix, then turns underscores into spaces and upper-cases,
            // e.g. prefix "MOD_" on "MOD_low_light" gives "LOW LIGHT".
            Name = node.Name.Substring(modPrefix.Length, node.Name.Length - modPrefix.Length - modPostfix.Length).Replace('_', ' ').ToUpper();
            
            Trigger = trigger;
            Data = TriggerData.CreateTrigger(module, parentData, this, data, modPrefix, modPostfix);

            // Trigger children are read as consecutive start/end pairs, and each value's Tag
            // points back to this mod.
            XmlWrapper[] triggerNodes = Trigger.GetChildren();
            Start = new XmlWrapperFloat[triggerNodes.Length / 2];
            End = new XmlWrapperFloat[triggerNodes.Length / 2];
            for (int i = 0; i < triggerNodes.Length; i += 2)
            {
                int minmaxIndex = i / 2;
                Start[minmaxIndex] = triggerNodes[i] as XmlWrapperFloat;
                End[minmaxIndex] = triggerNodes[i + 1] as XmlWrapperFloat;

                Start[minmaxIndex].ValueUpdated += StartEndValueUpdated;
                End[minmaxIndex].ValueUpdated += StartEndValueUpdated;

                Start[minmaxIndex].Tag = this;
                End[minmaxIndex].Tag = this;
            }
        }


        public void Dispose()
        {
            for (int i = 0; i < Start.Length; i++)
            {
                Start[i].ValueUpdated -= StartEndValueUpdated;
                End[i].ValueUpdated -= StartEndValueUpdated;
            }

            Data.Dispose();
        }

        /// <summary>
        /// Finds the pair that the sender belongs to, checking start before end, and forwards the
        /// pair index with the old and new values.
        /// </summary>
        internal void StartEndValueUpdated(XmlWrapper sender, string oldValue, string newValue)
        {
            for (int i = 0; i < Start.Length; i++)
            {
                if (Start[i].Key == sender.Key)
                {
                    ParentData.Root.OnStartUpdate(TreePath, i, oldValue, newValue);
                    break;
                }
                else if (End[i].Key == sender.Key)
                {
                    ParentData.Root.OnEndUpdate(TreePath, i, oldValue, newValue);
                    break;
                }
            }
        }

        /// <summary>
        /// Root-first list of trigger indexes, e.g. index 0 under a root at index 2 gives [2, 0].
        /// </summary>
        public int[] TreePath
        {
            get
            {
                List<int> list = new List<int>();
                GetTreePath(list);
                list.Reverse();
                return list.ToArray();
            }
        }

        private void GetTreePath(List<int> list)
        {
            list.Add(TriggerIndex);
            ParentMod?.GetTreePath(list);
        }


        public void Delete(bool checkParent = false)
        {
            // Removes this mod only when the parent data's Length exceeds 1; otherwise, with
            // checkParent, it tries to delete the parent mod instead, recursing upward.
            if (ParentData.Length > 1)
            {
                ParentData.Node.DeleteChild(Node.Key);
                ParentData.Root.OnDeleteMod(TreePath);
            }
            else if (checkParent)
            {
                ParentMod?.Delete(checkParent);
            }
        }

        public void Split()
        {
            ParentData.Node.SplitChild(Node.Key, out XmlWrapper node);
            ParentData.Root.OnSplitMod(TreePath);
        }

        public override string ToString()
        {
            // Chains ancestor names, e.g. a mod B at index 1 under a root mod A at index 0 gives
            // ".A(0).B(1)".
            return string.Format("{0}.{1}({2})", ParentMod?.ToString() ?? string.Empty, Name, TriggerIndex);
        }
    }
}
