namespace ImportToolkit
{
    /// <summary>
    /// Type of the data to import.
    /// </summary>
    public enum TargetTypeEnum
    {
        CustomTableItems,
        Objects,
        Documents,
        ResourceStrings
    }
}
