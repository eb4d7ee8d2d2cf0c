using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ToDoStatusDto>))]
    public class ToDoStatusDataAccessService : DataAccessServiceBase<ToDoStatusDto>
    {
        public override BindingList<ToDoStatusDto> GetCollection(object[] parameterValues)
        {
            // Value 0, "(All)", is the default; Open is 1 and Completed is 2, and both leave
            // IsDefaultProperty at the DTO's default.
            var list = new BindingList<ToDoStatusDto>
            {
                new ToDoStatusDto() { DataValueProperty = 0, DisplayValueProperty = "(All)", IsDefaultProperty = true },
                new ToDoStatusDto { DataValueProperty = 1, DisplayValueProperty = "Open" },
                new ToDoStatusDto { DataValueProperty = 2, DisplayValueProperty = "Completed" }
            };

            return list;
        }
    }
}
