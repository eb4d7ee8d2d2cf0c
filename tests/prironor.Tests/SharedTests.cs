/*
 * Tests the shared library's work that runs without a database: the messenger's delivery rules
 * (tokens, derived message types, unregistering, weakly held recipients), dirty tracking and
 * attribute metadata of the DTOs, the INI file reader and writer, the result types, and the date
 * and unit extensions. Each test builds its own objects: a new Messenger instead of the default
 * one, a temp INI folder deleted in finally, and a swapped culture restored in finally, so no test
 * depends on another's state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The jobs of prironor.Shared that need no database: the messenger, dirty tracking and the
    /// metadata of the records, the INI files, the results and the extensions that compute.
    /// </summary>
    public class SharedTests
    {
        #region Messenger

        [Fact]
        public void Messenger_TokenSeparatesDelivery()
        {
            // A private Messenger, so no registration from other tests can receive these sends.
            var messenger = new Messenger();
            var plain = new object();
            var tokened = new object();
            var got = new List<string>();
            messenger.Register<string>(plain, m => got.Add("plain:" + m));
            // A tokened registration gets only sends that carry the same token, and a plain one
            // gets only sends with no token, so "c" sent with "t2" reaches nobody.
            messenger.Register<string>(tokened, "t1", m => got.Add("t1:" + m));

            messenger.Send("a");
            messenger.Send("b", "t1");
            messenger.Send("c", "t2");

            Assert.Equal(new[] { "plain:a", "t1:b" }, got);
        }

        [Fact]
        public void Messenger_DerivedMessagesOnlyWhenAskedFor()
        {
            var messenger = new Messenger();
            var recipient = new object();
            var got = new List<string>();
            // The true flag also delivers subclasses of Exception, while the exact registration
            // for the same recipient ignores an ArgumentException.
            messenger.Register<Exception>(recipient, true, m => got.Add("derived too"));
            messenger.Register<Exception>(recipient, m => got.Add("exact"));

            messenger.Send(new ArgumentException());

            Assert.Equal(new[] { "derived too" }, got);
        }

        [Fact]
        public void Messenger_UnregisterRemovesWhatItNames()
        {
            var messenger = new Messenger();
            var recipient = new object();
            var got = new List<string>();
            // Kept in a variable so Unregister can name the very same delegate instance.
            Action<string> first = m => got.Add("first:" + m);
            messenger.Register(recipient, first);
            messenger.Register<string>(recipient, m => got.Add("second:" + m));
            messenger.Register<int>(recipient, m => got.Add("int:" + m));

            // Trace: with first removed, "a" reaches only second; Unregister<string> then drops
            // every string handler, so "b" reaches nobody; 1 still reaches the int handler;
            // Unregister(recipient) drops the rest, so 2 is lost.
            messenger.Unregister(recipient, first);
            messenger.Send("a");
            messenger.Unregister<string>(recipient);
            messenger.Send("b");
            messenger.Send(1);
            messenger.Unregister(recipient);
            messenger.Send(2);

            Assert.Equal(new[] { "second:a", "int:1" }, got);
        }

        [Fact]
        public void Messenger_DeadRecipientIsNotKeptAndGetsNothing_LiveOneKeepsItsAction()
        {
            var messenger = new Messenger();
            // A one-element array lets the handler in the other method raise a count this test can
            // read.
            var deadCount = new int[1];
            WeakReference dead = null;
            // Registered on another thread, so no stack slot of this one still points at it.
            var thread = new Thread(() => dead = RegisterThrowawayRecipient(messenger, deadCount));
            thread.Start();
            thread.Join();
            var live = new object();
            int liveCount = 0;
            messenger.Register<string>(live, m => liveCount++);

            // Collect, run finalizers, then collect again, so anything freed only after
            // finalization is gone before Send.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            messenger.Send("a");

            // The handler's closure itself holds the recipient, so the recipient is collected only
            // if the messenger does not keep that handler alive.
            Assert.False(dead.IsAlive);
            Assert.Equal(0, deadCount[0]);
            Assert.Equal(1, liveCount);
            // Keeps live reachable up to here, so it cannot be treated as dead and collected
            // before the Send above.
            GC.KeepAlive(live);
        }

        /// <summary>
        /// NoInlining keeps the recipient in this method's own frame, so nothing roots it once the
        /// method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference RegisterThrowawayRecipient(Messenger messenger, int[] count)
        {
            var recipient = new object();
            messenger.Register<string>(recipient, m => count[0] += recipient == null ? 0 : 1);
            return new WeakReference(recipient);
        }

        #endregion

        #region DtoBase and DtoClassMetadata

        [Fact]
        public void DtoBase_EditMakesDirty_ChangingBackMakesClean()
        {
            var address = new AddressDto();
            var flips = new List<bool>();
            // The event reports each change of dirty state together with the new value.
            address.OnIsDirtyChanged += (s, dirty) => flips.Add(dirty);

            address.Address = "1 Main St";
            // Setting the value back to its original null makes the record clean again, so
            // dirtiness is decided by comparing with the original values.
            address.Address = null;

            Assert.Equal(new[] { true, false }, flips);
        }

        [Fact]
        public void DtoBase_SetCleanMakesTheCurrentValuesTheOriginals()
        {
            var address = new AddressDto { Address = "1 Main St" };

            // SetClean makes "1 Main St" the new original, so clearing the field afterwards counts
            // as a change.
            address.SetClean();
            bool cleanAfterSetClean = !address.IsDirty;
            address.Address = null;

            Assert.True(cleanAfterSetClean);
            Assert.True(address.IsDirty);
        }

        [Fact]
        public void DtoBase_ColumnDefaultsAreLoadedAndDoNotMakeANewRecordDirty()
        {
            // The constructor loads the column defaults as originals, so a new record holding them
            // is not dirty.
            var column = new ColumnDetailDto();

            Assert.Equal(100, column.WidthPixels);
            Assert.Equal(1.0, column.WidthInches);
            Assert.True(column.IsAllowNull);
            Assert.False(column.IsDirty);
        }

        [Fact]
        public void DtoClassMetadata_ReadsProceduresKeyAndColumns()
        {
            // The metadata is read from the attributes declared on AddressDto.
            var metadata = new DtoClassMetadata(typeof(AddressDto));

            Assert.Equal("sp_SYS_GetAddresses", metadata.GetMultipleStoredProcedure.StoredProcedureName);
            // The parameter names come back as a list in this exact order.
            Assert.Equal(new[] { "pvRecord_Id", "pvWorkspace_Type_Id" }, metadata.GetMultipleStoredProcedure.ParameterNames);
            Assert.Equal("sp_SYS_ModifyAddress", metadata.UpdateStoredProcedure.StoredProcedureName);
            Assert.Equal(nameof(AddressDto.AddressId), metadata.KeyProperty.PropertyName);
            Assert.Equal("address", metadata.Properties[nameof(AddressDto.Address)].DbColumnAttribute.ColumnName);
            // IsDeleted carries no column attribute, so its DbColumnAttribute is null.
            Assert.Null(metadata.Properties[nameof(AddressDto.IsDeleted)].DbColumnAttribute);
            // Reading a procedure the type does not declare throws InvalidOperationException
            // instead of returning null.
            Assert.Throws<InvalidOperationException>(() => metadata.GetSingleStoredProcedure);
        }

        #endregion

        #region IniService

        [Fact]
        public void IniService_WrittenValuesReadBackAndTheRestOfTheFileStays()
        {
            // A folder with a unique name per run, so the whole folder can be deleted in finally.
            string path = Path.Combine(Path.GetTempPath(), "prironor-ini-" + Guid.NewGuid().ToString("N"), "mt.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The start file holds a comment line, a quoted value with spaces around "=", and a
            // second section.
            File.WriteAllLines(path, new[] { "; settings", "[Client]", "Server = \"db1\"", "[Other]", "Key=1" });

            try
            {
                var writer = new IniService();
                writer.SetIniFile(path);
                // The lookup ignores the case of section and key and strips the quotes: it yields
                // db1.
                string quotedAnyCase = writer.ReadValue("client", "SERVER");
                // Trace of the expected file: Server is rewritten without spaces or quotes, Port
                // is added at the end of [Client], a null value turns Key=1 into an empty line,
                // and [New] is added at the end of the file.
                writer.WriteValue("Client", "Server", "db2");
                writer.WriteValue("Client", "Port", "3306");
                writer.WriteValue("Other", "Key", null);
                writer.WriteValue("New", "A", "b");

                // A second instance reads the file fresh, which shows the writes reached the disk.
                var reader = new IniService();
                reader.SetIniFile(path);

                Assert.Equal("db1", quotedAnyCase);
                Assert.Equal("db2", reader.ReadValue("Client", "Server"));
                Assert.Equal("3306", reader.ReadValue("Client", "Port"));
                Assert.Equal("b", reader.ReadValue("New", "A"));
                // A key that is gone reads as an empty string, not null.
                Assert.Equal(string.Empty, reader.ReadValue("Other", "Key"));
                Assert.Equal(new[] { "; settings", "[Client]", "Server=db2", "Port=3306", "[Other]", "", "[New]", "A=b" }, File.ReadAllLines(path));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        #endregion

        #region Results

        [Fact]
        public void Results_LevelGivesTheFlags()
        {
            var ex = new InvalidOperationException("boom");
            IResult ok = new Ok();
            IResult appError = new AppError(ex);
            IResult dbError = new DbError("query failed", ex);
            IResult cancel = new Cancel();

            Assert.True(ok.IsOk && !ok.IsError && !ok.IsCancel);
            Assert.True(appError.IsError && !appError.IsOk);
            Assert.Equal("boom", appError.Message);
            Assert.Same(ex, appError.Ex);
            Assert.Equal(ErrorLevel.DbFailure, dbError.ErrorLvl);
            Assert.True(dbError.IsError);
            // A Cancel counts as an error too, so a check on IsError alone also catches a cancel.
            Assert.True(cancel.IsCancel && cancel.IsError && !cancel.IsOk);
        }

        [Fact]
        public void Results_OkReturnValueOnlyOnSuccess()
        {
            // ReturnValue is set on an error, yet OkReturnValue stays null because the result is
            // not Ok.
            var error = new AppError("failed") { ReturnValue = 7 };

            Assert.Equal(7, new Ok(7).OkReturnValue);
            Assert.Null(error.OkReturnValue);
        }

        #endregion

        #region Extensions

        [Fact]
        public void DateExtensions_SqlFormatsDoNotFollowTheCulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            var date = new DateTime(2024, 3, 1, 14, 5, 0);

            try
            {
                // A culture with its own calendar (Buddhist era) and its own time separator.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH") { DateTimeFormat = { TimeSeparator = "." } };

                // The Gregorian year and colon separators come out even under this culture's
                // Buddhist calendar and "." separator.
                Assert.Equal("2024-03-01", date.ToSqlDateString());
                Assert.Equal("2024-03-01 14:05:00", date.ToSqlDateTimeString());
                Assert.Null(((DateTime?)null).ToSqlDateString());
            }
            finally
            {
                // Restores the thread's culture so later tests on this thread are not affected.
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void DateExtensions_AgeCountsABirthdayOnlyOnceReached()
        {
            // Exactly 30 years before today: the birthday falls today, so it counts; one day later
            // it has not yet been reached, which gives 29.
            DateTime thirtiethBirthdayToday = DateTime.Today.AddYears(-30);

            Assert.Equal(30, thirtiethBirthdayToday.Age());
            Assert.Equal(29, thirtiethBirthdayToday.AddDays(1).Age());
        }

        [Theory]
        [InlineData(nameof(NumberExtensions.InchesToMillimeters), 2.0, 50.8)]
        [InlineData(nameof(NumberExtensions.InchesToCentimeters), 2.0, 5.08)]
        [InlineData(nameof(NumberExtensions.MillimetersToInches), 50.8, 2.0)]
        public void NumberExtensions_UnitConversions(string conversion, double value, double expected)
        {
            // Picks the static method by name through reflection; CreateDelegate throws if its
            // signature is not double to double.
            var convert = (Func<double, double>)Delegate.CreateDelegate(typeof(Func<double, double>), typeof(NumberExtensions).GetMethod(conversion));

            // Compared to 10 decimal places, because products such as 2 × 25.4 need not be exact
            // in floating point.
            Assert.Equal(expected, convert(value), 10);
        }

        #endregion
    }
}
