using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// Picks the requested number of members at random from the list rows handed in, shows them,
    /// and lets the user print the picks or open one of them.
    /// </summary>
    public class ChooseRandomMembersViewModel : MtViewModelBase
    {
        #region Fields

        /// <summary>
        /// 1-based list positions mapped to member record ids.
        /// </summary>
        private readonly Dictionary<int, int> _members;
        private readonly IRemoteRecordService _remoteRecordSvc;
        private readonly IRemoteReportService _remoteReportSvc;
        private readonly Random _random = new Random();
        private decimal _countRequested = 1;
        private BindingList<RandomMemberDto> _resultsList = new BindingList<RandomMemberDto>();
        private RandomMemberDto _selectedRecord;

        #endregion

        #region Constructors

        public ChooseRandomMembersViewModel(VmServicePkg svcPkg, Dictionary<int, int> members,
            IRemoteRecordService remoteRecordSvc, IRemoteReportService remoteReportSvc) : base(svcPkg)
        {
            _members = members;
            _remoteRecordSvc = remoteRecordSvc;
            _remoteReportSvc = remoteReportSvc;
        }

        #endregion

        #region Properties

        public decimal CountRequested
        {
            get => _countRequested;
            set => SetValue(ref _countRequested, value);
        }

        public BindingList<RandomMemberDto> ResultsList
        {
            get => _resultsList;
            set => SetValue(ref _resultsList, value);
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            return new Ok();
        }

        /// <summary>
        /// Draws CountRequested distinct positions (all of them when the list is shorter) and
        /// loads those members. Each call makes a new draw.
        /// </summary>
        public void ChooseRandomMembers()
        {
            var count = Math.Min((int)CountRequested, _members.Count);
            var positions = _members.Keys.ToList();
            var chosenIds = new List<int>();

            for (var i = 0; i < count; i++)
            {
                var pick = _random.Next(positions.Count);
                chosenIds.Add(_members[positions[pick]]);
                positions.RemoveAt(pick);
            }

            _selectedRecord = null;
            if (!chosenIds.Any())
            {
                ResultsList = new BindingList<RandomMemberDto>();
                return;
            }

            try
            {
                ResultsList = DataSvc.GetCollection<RandomMemberDto>(string.Join(",", chosenIds), chosenIds.Count);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }

        /// <summary>
        /// Prints the members now shown; nothing is printed before a draw.
        /// </summary>
        public void PrintList()
        {
            if (ResultsList == null || !ResultsList.Any()) return;

            _remoteReportSvc?.PrintRandomMembersReport(string.Join(",", ResultsList.Select(p => p.MemberId)));
        }

        public void OpenSelectedMember()
        {
            if (_selectedRecord == null || _remoteRecordSvc == null) return;

            _remoteRecordSvc.OpenMember(_selectedRecord.MemberId, ParentForm, _selectedRecord.MemberName);
        }

        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            _selectedRecord = selectedRows.Select(p => p.DataBoundItem).OfType<RandomMemberDto>().FirstOrDefault();
        }

        #endregion
    }
}
