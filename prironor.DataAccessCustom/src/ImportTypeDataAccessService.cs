/*
 * Builds the list of import types offered for a workspace and is exported through MEF as the
 * IDataAccessService for ImportTypeDto. GetCollection reads only the first parameter and expects
 * it to be a WorkspaceTypeEnum. It returns a new BindingList whose entries pair a
 * ClientBackgroundImportTypeEnum value, cast to int, with a display label. Input it cannot use
 * yields an empty list rather than an exception.
 */
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ImportTypeDto>))]
    public class ImportTypeDataAccessService : DataAccessServiceBase<ImportTypeDto>
    {
        public override BindingList<ImportTypeDto> GetCollection(object[] parameterValues)
        {
            var importTypeCollection = new BindingList<ImportTypeDto>();

            // An empty parameter array returns the empty list before parameterValues[0] is read,
            // which would otherwise throw an index exception.
            if (!parameterValues.Any())
                return importTypeCollection;

            object parameterValueObject = parameterValues[0];
            WorkspaceTypeEnum workspaceTypeEnum;
            // The type test rejects anything that is not a boxed WorkspaceTypeEnum, including a
            // plain int or string holding the same value, so callers must pass the enum itself.
            if (parameterValueObject is WorkspaceTypeEnum)
                workspaceTypeEnum = (WorkspaceTypeEnum)parameterValueObject;
            else
                return importTypeCollection;


            // Workspace types with no case here skip the switch and get an empty list. Within a
            // case, the order of the Add calls is the order a bound list shows.
            switch (workspaceTypeEnum)
            {
                case WorkspaceTypeEnum.Individuals:
                    // DataValueProperty carries the enum's integer value, so a caller turns a
                    // selection back into ClientBackgroundImportTypeEnum by casting. The label is
                    // display text only, and the same label, such as Assigned Items, can appear
                    // under different workspace types with different values.
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.IndividualData, DisplayValueProperty = "Membership Data" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.IndividualAssociates, DisplayValueProperty = "Associated Members" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.IndividualAssociatedFriendsFamily, DisplayValueProperty = "Friends/Family" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.IndividualCategories, DisplayValueProperty = "Assigned Items" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.IndividualAdditionalAddress, DisplayValueProperty = "Additional Addresses" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.IndividualAnnualDue, DisplayValueProperty = "Dues" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.IndividualDonation, DisplayValueProperty = "Donations" });
                    break;
                case WorkspaceTypeEnum.Organizations:
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.OrganizationData, DisplayValueProperty = "Group Data" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.OrganizationAssociates, DisplayValueProperty = "Associated Group Members" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.OrganizationCategories, DisplayValueProperty = "Assigned Items" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.OrganizationAnnualDue, DisplayValueProperty = "Group Dues" });
                    break;
                case WorkspaceTypeEnum.Activities:
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.ActivityData, DisplayValueProperty = "Activity Data" });
                    importTypeCollection.Add(new ImportTypeDto { DataValueProperty = (int)ClientBackgroundImportTypeEnum.ActivityAttendance, DisplayValueProperty = "Activity Attendance" });
                    break;
            }

            // The collection is built fresh on every call, so edits a caller makes to it do not
            // carry over to later calls.
            return importTypeCollection;
        }

        
    }
}
