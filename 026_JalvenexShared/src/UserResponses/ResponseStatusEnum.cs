namespace Jalvenex.Shared.UserResponses
{
    /// <summary>
    /// User Response Status values of the corresponding database query result.
    /// </summary>
    public enum ResponseStatusEnum
    {
        /// <summary>
        /// Order runs from not asked to completed.
        /// </summary>
        NotAsked,
        NotAnswered,
        Partial,
        Completed
    }
}
