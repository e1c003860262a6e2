/*
 * Holds a module model fixed at construction and a view model attached later through InitBase;
 * m_vm is null until then.
 */
using DataModel.ISPCode;

namespace DataViewModel.Modules
{
    public class ISPRef
    {
        protected readonly ISPBaseModel m_model;
        protected ISPViewModel m_vm;

        protected ISPRef(ISPBaseModel model)
        {
            m_model = model;
        }

        public void InitBase(ISPViewModel vm)
        {
            m_vm = vm;
        }
    }
}
