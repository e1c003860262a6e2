/*
 * Keeps one wrapper per element of the mod_pdpc30_drc_gain_data list node, in the same order as
 * the node. Initialize rebuilds the wrappers from the node's count. The Count setter, Insert and
 * RemoveAt each change the node first and then the wrappers at the same positions.
 */
namespace pdpc_3_0_0
{
    using System;
    using System.Collections.Generic;
    using RalnoZa;

    public class chromatix_pdpc30_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;

        /// <summary>
        /// The wrapper at index i wraps element i of the list node.
        /// </summary>
        private List<mod_pdpc30_drc_gain_dataTypeClass> mod_pdpc30_drc_gain_dataList;


        public chromatix_pdpc30_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }
        public event EventHandler Modified;

        void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Starts from an empty list on every bind, so old element wrappers are dropped rather
            // than reused.
            mod_pdpc30_drc_gain_dataList = new List<mod_pdpc30_drc_gain_dataTypeClass>();
            // When the list child is absent the count is 0. The setter indexes that child, so it is
            // skipped and a missing list gives an empty one.
            if (m_parameter.Find("mod_pdpc30_drc_gain_data") != null) mod_pdpc30_drc_gain_dataCount = (uint)m_parameter.Find("mod_pdpc30_drc_gain_data").Count;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null) Modified(this, new EventArgs());
        }

        public uint mod_pdpc30_drc_gain_dataCount
        {
            get
            {
                return (uint)mod_pdpc30_drc_gain_dataList.Count;
            }
            set
            {
                // Writes the count to the node, then trims or appends wrappers until the list
                // matches the Count the node reports back. Going from 3 to 1 removes indices 2 and
                // then 1; going from 1 to 4 adds wrappers for elements 1, 2 and 3.
                RalnoZa.Parameter parameter = m_parameter["mod_pdpc30_drc_gain_data"];
                parameter.Count = (Int32)value;

                while (mod_pdpc30_drc_gain_dataList.Count > parameter.Count)
                {
                    mod_pdpc30_drc_gain_dataList.RemoveAt(mod_pdpc30_drc_gain_dataList.Count - 1);
                }

                while (mod_pdpc30_drc_gain_dataList.Count < parameter.Count)
                {
                    mod_pdpc30_drc_gain_dataList.Add(new mod_pdpc30_drc_gain_dataTypeClass(parameter[mod_pdpc30_drc_gain_dataList.Count]));
                }
            }
        }
        /// <summary>
        /// Returns a new array on each read, so changing its slots leaves the list as it was.
        /// </summary>
        public mod_pdpc30_drc_gain_dataTypeClass[] mod_pdpc30_drc_gain_data { get { return mod_pdpc30_drc_gain_dataList.ToArray(); } }


        public void mod_pdpc30_drc_gain_dataInsert(int index)
        {
            RalnoZa.Parameter parameter = m_parameter["mod_pdpc30_drc_gain_data"];
            parameter.Insert(index);
            mod_pdpc30_drc_gain_dataList.Insert(index, new mod_pdpc30_drc_gain_dataTypeClass(parameter[index]));
        }
        public void mod_pdpc30_drc_gain_dataRemoveAt(int index)
        {
            // If the node's RemoveAt throws, the wrapper list is left untouched.
            m_parameter["mod_pdpc30_drc_gain_data"].RemoveAt(index);
            mod_pdpc30_drc_gain_dataList.RemoveAt(index);
        }
    }
}
