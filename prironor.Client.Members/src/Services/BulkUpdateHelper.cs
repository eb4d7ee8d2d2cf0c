/*
 * Builds the list of column updates for a bulk change from a settings DTO, keeping only properties
 * that changed and that carry a DbColumn attribute column name. A general-panel DTO is stamped
 * with the current user and time before its properties are scanned. Each kept property becomes
 * either a clear-column update or a value update, whose value is turned into a database string by
 * ConvertPropertyValueToString. General-panel value updates may also be flagged to append rather
 * than replace.
 */
using prironor.Shared.DTOs.Members;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace prironor.Client.Members.Services
{
    [Export(typeof(IBulkUpdateHelper))]
    public class BulkUpdateHelper : IBulkUpdateHelper
    {
        /// <summary>
        /// Supplies the current user id used to stamp general-panel DTOs.
        /// </summary>
        private readonly IDataService _dataSvc;

        [ImportingConstructor]
        public BulkUpdateHelper(IDataService dataSvc)
        {
            _dataSvc = dataSvc;
        }

        public List<BulkUpdateDto> BuildUpdateList(IDto settingsDto)
        {
            bool isGeneralPanel = false;
            var ret = new List<BulkUpdateDto>();

            if(settingsDto is BulkChangeGeneralDto data)
            {
                isGeneralPanel = true;
                data.UpdatedById = _dataSvc.CurrentUserId;
                data.UpdatedDate = DateTime.Now;
            }

            foreach(var info in settingsDto.Properties)
            {
                object currentValue = null;
                // HasPropertyChanged fills currentValue by ref, so the value is only valid for
                // properties that report a change.
                if(!settingsDto.HasPropertyChanged(info.Name, ref currentValue))
                {
                    continue;
                }

                string dbColumnName = string.Empty;
                object attributeValue = settingsDto.GetAttributePropertyValue(info, typeof(Shared.Attributes.DbColumnAttribute), "ColumnName");
                if(attributeValue != null)
                {
                    dbColumnName = attributeValue.ToString();
                }

                // Changed properties without a column name are dropped, because the update record
                // has nowhere to write.
                if(string.IsNullOrEmpty(dbColumnName))
                {
                    continue;
                }

                var updateDto = new BulkUpdateDto() { ColumnName = dbColumnName };
                // A true IsClear flag clears the column and sends no value; a false one falls to
                // the else branch and is sent as an ordinary value.
                if(info.Name.StartsWith("IsClear") && (bool)currentValue)
                {
                    updateDto.IsClearColumn = true;
                }
                else
                {
                    var dataType = settingsDto.GetPropertyDataType(info);
                    updateDto.Value = ConvertPropertyValueToString(currentValue, dbColumnName, dataType);

                    if(isGeneralPanel)
                    {
                        // The cast holds because isGeneralPanel is set only when the pattern match
                        // on BulkChangeGeneralDto succeeded.
                        this.CheckForSpecialGeneralDataColumns(info, updateDto, (BulkChangeGeneralDto)settingsDto);
                    }
                }

                ret.Add(updateDto);
            }

            return ret;
        }

        private void CheckForSpecialGeneralDataColumns(System.Reflection.PropertyInfo info, BulkUpdateDto updateDto, BulkChangeGeneralDto data)
        {
            // Comments updates are appended rather than replaced only when the DTO's
            // IsAppendComments is set.
            if(info.Name == "Comments" && data.IsAppendComments)
            {
                updateDto.IsAppendValue = true;
            }
        }

        private static string ConvertPropertyValueToString(object currentValue, string dbColumnName, string dataType)
        {
            switch(dataType)
            {
                case "DateTime":
                case "DateTime?":
                    return DateTime.Parse(currentValue.ToString()).ToSqlDateTimeString();
                case "Boolean":
                case "Boolean?":
                    // Booleans become "Y"/"N" only for columns ending in "_ind", e.g. true for
                    // "x_ind" gives "Y"; other boolean columns break out to ToString and give
                    // "True" or "False".
                    if(dbColumnName.EndsWith("_ind"))
                    {
                        return (bool)currentValue ? "Y" : "N";
                    }
                    break;
                default:
                    return currentValue.ToString();
            }

            return currentValue.ToString();
        }
    }
}
