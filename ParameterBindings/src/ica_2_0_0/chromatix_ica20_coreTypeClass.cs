/*
 * Wraps a parameter node as a typed object that keeps one mod_ica20_lens_posn_dataTypeClass
 * wrapper per element of its mod_ica20_lens_posn_data child array, at the same index. Setting
 * Parameter, directly or through the constructor, rebuilds that list from the child's current
 * element count. The count setter, Insert and RemoveAt each change the parameter first and then
 * the list, so the two stay aligned. Each wrapper in turn builds the deeper levels: lens position,
 * zoom, aec and region tables. The node's Modified event is passed on with this object as sender.
 */
namespace ica_2_0_0
{
    public class chromatix_ica20_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;
        /// <summary>
        /// Null until a parameter is set, so the count, array and edit members all need Parameter
        /// assigned first.
        /// </summary>
        private System.Collections.Generic.List<ica_2_0_0.mod_ica20_lens_posn_dataTypeClass> mod_ica20_lens_posn_dataList;

        public chromatix_ica20_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                // Unhooking the old node stops a rebound wrapper from passing on that node's
                // changes. A new delegate matches the stored one because delegate equality
                // compares target and method.
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            this.m_parameter = parameter;
            this.mod_ica20_lens_posn_dataList = new System.Collections.Generic.List<ica_2_0_0.mod_ica20_lens_posn_dataTypeClass>();
            // The lookup runs twice. A missing child gives a count of 0, and the setter, which
            // indexes that child, is skipped.
            if (this.m_parameter.Find("mod_ica20_lens_posn_data") != null) this.mod_ica20_lens_posn_dataCount = (uint)this.m_parameter.Find("mod_ica20_lens_posn_data").Count;
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        public uint mod_ica20_lens_posn_dataCount
        {
            get
            {
                // Reports the list size, not the parameter's size. The two agree only while the
                // array is changed through this class.
                return (uint)this.mod_ica20_lens_posn_dataList.Count;
            }

            set
            {
                RalnoZa.Parameter arrayParameter = this.m_parameter["mod_ica20_lens_posn_data"];
                arrayParameter.Count = (int)value;
                // Trims to the count read back from the parameter, not to value. Going from 3 to 1
                // removes index 2, then index 1, and keeps wrapper 0.
                while (this.mod_ica20_lens_posn_dataList.Count > arrayParameter.Count)
                {
                    this.mod_ica20_lens_posn_dataList.RemoveAt(this.mod_ica20_lens_posn_dataList.Count - 1);
                }

                while (this.mod_ica20_lens_posn_dataList.Count < arrayParameter.Count)
                {
                    this.mod_ica20_lens_posn_dataList.Add(new mod_ica20_lens_posn_dataTypeClass(arrayParameter[this.mod_ica20_lens_posn_dataList.Count]));
                }
            }
        }

        public mod_ica20_lens_posn_dataTypeClass[] mod_ica20_lens_posn_data
        {
            get
            {
                return this.mod_ica20_lens_posn_dataList.ToArray();
            }
        }

        public void mod_ica20_lens_posn_dataInsert(int index)
        {
            RalnoZa.Parameter arrayParameter = this.m_parameter["mod_ica20_lens_posn_data"];
            arrayParameter.Insert(index);
            // The wrapper is built after the parameter insert, so it binds the new element.
            // Insert(1) on [A,B] gives [A,new,B] in both.
            this.mod_ica20_lens_posn_dataList.Insert(index, new mod_ica20_lens_posn_dataTypeClass(arrayParameter[index]));
        }

        public void mod_ica20_lens_posn_dataRemoveAt(int index)
        {
            this.m_parameter["mod_ica20_lens_posn_data"].RemoveAt(index);
            this.mod_ica20_lens_posn_dataList.RemoveAt(index);
        }
    }
}
