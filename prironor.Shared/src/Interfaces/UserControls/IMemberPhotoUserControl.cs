/*
 * Declares a member photo control that is initialized with loose arguments, placed by Location and
 * TabIndex, and raises OnPhotoChanged with PhotoEventArgs.
 */
using System;
using System.Drawing;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IMemberPhotoUserControl
    {
        IResult Initialize(params object[] args);

        event EventHandler<PhotoEventArgs> OnPhotoChanged;
        Point Location { get; set; }
        int TabIndex { get; set; }
    }
}
