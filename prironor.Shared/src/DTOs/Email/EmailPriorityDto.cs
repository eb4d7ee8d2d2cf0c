/*
 * Describes one email priority within a cached list that a parameterless multi-row procedure
 * loads. Beyond its three mapped columns, it implements ISystemListRecordDto through three
 * forwarding properties. This lets list code read and write Description, PriorityId and IsDefault
 * under the interface's names.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using Telerik.WinControls.Data;

namespace prironor.Shared.DTOs.Email
{
    [StoredProcedureGetMultiple("sp_LST_GetEmailPriorities")]
    [CachableCollection(true)]
    // ReSharper disable once ClassNeverInstantiated.Global
    public class EmailPriorityDto : DtoBase, ISystemListRecordDto
    {
        #region Fields

        private int _priorityId;
        private string _description;
        private bool _isDefault;

        #endregion

        #region Properties

        [DbColumn("id", null, "PriorityId", IsKey = true)]
        [Browsable(false)]
        public int PriorityId
        {
            get { return _priorityId; }
            set { SetValue(ref _priorityId, value, "PriorityId"); }
        }

        [MaxLength(20)]
        [DbColumn("description", null, "Description")]
        [DisplayName("Priority")]
        public string Description
        {
            get { return _description; }
            set { SetValue(ref _description, value, "Description"); }
        }

        /// <summary>
        /// The property is a bool, but its DbColumn declares a string DbType.
        /// </summary>
        [DbColumn("default_ind", null, "IsDefault", DbType = typeof(string))]
        [DisplayName("Default")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { SetValue(ref _isDefault, value, "IsDefault"); }
        }

        /// <summary>
        /// These forwarders have no fields of their own. For example, setting DataValueProperty to
        /// 3 sets PriorityId to 3 through PriorityId's own SetValue path.
        /// </summary>
        public string DisplayValueProperty
        {
            get { return Description; }
            set { Description = value; }
        }

        public int DataValueProperty
        {
            get { return PriorityId; }
            set { PriorityId = value; }
        }

        public bool IsDefaultProperty
        {
            get { return IsDefault; }
            set { IsDefault = value; }
        }

        #endregion
    }
}
