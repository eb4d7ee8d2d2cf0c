using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ToDoTypeDto>))]
    public class ToDoTypeDataAccessService : DataAccessServiceBase<ToDoTypeDto>
    {
        public override BindingList<ToDoTypeDto> GetCollection(object[] parameterValues)
        {

            // User Items comes first in the list and is the default even though its value is 3;
            // Member Items is 1 and Group Items is 2.
            var list = new BindingList<ToDoTypeDto>
            {
                new ToDoTypeDto() { DataValueProperty = 3, DisplayValueProperty = "User Items", IsDefaultProperty = true },
                new ToDoTypeDto() { DataValueProperty = 1, DisplayValueProperty = "Member Items" },
                new ToDoTypeDto { DataValueProperty = 2, DisplayValueProperty = "Group Items" }
            };

            return list;
        }
    }
}
