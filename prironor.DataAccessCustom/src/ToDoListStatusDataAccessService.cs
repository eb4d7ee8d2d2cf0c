using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Reports.Settings;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ToDoListStatusDto>))]
    public class ToDoListStatusDataAccessService : DataAccessServiceBase<ToDoListStatusDto>
    {
        public override BindingList<ToDoListStatusDto> GetCollection(object[] parameterValues)
        {
            // Open has value 1 and is the default, and Completed has value 2. The "(Any)" entry
            // has value 0 yet sits last, so an entry's position does not follow value order.
            var data = new BindingList<ToDoListStatusDto>
            {
                new ToDoListStatusDto{DataValueProperty = 1, DisplayValueProperty = "Open", IsDefaultProperty = true},
                new ToDoListStatusDto{DataValueProperty = 2, DisplayValueProperty = "Completed"},
                new ToDoListStatusDto{DataValueProperty = 0, DisplayValueProperty = "(Any)"}
            };

            return data;
        }
    }
}
