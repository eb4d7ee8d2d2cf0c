/*
 * Supplies the picklist for how a file or photo is stored, exported through MEF for
 * FilePhotoStorageTypeDto; GetCollection ignores parameterValues and builds a new list on each
 * call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<FilePhotoStorageTypeDto>))]
    public class FilePhotoStorageTypeDataAccessService : DataAccessServiceBase<FilePhotoStorageTypeDto>
    {
        public override BindingList<FilePhotoStorageTypeDto> GetCollection(object[] parameterValues)
        {
            // F keeps the file on the computer and stores a link to it, and it is the default; D
            // converts the file and stores it in the database.
            var list = new BindingList<FilePhotoStorageTypeDto>
            {
                    new FilePhotoStorageTypeDto() { DataValue = "F", DisplayName = "Keep the file on the computer and store a link to it", IsDefaultProperty = true},
                    new FilePhotoStorageTypeDto() { DataValue = "D", DisplayName = "Convert and store the file in the database (slower)", IsDefaultProperty = false }
            };

            return list;
        }
    }
}
