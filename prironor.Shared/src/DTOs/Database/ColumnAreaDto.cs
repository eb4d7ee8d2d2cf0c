using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// One area (Member, Group, Activity ...) of the column list, read for the program edition;
    /// the columns of the area are attached afterwards from the full column list.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetColumnAreas", "pvProfessional")]
    public class ColumnAreaDto : DtoBase
    {
        private int _areaId;
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int AreaId
        {
            get => _areaId;
            set => SetValue(ref _areaId, value, nameof(AreaId));
        }

        private string _areaName;
        [DbColumn("area_name")]
        public string AreaName
        {
            get => _areaName;
            set => SetValue(ref _areaName, value, nameof(AreaName));
        }

        /// <summary>
        /// The columns that belong to this area; empty until LoadAssociatedColumnsForArea runs.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<ColumnDetailDto> AssociatedColumnDtos { get; private set; } = new List<ColumnDetailDto>();

        /// <summary>
        /// Keeps the columns of the full list whose area is this area, in their list order.
        /// </summary>
        public void LoadAssociatedColumnsForArea(IEnumerable<ColumnDetailDto> columnList)
        {
            AssociatedColumnDtos = columnList == null
                ? new List<ColumnDetailDto>()
                : columnList.Where(p => p.AreaId == AreaId).ToList();
        }
    }
}
