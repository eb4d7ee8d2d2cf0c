/*
 * Sets up a tour on a Telerik RadCallout from a tour value and a list of control entries,
 * returning an IResult. Start begins the tour.
 */
using System.Collections.Generic;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using Telerik.WinControls.UI;

namespace prironor.Shared.Interfaces.Services
{
    public interface ICalloutService
    {
        IResult Initialize(RadCallout callout, TourEnum tour, List<CalloutControlDto> controlList);
        void Start();
    }
}
