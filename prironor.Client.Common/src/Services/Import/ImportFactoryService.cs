/*
 * Maps an import type to its import factory, resolving the factory from the MEF container by its
 * concrete class. The file also defines three posting-import factories that differ only in the
 * posting availability they set. Each of the three is exported under its own class, which is how
 * GetImportFactory requests it. All three pass the same five services to their shared base class.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Common.Services.Import
{
    [Export(typeof(IImportFactoryService))]
    public class ImportFactoryService : IImportFactoryService
    {
        public IImportFactory GetImportFactory(ImportTypeEnum importType)
        {
            // Each enum value maps to exactly one factory class. A value with no case throws
            // NotImplementedException naming that value, so adding an import type also needs a
            // case here.
            switch (importType)
            {
                case ImportTypeEnum.Activity:
                return MefService.GetExportedValue<ImportActivityFactory>();
                case ImportTypeEnum.ActivityAttendance:
                return MefService.GetExportedValue<ImportActivityAttendanceFactory>();
                case ImportTypeEnum.Group:
                return MefService.GetExportedValue<ImportGroupFactory>();
                case ImportTypeEnum.GroupItems:
                return MefService.GetExportedValue<ImportGroupItemsFactory>();
                case ImportTypeEnum.GroupRel:
                return MefService.GetExportedValue<ImportGroupRelFactory>();
                case ImportTypeEnum.GroupDues:
                return MefService.GetExportedValue<ImportGroupDuesFactory>();
                case ImportTypeEnum.Member:
                return MefService.GetExportedValue<ImportMemberFactory>();
                case ImportTypeEnum.MemberFriendsFamily:
                return MefService.GetExportedValue<ImportMemberFriendFamilyFactory>();
                case ImportTypeEnum.MemberAddress:
                return MefService.GetExportedValue<ImportMemberAddressFactory>();
                case ImportTypeEnum.MemberItems:
                return MefService.GetExportedValue<ImportMemberItemsFactory>();
                case ImportTypeEnum.MemberRel:
                return MefService.GetExportedValue<ImportMemberRelFactory>();
                // MemberDonation, GroupDues and MemberDues resolve to the posting factories
                // declared below in this file.
                case ImportTypeEnum.MemberDonation:
                return MefService.GetExportedValue<ImportMemberDonationsFactory>();
                case ImportTypeEnum.MemberDues:
                return MefService.GetExportedValue<ImportMemberDuesFactory>();
                default:
                throw new NotImplementedException($"There is no import factory defined for {importType}");
            }
        }
    }

    /// <summary>
    /// A plain Export publishes the factory under its own class, which matches the GetExportedValue
    /// call by class in GetImportFactory.
    /// </summary>
    [Export]
    public class ImportMemberDonationsFactory : ImportPostingsFactoryBase
    {
        [ImportingConstructor]
        public ImportMemberDonationsFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDuesHelpers duesHelper, IDataService dataSvc) : base(inputSvc, importLookupSvc, logHelper, duesHelper, dataSvc)
        {
            // Sets the shared posting import to DonationOnly; this value is the only difference
            // from the two sibling factories.
            SetPostingAvailability(PostingAvailabilityType.DonationOnly);
        }
    }

    [Export]
    public class ImportGroupDuesFactory : ImportPostingsFactoryBase
    {
        [ImportingConstructor]
        public ImportGroupDuesFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDuesHelpers duesHelper, IDataService dataSvc) : base(inputSvc, importLookupSvc, logHelper, duesHelper, dataSvc)
        {
            // Uses GroupDuesAndPayment availability for group dues imports.
            SetPostingAvailability(PostingAvailabilityType.GroupDuesAndPayment);
        }
    }

    [Export]
    public class ImportMemberDuesFactory : ImportPostingsFactoryBase
    {
        [ImportingConstructor]
        public ImportMemberDuesFactory(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDuesHelpers duesHelper, IDataService dataSvc) : base(inputSvc, importLookupSvc, logHelper, duesHelper, dataSvc)
        {
            // Uses MemberDuesOnly availability for member dues imports.
            SetPostingAvailability(PostingAvailabilityType.MemberDuesOnly);
        }
    }
}
