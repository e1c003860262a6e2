namespace ChromatixViewModel
{
    /// <summary>
    /// hold the item with index that need to be represented in grid must support this interface
    /// </summary>
    public interface IExternalIndex
    {
        /// <summary>
        /// the index that need to be represented in the grid.
        /// </summary>
        int Index { get; }
        /// <summary>
        /// the size of the grid , used by the statePanel
        /// </summary>
        int Size { get; }
    }
}
