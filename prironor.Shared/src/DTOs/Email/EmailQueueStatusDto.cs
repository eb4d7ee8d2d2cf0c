/*
 * Lists email queue statuses as a cached collection loaded by a parameterless multi-row procedure,
 * holding only an id and a description. Neither property carries a DbColumn attribute.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using Telerik.WinControls.Data;

namespace prironor.Shared.DTOs.Email
{
    [StoredProcedureGetMultiple("sp_LST_GetEmailStatuses")]
    [CachableCollection(true)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public class EmailQueueStatusDto : DtoBase
    {
        #region Fields
        private int _emailQueueStatusId;
        private string _description;
        #endregion

        #region Properties
        public int EmailQueueStatusId
        {
            get { return _emailQueueStatusId; }
            set { SetValue(ref _emailQueueStatusId, value, "EmailQueueStatusId");  }
        }

        public string Description
        {
            get { return _description; }
            set { SetValue(ref _description, value, "Description"); }
        }
        #endregion

    }
}
