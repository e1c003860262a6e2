/*
 * Wraps a parameter node holding an array child and keeps a parallel list of element wrappers, one
 * for each array entry at the same index. Binding builds the list from the array's current entry
 * count; Insert, RemoveAt and the count setter change the node first and the list second so the
 * two stay aligned. The array getter hands out a snapshot of the wrappers.
 */
namespace bpcbcc_5_0_0
{
    using RalnoZa;
    using System;
    using System.Collections.Generic;

    public class chromatix_bpcbcc50_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        private List<mod_bpcbcc50_drc_gain_dataTypeClass> mod_bpcbcc50_drc_gain_dataList;

        public chromatix_bpcbcc50_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // The list must exist before the count assignment below, because that setter reads and
            // fills it; a fresh list also drops wrappers from any earlier binding.
            this.mod_bpcbcc50_drc_gain_dataList = new List<mod_bpcbcc50_drc_gain_dataTypeClass>();
            // Assigning the array's own count fills the empty list, e.g. 3 entries add wrappers
            // for indices 0, 1 and 2; when Find yields null the list stays empty and the count
            // reads 0.
            if (this.m_parameter.Find("mod_bpcbcc50_drc_gain_data") != null) this.mod_bpcbcc50_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_bpcbcc50_drc_gain_data").Count;
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Inserts into the node first so that parameter[index] is the new entry, then wraps it at
        /// the same list position.
        /// </summary>
        public void mod_bpcbcc50_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter parameter = this.m_parameter["mod_bpcbcc50_drc_gain_data"];
            parameter.Insert(index);
            this.mod_bpcbcc50_drc_gain_dataList.Insert(index, new mod_bpcbcc50_drc_gain_dataTypeClass(parameter[index]));
        }

        public void mod_bpcbcc50_drc_gain_dataRemoveAt(int index)
        {
            this.m_parameter["mod_bpcbcc50_drc_gain_data"].RemoveAt(index);
            this.mod_bpcbcc50_drc_gain_dataList.RemoveAt(index);
        }

        public event EventHandler Modified;

        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }

        public uint mod_bpcbcc50_drc_gain_dataCount
        {
            get
            {
                return (uint) this.mod_bpcbcc50_drc_gain_dataList.Count;
            }
            set
            {
                // After writing the count, both loops compare against the count read back from the
                // node, so the list follows whatever size the node ends up with: from 5 down to 2
                // removes wrappers 4, 3 and 2; from 2 up to 4 adds wrappers for entries 2 and 3.
                RalnoZa.Parameter parameter = this.m_parameter["mod_bpcbcc50_drc_gain_data"];
                parameter.Count = (int) value;
                while (this.mod_bpcbcc50_drc_gain_dataList.Count > parameter.Count)
                {
                    this.mod_bpcbcc50_drc_gain_dataList.RemoveAt(this.mod_bpcbcc50_drc_gain_dataList.Count - 1);
                }
                while (this.mod_bpcbcc50_drc_gain_dataList.Count < parameter.Count)
                {
                    this.mod_bpcbcc50_drc_gain_dataList.Add(new mod_bpcbcc50_drc_gain_dataTypeClass(parameter[this.mod_bpcbcc50_drc_gain_dataList.Count]));
                }
            }
        }

        /// <summary>
        /// ToArray returns a new array on each call, so later inserts or removals do not show in an
        /// array already returned, though its elements are the same wrapper objects.
        /// </summary>
        public mod_bpcbcc50_drc_gain_dataTypeClass[] mod_bpcbcc50_drc_gain_data
        {
            get
            {
                return this.mod_bpcbcc50_drc_gain_dataList.ToArray();
            }
        }
    }
}
