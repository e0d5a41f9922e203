namespace IT
{
    /// <summary>
    /// The icon and colour that UserControl_Error shows with a message.
    /// </summary>
    public enum ErrorTag : byte
    {
        Messages,
        Apply,
        Edit,
        Alert,
        Delete,
        Nothing
    }
}
