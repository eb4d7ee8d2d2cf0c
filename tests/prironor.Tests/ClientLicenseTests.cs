/*
 * These tests check how LicenseHelperService judges the active LicenseDto and how that limits new
 * members, against the shared client fixture. The constructor logs in, takes the active licence
 * object, clears it and listens for LicenseNoticeMessage. Each test then sets up the licence or
 * the TemplateType preference, calls the helper, and reads the status, the notice flag and
 * AllowNewMember. Dispose clears the licence, deletes every member and resets TemplateType, so
 * each test starts from an unlicensed, empty database.
 */
using System;
using System.Linq;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The licence rules of LicenseHelperService with the keys it rejects: with no valid licence the
    /// notice shows and the unlicensed limit of members stays in force.
    /// </summary>
    [Collection("Client")]
    public class ClientLicenseTests : IDisposable
    {
        private readonly ClientFixture _f;
        private readonly ILicenseHelperService _helper;
        private readonly LicenseDto _license;
        /// <summary>
        /// This is combined with |=, so one visible notice keeps it true even if a later message
        /// hides the notice.
        /// </summary>
        private bool _noticeShown;

        public ClientLicenseTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Db.LoginToTestDatabase();
            _helper = MefService.GetExportedValue<ILicenseHelperService>();
            // The licence is cleared here and again in Dispose, so a key or status from another
            // test never carries over.
            _license = _helper.GetActiveLicense();
            _license.Clear();
            Messenger.Default.Register<LicenseNoticeMessage>(this, m => _noticeShown |= m.IsVisible);
        }

        public void Dispose()
        {
            Messenger.Default.Unregister(this);
            _license.Clear();
            // All members are deleted, so member counts in the next test start from zero.
            _f.Sql($"DELETE FROM {MariaDbFixture.DatabaseFolder}.members");
            SetTemplateType(string.Empty);
        }

        [Fact]
        public void NoKey_ShowsTheNoticeAndKeepsTheLimitOf20Members()
        {
            _helper.CheckLicenseAndShowNotice();

            Assert.Equal(LicenseStatusEnum.InvalidLicense, _license.CurrentStatus);
            Assert.True(_noticeShown);
            Assert.False(_helper.IsValidLicenseApplied);
            var info = _f.Init(new LicenseInfoViewModel(_f.SvcPkg, _license));
            Assert.Equal(LicenseStatusEnum.InvalidLicense, info.LicenseInfo.CurrentStatus);
            Assert.Equal(string.Empty, info.ExpiryDate);

            // With a limit of N, N-1 members still allow one more, and adding the Nth member
            // closes the limit.
            AddMembers(LicenseDto.MaxUnregisteredRecords - 1);
            Assert.True(_helper.AllowNewMember());
            AddMembers(1);
            Assert.False(_helper.AllowNewMember());
        }

        [Fact]
        public void LegacyTemplate_IsNotAvailable()
        {
            SetTemplateType("std");
            _license.LicenseKey = SecureStringService.ConvertToSecureString("OLD-STYLE-KEY-0000");
            _license.ExpireDate = DateTime.Today.AddYears(1);

            _helper.CheckLicenseAndShowNotice();

            Assert.Equal(LicenseStatusEnum.ItemNotAvailable, _license.CurrentStatus);
            Assert.True(_noticeShown);
        }

        [Fact]
        public void KeyThatFailsItsChecks_IsRefused()
        {
            _license.Licensee = "Test Club";
            // The key is "ABCDE-" eight times, 48 characters, and it must fail the helper's checks
            // with InvalidOffset.
            _license.LicenseKey = SecureStringService.ConvertToSecureString(string.Concat(Enumerable.Repeat("ABCDE-", 8)));
            _license.ExpireDate = DateTime.Today.AddYears(1);

            _helper.CheckLicenseAndShowNotice();

            Assert.Equal(LicenseStatusEnum.InvalidOffset, _license.CurrentStatus);
            Assert.True(_noticeShown);
            Assert.False(_helper.IsValidLicenseApplied);
        }

        [Fact]
        public void WrongLicenseType_KeepsTheLimitOf20Members()
        {
            _license.ExpireDate = DateTime.Today.AddYears(1);
            // The status is set directly and CheckLicenseAndShowNotice isn't called, so the notice
            // asserted below comes from IsValidLicenseApplied or AllowNewMember.
            _license.CurrentStatus = LicenseStatusEnum.WrongLicenseType;
            Assert.False(_helper.IsValidLicenseApplied);

            AddMembers(LicenseDto.MaxUnregisteredRecords);

            Assert.False(_helper.AllowNewMember());
            Assert.True(_noticeShown);
        }

        private void AddMembers(int count)
        {
            for (var i = 0; i < count; i++)
            {
                // Only fname is given, so all other columns take their database defaults.
                _f.Sql($"INSERT INTO {MariaDbFixture.DatabaseFolder}.members (fname) VALUES ('Member {i}')");
            }
        }

        private void SetTemplateType(string value)
        {
            var pref = _f.DataSvc.GetPreference(Preference.TemplateType);
            pref.PreferenceValue = value;
            Assert.True(_f.DataSvc.SetPreference(pref).IsOk);
        }
    }
}
