/*
 * Checks the database Create Database builds against what the compiled program expects. Every
 * procedure or function name the assemblies contain must exist in information_schema. Every update
 * procedure's pv parameters must be fillable from its DTO. A Modify then Get round trip must work
 * in each main area. Names come from StoredProcedure attributes and from string literals read out
 * of the data-access assembly's IL, so names written into commands and services are checked as
 * well.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The database that Create Database builds from prironor.Schema, on the private MariaDB of
    /// MariaDbFixture.
    /// </summary>
    [Collection("MariaDb")]
    public class SchemaTests
    {
        /// <summary>
        /// Shared fixture; the constructor logs in to the test database before each test.
        /// </summary>
        private readonly MariaDbFixture _db;

        public SchemaTests(MariaDbFixture db)
        {
            _db = db;
            _db.LoginToTestDatabase();
        }

        private IDataService DataSvc => _db.DataSvc;

        /// <summary>
        /// Every procedure and function the code names: the DTOs' procedure attributes, and the
        /// sp_/fn_ names in the string literals of the data layer's commands and services.
        /// </summary>
        private static IEnumerable<string> RoutineNamesInCode()
        {
            // A set, so a name found in several places is checked once.
            var names = new HashSet<string>();
            // Loads every prironor.* assembly from the program's bin folder; GetTypes throws if a
            // type cannot be loaded, which fails the test.
            var assemblies = Directory.GetFiles(ProgramRunner.BinDir, "prironor.*.dll").Select(Assembly.LoadFrom).ToList();
            foreach (var type in assemblies.SelectMany(a => a.GetTypes()))
            {
                // Only attributes declared on the type itself; each type is visited, so inherited
                // ones are found on their declaring type.
                foreach (var attribute in type.GetCustomAttributes<StoredProcedureAttribute>(false))
                {
                    names.Add(attribute.StoredProcedureName);
                }
            }
            var dataAccess = assemblies.Single(a => a.GetName().Name == "prironor.DataAccess");
            foreach (var literal in StringLiterals(dataAccess))
            {
                // Matches sp_ or fn_, then uppercase letters, an optional underscore and word
                // characters. For sp_SYS_GetWorkspaceList: "SYS", "_", then "GetWorkspaceList".
                // The second branch takes any fn_ name, and \b stops a match from starting inside
                // a longer identifier.
                foreach (Match match in Regex.Matches(literal, @"\b(sp|fn)_[A-Z]+_?\w+|\bfn_\w+"))
                {
                    names.Add(match.Value);
                }
            }
            return names;
        }

        /// <summary>The strings a method loads with ldstr, read from its IL.</summary>
        private static IEnumerable<string> StringLiterals(Assembly assembly)
        {
            // DeclaredOnly, so each method body is read once, in the type that declares it.
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (var type in assembly.GetTypes())
            {
                // Constructors are included because field initializers compile into them and can
                // hold literals.
                foreach (var method in type.GetMethods(all).Cast<MethodBase>().Concat(type.GetConstructors(all)))
                {
                    // Abstract and extern methods have no body and give null.
                    var il = method.GetMethodBody()?.GetILAsByteArray();
                    if (il == null) continue;
                    // Scans every byte rather than decoding instructions; i + 4 < Length keeps the
                    // four token bytes after the opcode byte in range.
                    for (int i = 0; i + 4 < il.Length; i++)
                    {
                        int token = BitConverter.ToInt32(il, i + 1);
                        // A candidate needs the ldstr opcode byte and a token whose top byte marks
                        // the user-string heap. Operand bytes of other instructions can still
                        // match by chance.
                        if (il[i] != 0x72 || token >> 24 != 0x70) continue;
                        string text = null;
                        // A chance match can give a token that ResolveString rejects; that
                        // ArgumentException is swallowed and the position skipped.
                        try { text = type.Module.ResolveString(token); } catch (ArgumentException) { }
                        if (text != null) yield return text;
                    }
                }
            }
        }

        [Fact]
        public void CreateDatabase_MakesEveryRoutineTheCodeNames()
        {
            var table = DataSvc.GetRawDataSet("routines",
                $"select routine_name from information_schema.routines where routine_schema = '{MariaDbFixture.DatabaseFolder}'").Tables[0];
            // Case-insensitive, to match how MariaDB treats routine names.
            var existing = new HashSet<string>(table.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()), StringComparer.OrdinalIgnoreCase);

            var named = RoutineNamesInCode().ToList();
            // A floor showing the attribute and IL scans found names at all.
            Assert.True(named.Count > 200, "names read: " + named.Count);
            Assert.Empty(named.Where(n => !existing.Contains(n)));
        }

        /// <summary>
        /// The data layer fills a Modify procedure's parameters from the DTO's DbColumn properties
        /// that are not IgnoreOnUpdate (plus Action, CurrentUserId and ResultKey) and refuses to
        /// save when one is left over: every DTO's update procedure must take only what it can fill.
        /// </summary>
        [Fact]
        public void EveryUpdateProcedure_TakesOnlyWhatItsDtoFills()
        {
            // Every routine's pv parameters by routine name. substring(..., 3) is 1-based, so it
            // drops the two-letter prefix: pvLastName becomes LastName.
            var parameters = DataSvc.GetRawDataSet("parameters",
                $"select specific_name, substring(parameter_name, 3) from information_schema.parameters where specific_schema = '{MariaDbFixture.DatabaseFolder}' and parameter_name like 'pv%'").Tables[0]
                .Rows.Cast<System.Data.DataRow>().ToLookup(r => r[0].ToString(), r => r[1].ToString(), StringComparer.OrdinalIgnoreCase);
            var unfilled = new List<string>();
            foreach (var type in Directory.GetFiles(ProgramRunner.BinDir, "prironor.*.dll").Select(Assembly.LoadFrom).SelectMany(a => a.GetTypes()))
            {
                // Inherited attributes count here, so a DTO takes its update procedure from a base
                // class; abstract types are skipped.
                var update = type.GetCustomAttributes<StoredProcedureUpdateAttribute>(true).FirstOrDefault();
                if (update == null || type.IsAbstract) continue;
                var columns = new HashSet<string>(type.GetProperties().Select(p => p.GetCustomAttribute<DbColumnAttribute>(true))
                    .Where(a => a != null && !a.IgnoreOnUpdate).Select(a => a.ColumnName), StringComparer.OrdinalIgnoreCase) { "Action", "CurrentUserId", "ResultKey" };
                // A lookup returns an empty sequence for an unknown key, so a procedure with no pv
                // parameters adds nothing.
                unfilled.AddRange(parameters[update.StoredProcedureName].Where(p => !columns.Contains(p)).Select(p => $"{type.Name}: {update.StoredProcedureName}.pv{p}"));
            }
            // The message lists each unfilled parameter as "Dto: procedure.pvName".
            Assert.True(unfilled.Count == 0, string.Join("\n", unfilled));
        }

        /// <summary>
        /// Each area's Update must return a new key that its Get reads back with the saved value.
        /// </summary>
        [Fact]
        public void ModifyThenGet_RoundTripsInEachArea()
        {
            var member = new MemberDto { FirstName = "Ada", LastName = "Lovelace" };
            var memberSaved = DataSvc.Update(member);
            Assert.True(memberSaved.IsOk, memberSaved.Message + " " + memberSaved.Ex);
            Assert.Equal("Lovelace", DataSvc.Get<MemberDto>(member.MemberId).LastName);

            var group = new GroupDto { GroupName = "Chess Club" };
            var groupSaved = DataSvc.Update(group);
            Assert.True(groupSaved.IsOk, groupSaved.Message + " " + groupSaved.Ex);
            Assert.Equal("Chess Club", DataSvc.Get<GroupDto>(group.GroupId).GroupName);

            var activity = new ActivityDto { ActivityName = "Spring Dinner" };
            var activitySaved = DataSvc.Update(activity);
            Assert.True(activitySaved.IsOk, activitySaved.Message + " " + activitySaved.Ex);
            Assert.Equal("Spring Dinner", DataSvc.Get<ActivityDto>(activity.ActivityId).ActivityName);

            var occupation = new OccupationListDto { OccupationName = "Engineer" };
            var occupationSaved = DataSvc.Update(occupation);
            Assert.True(occupationSaved.IsOk, occupationSaved.Message + " " + occupationSaved.Ex);
            // Picklist entries are checked through the collection Get rather than a single-row
            // Get.
            Assert.Contains(DataSvc.GetCollection<OccupationListDto>(), o => o.OccupationId == occupation.OccupationId && o.OccupationName == "Engineer");
        }
    }
}
