/*
 * Holds a model and the wrapper it currently shows. UpdateData swaps in another wrapper only when
 * its Key differs, and can tell the model that its data changed.
 */
namespace DataModel.Xml
{
    using DataModel.ISPCode;

    public abstract class XmlWrappersGroop
    {
        protected readonly ISPBaseModel m_model;
        public XmlWrapper Node { get; private set; }
        protected XmlWrappersGroop(ISPBaseModel model, XmlWrapper data)
        {
            this.m_model = model;
            this.Node = data;
        }

        public void UpdateData(XmlWrapper node, bool invokeChanges)
        {
            // Keys are compared with null handling, so switching from or to null also counts as a
            // change.
            if(this.Node?.Key != node?.Key)
            {
                this.Node = node;
                if (invokeChanges)
                {
                    this.m_model.OnDataChanged();
                }
            }
        }

        public override string ToString()
        {
            return this.Node.ToString();
        }
    }
}
