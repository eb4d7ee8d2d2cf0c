/*
 * Wraps one MemberIdRangeDto and, on initialization, presets its range to start and end at 1.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class GenerateMemberIdRangeViewModel : MtViewModelBase
    {
        MemberIdRangeDto _rangeDto;

        public GenerateMemberIdRangeViewModel(VmServicePkg svcPkg, MemberIdRangeDto rangeDto) : base(svcPkg)
        {
            RangeDto = rangeDto;
        }

        public MemberIdRangeDto RangeDto { get => _rangeDto; set => SetValue(ref _rangeDto, value); }

        protected override IResult OnInitialize(object[] args)
        {
            RangeDto.StartingValue = 1;
            RangeDto.EndingValue = 1;
            // SetClean comes after both assignments, so the preset 1 to 1 values are part of the
            // state it marks rather than edits made afterwards.
            RangeDto.SetClean();
            return new Ok();
        }
    }
}
