/*
 * Records an unattended check-out of a member's person from an activity by calling the
 * sp_ACT_UnattendedCheckout stored procedure. Success returns Ok, and any exception comes back as
 * a DbError with "Check-Out Failed.".
 */
using System;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class CheckOutUnattendedCommand : DataCommandBase
    {
        #region Constructors 

        public CheckOutUnattendedCommand(int memberId, int personId, int activityId)
        {
            _memberId = memberId;
            _personId = personId;
            _activityId = activityId;
        }

        #endregion

        #region Public Methods	

        public override IResult Execute()
        {
            // call stored procedure

            try
            {
                // Names and values are matched by position, so both arrays must keep the same
                // order. The check-out time is the local clock when Execute runs, and the acting
                // user comes from DataSvc.CurrentUserId.
                string[] parameterNames = {"pvMemberId", "pvPersonId", "pvActivityId", "pvCheckOutDate", "pvCurrentUserId"};

                object[] parameterValues = {_memberId, _personId, _activityId, DateTime.Now, DataSvc.CurrentUserId};

                try
                {
                    CallStoredProcedure("sp_ACT_UnattendedCheckout", parameterNames, parameterValues);

                    return new Ok();
                }
                catch (Exception ex)
                {
                    return new DbError("Check-Out Failed.", ex);
                }                
            }
            catch (Exception ex)
            {
                return new DbError("Check-Out Failed.", ex);
            }
        }

        #endregion

        #region Private Properties

        private readonly int _memberId;
        private readonly int _personId;
        private readonly int _activityId;

        #endregion
    }
}
