using System.Collections.Generic;
using RalnoZa;

namespace PDPC
{
    /// <summary>
    /// Used to generate comboBoxFilter in the view.
    /// Name = Enable+"All Region Data"
    /// Data = EnableParamFilterData
    /// </summary>
    public class EnableParamFilterSet
    {
        /// <summary>
        /// data member.
        /// </summary>
        private EnableParamFilterData m_data;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public EnableParamFilterSet()
        {
            m_data = new EnableParamFilterData();
        }

        /// <summary>
        /// Constructor takes two values
        /// </summary>
        /// <param name="enables"></param>
        /// <param name="paramemters"></param>
        public EnableParamFilterSet(List<Parameter> enables, List<Parameter> paramemters)
        {
            m_data = new EnableParamFilterData(enables, paramemters);
        }

        /// <summary>
        /// Shown in the filter combo box through DisplayMemberPath. EnableParameters must be
        /// non-null, which the default constructor does not ensure.
        /// </summary>
        public string Name
        {
            get
            {
                //assume that if only one parameter attach to enable, then  we can get it Name.
                if (m_data.EnableParameters.Count == 1)
                {
                    return m_data.EnableParameters[0].DisplayName;
                }
                else
                {
                    return "All Region Data";
                }
            }
        }

        /// <summary>
        /// Bound as SelectedValuePath, so the combo box's SelectedValue is this object.
        /// </summary>
        public EnableParamFilterData Data
        {
            get { return m_data; }
        }
    }

    /// <summary>
    /// EnableParamFilterData class
    /// </summary>
    public class EnableParamFilterData
    {
        private List<Parameter> m_enables;
        private List<Parameter> m_parameters;

        /// <summary>
        /// default Constructor
        /// </summary>
        public EnableParamFilterData()
        {
            m_enables = null;
            m_parameters = null;
        }

        /// <summary>
        /// Constructor takes 2 values
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="paramemters"></param>
        public EnableParamFilterData(List<Parameter> enable, List<Parameter> paramemters)
        {
            // The lists are stored by reference, so later changes by the caller show through.
            m_enables = enable;
            m_parameters = paramemters;
        }
        
 
        public List<Parameter> EnableParameters
        {
            get { return m_enables; }
            set { m_enables = value; }
        }
        public List<Parameter> CoreParameters
        {
            get { return m_parameters; }
            set { m_parameters = value; }
        }
    }
}
