namespace RalnoZa
{
    public partial class MetadataDisplayObject
    {
        /// <summary>
        /// A deep copy of this object and its children under a new parent; each subclass
        /// overrides it to copy itself as its own type.
        /// </summary>
        public virtual MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataDisplayObject(parent, this);
        }
    }
}
