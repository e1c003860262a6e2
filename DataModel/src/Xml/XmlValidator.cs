namespace DataModel.Xml
{
    /// <summary>
    /// A rule tying a data leaf to another field (for example "not above field X"). A leaf keeps
    /// one validator per field, by the field's Key.
    /// </summary>
    public abstract class XmlValidator
    {
        protected readonly XmlWrapperData m_field;

        public int Key => m_field.Key;

        public string Name => m_field.Name;

        protected XmlValidator(XmlWrapperData field)
        {
            m_field = field;
        }

        /// <summary>
        /// True when the leaf's new value keeps the rule.
        /// </summary>
        public abstract bool Verify(XmlWrapperData data);
    }
}
