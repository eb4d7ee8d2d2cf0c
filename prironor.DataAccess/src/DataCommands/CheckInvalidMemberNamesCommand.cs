/*
 * Gives members with no usable name a '-' placeholder for first and last name, through one SQL
 * update.
 */
using System;
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class CheckInvalidMemberNamesCommand : DataCommandBase
    {
        #region Public Methods

        public override IResult Execute()
        {
            try
            {
                // update record with name blank (eg, '' and null) to add '-'

                const string updateCmd = "update members set fname = '-', lname = '-' where trim(concat(ifnull(fname,''), ifnull(lname,''), ifnull(company_name,''))) = ''";

                // A row is changed only when first name, last name and company name are all null,
                // empty or spaces; a row with just a company name is left alone. Any failure comes
                // back as DbError, not an exception.
                ExecuteScript(updateCmd, "CheckInvalidMemberNamesCommand", ";");
            }
            catch (Exception ex)
            {
                return new DbError("Unable to validate member names.", ex);
            }

            return new Ok(true);
        }

        #endregion
    }
}
