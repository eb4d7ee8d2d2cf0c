namespace prironor.Enum
{
    /// <summary>
    /// Column type ids of view columns, as ColumnDataType values.
    /// </summary>
    public enum WindowFieldTypeEnum
    {
        Text = ColumnDataType.Text
    }
}
