/*
 * Reads MariaDB server variables with SHOW VARIABLES, optionally only those whose names start with
 * a given prefix, and returns them as a list of name and value pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands
{
    public class ShowVariablesCommand : DataCommandBase
    {
        #region Constructors

        public ShowVariablesCommand(string variableName)
        {
            _variableName = variableName;
        }

        #endregion

        #region Public Methods

        public override IResult Execute()
        {
            try
            {
                string sql = "show variables";
                // A null or empty name lists all variables. Otherwise backslashes and single
                // quotes are doubled and % is appended, e.g. "max_conn" gives like 'max_conn%'.
                if (!string.IsNullOrEmpty(_variableName))
                {
                    string escapedName = _variableName.Replace("\\", "\\\\").Replace("'", "''");
                    sql = sql + " like '" + escapedName + "%'";
                }

                DataSet ds = DataSvc.GetRawDataSet("ShowVariables", sql);
                // Only a result with exactly one table becomes a list, which may be empty. Any
                // other table count and any exception both give a DbError with the same message.
                if (ds.Tables.Count == 1)
                {
                    var list = new List<ShowVariablesDto>();

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // Column 0 holds the variable name and column 1 its value, in the order
                        // SHOW VARIABLES returns them.
                        var dto = new ShowVariablesDto
                        {
                            VariableName = row.ItemArray[0].ToString(),
                            VariableValue = row.ItemArray[1].ToString()
                        };

                        list.Add(dto);
                    }

                    return new Ok(list);
                }
            }
            catch (Exception ex)
            {
                return new DbError("No variables found.", ex);
            }

            return new DbError("No variables found.");
        }

        #endregion

        #region Private Members

        private readonly string _variableName;

        #endregion
    }
}
