/*
 * A system list entry type whose collection is flagged as cachable by CachableCollection(true).
 */
using System;
using prironor.Shared.Attributes;


namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [CachableCollection(true)]
    public class ToDoTypeDto : SystemListBaseDto
    {
        public ToDoTypeDto()
        { }
    }
}
