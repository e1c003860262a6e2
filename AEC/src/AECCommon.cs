namespace ChromatixExtension
{
    public static class AECCommon
    {
        /// <summary>
        /// Kind of a node in the AEC trigger grid: an element of an array (which can be added
        /// above, below or removed) or any other node.
        /// </summary>
        public enum AECNodeType
        {
            NODE = 0,
            ARRAY = 1
        }
    }
}
