using System.ComponentModel.Composition;
using System.Linq;
using Telerik.Reporting.Drawing;

namespace prironor.Client.Reports.Rpt
{
	/// <summary>
	/// To-Do List: the to-do items that are open, completed or either as its settings say, those due
	/// in the future only when that setting is on (an item is due from its advance days before the
	/// due date), with whom or what each is for (RptToDoList). The statement is protected: no search
	/// narrows it.
	/// </summary>
	[Export("RptGenToDoList", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptGenToDoList : StandardReportBase
	{
		internal const string Items = @"select /*p*/ todo.id, todo.due_date, todo.description, todo.complete_ind,
case todo.record_type when 1 then fn_GetMemberName(todo.assigned_member, fn_GetDefaultNameFormat()) when 2 then clubs.clubname else user_sec.username end as assigned_to
from todo left join clubs on clubs.id = todo.assigned_club
left join user_sec on user_sec.id = todo.assigned_user_id
where (@ToDoStatusId = '0' or (@ToDoStatusId = '1' and ifnull(todo.complete_ind, 'N') <> 'Y') or (@ToDoStatusId = '2' and todo.complete_ind = 'Y'))
and (@ShowFutureInd = 'Y' or todo.due_date is null or date_sub(todo.due_date, interval ifnull(todo.advance_days, 0) day) <= curdate())";

		public RptGenToDoList() : this("RptGenToDoList", Items + @"
order by todo.due_date, todo.id")
		{
		}

		protected RptGenToDoList(string name, string selectCommand, params string[] parameters)
			: base(name, selectCommand, new[] { "ToDoStatusId", "ShowFutureInd" }.Concat(parameters).ToArray())
		{
			AddColumn("Due", "= Format(\"{0:d}\", Fields.due_date)", 0D, 1.1D);
			AddColumn("To Do", "= Fields.description", 1.2D, 4D);
			AddColumn("For", "= Fields.assigned_to", 5.3D, 2D);
			AddColumn("Done", "= Fields.complete_ind", 7.4D, 0.5D);
		}
	}

	/// <summary>
	/// My To-Do List: the to-do items of the user the settings name (the current user), as the
	/// To-Do List chooses them (RptToDoList).
	/// </summary>
	[Export("RptGenToDoUser", typeof(Telerik.Reporting.Report))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class RptGenToDoUser : RptGenToDoList
	{
		public RptGenToDoUser() : base("RptGenToDoUser", Items + @"
and todo.assigned_user_id = @UserId
order by todo.due_date, todo.id", "UserId")
		{
		}
	}
}
