using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Activities
{
    /// <summary>
    /// How an activity's auto-posting rule applies (to a specific status or any undefined one), for the
    /// drop-down.
    /// </summary>
    public class ActivityAutoPostApplicationDto : SystemListBaseDto
    {
    }
}
