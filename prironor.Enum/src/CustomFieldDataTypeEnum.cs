namespace prironor.Enum
{
    /// <summary>
    /// Column type id of a custom field that is picked from a list.
    /// </summary>
    public enum CustomFieldDataTypeEnum
    {
        PickList = CustomFieldCriteriaType.List
    }
}
