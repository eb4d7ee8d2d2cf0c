using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using System.Collections.Generic;
using System.ComponentModel;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service to merge duplicate system list, combo box and tagsets
    /// </summary>
    public interface IMergeService
    {
        /// <summary>
        /// Merge selected duplicate records into the record list provided
        /// </summary>
        IResult MergeRecords<T>(List<T> selectedRecords, BindingList<T> recordList, SystemListEnum listEnum) where T : class, ISystemListRecordDto, new();
    }
}
