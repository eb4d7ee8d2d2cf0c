/*
 * Declares an advanced query criteria control. It is bound to its view model through SourceVm, is
 * placed and shown like a form control, and can be refilled from a saved QueryCriteriaDto.
 */
using System;
using System.Drawing;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.UserControls
{
    public interface IAdvancedCriteriaUserControl
    {
        #region members

        IAdvancedCriteriaViewModelBase SourceVm { get; set; }

        #endregion members

        #region functions

        IResult Initialize(params object[] args);
        Point Location { get; set; }
        void Show();
        void Hide();
        object Tag { get; set; }
        bool ValidateChildren();
        void ReloadCriteriaValue(QueryCriteriaDto queryCriteria);

        #endregion functions

        #region events

        /// <summary>
        /// The data and display events mirror the two change events of
        /// IAdvancedCriteriaViewModelBase, so hosts can react to either value separately.
        /// </summary>
        event EventHandler<CriteriaDataValueChangedEventArgs> OnCriteriaDataValueChanged;
        event EventHandler<CriteriaDisplayValueChangedEventArgs> OnCriteriaDisplayValueChanged;

        #endregion events
    }
}
