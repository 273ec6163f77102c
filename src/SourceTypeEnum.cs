namespace ImportToolkit
{
    /// <summary>
    /// Type of the data source.
    /// </summary>
    public enum SourceTypeEnum
    {
        XML,
        Sql
    }
}
