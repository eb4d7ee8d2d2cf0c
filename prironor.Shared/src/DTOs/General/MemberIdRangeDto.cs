/*
 * Holds a start and end member id as a pair, with no database mapping. Both carry DirtyCheck and
 * are set through SetValue. Either setter accepts any int, and no order between the two values is
 * checked here.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;


namespace prironor.Shared.DTOs.General
{
    [Serializable]
    public class MemberIdRangeDto : DtoBase
    {
        private int _startingValue;

        private int _endingValue;

        [DirtyCheck]
        public int StartingValue
        {
            get => _startingValue;
            set => SetValue(ref _startingValue, value, nameof(StartingValue));
        }

        [DirtyCheck]
        public int EndingValue
        {
            get => _endingValue;
            set => SetValue(ref _endingValue, value, nameof(EndingValue));
        }
    }
}
