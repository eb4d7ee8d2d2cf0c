/*
 * Caches the current user's preference records and serves reads and writes through the
 * IDataService it was given. The list loads lazily on the first Get or Set, and again after
 * RefreshAllPreferences clears it. A failed load leaves the initialized flag false, so the next
 * call retries. SetPreference adjusts ownership fields before Update and replaces the cached entry
 * only when Update succeeds.
 */
using System.Linq;
using System.Collections.Generic;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.DataAccess.Services {
    public class PreferenceService : MtServiceBase, IPreferenceService {
        #region Data Elements
        /// <summary>
        /// Filled by GetCollection with the current user id and searched by PreferenceId.
        /// </summary>
        private List<UserPreferenceDto> _preferenceList;
        private readonly IDataService _dataSvc;
        private bool _initialized;
        #endregion

        #region Constructor
        public PreferenceService(IDataService dataSvc) {
            _dataSvc = dataSvc;
        }
        #endregion

        #region External Public Methods
        public UserPreferenceDto GetPreference(Preference preferenceKey) {
            Log.Debug($"Preference requested: {preferenceKey}");
            var result = Initialize();
            // A failed load returns an empty dto rather than an error. A loaded list without the
            // requested id throws DatabaseException instead.
            if (result.IsError) return new UserPreferenceDto();
            // The enum's integer value is matched against PreferenceId.
            var dto = _preferenceList.FirstOrDefault(p => p.PreferenceId == (int)preferenceKey);
            if (dto == null) throw new DatabaseException($"A requested preference '{preferenceKey}' does not have a matching record in the preference definition table.");
            return dto;
        }

        public IResult SetPreference(UserPreferenceDto preferenceDto) {
            Log.Debug($"Saving preference: {preferenceDto.PreferenceId}");
            var result = Initialize();
            if (result.IsError) return result;
            // Validate save of user preference or user override
            if (preferenceDto.IsUserPreference) {
                if (preferenceDto.UserSecId != 0) {
                    // Is User Override
                    if (preferenceDto.UserSecId != _dataSvc.CurrentUserId) {
                        preferenceDto.UserSecId = _dataSvc.CurrentUserId;
                        preferenceDto.UserPreferenceId = 0; // To force an insert instead of an update
                        preferenceDto.IsLinkedToDatabase = false;
                    }
                } else {
                    // A new user preference
                    preferenceDto.UserSecId = _dataSvc.CurrentUserId;
                }
            } else if (preferenceDto.IsSystemPreference) {
                // Ensure the user field is zero even if not
                preferenceDto.UserSecId = 0;
            }
            // Do the update
            result = _dataSvc.Update(preferenceDto);
            // The cache holds the caller's own dto instance after replacement, so later changes to
            // that object show up in the cache.
            if (result.IsOk) {
                // Replace the preference dto in the local collection as well
                var index = _preferenceList.FindIndex(p => p.PreferenceId == preferenceDto.PreferenceId);
                _preferenceList[index] = preferenceDto;
            }
            return result;
        }

        /// <summary>
        /// Discards the cache and reloads at once, returning the load result so callers see a
        /// failure immediately.
        /// </summary>
        public IResult RefreshAllPreferences() {
            ClearAll();
            return Initialize();
        }
        #endregion

        #region Internal methods
        private void ClearAll() {
            _initialized = false;
            // The null-conditional covers a service whose list has never been loaded.
            _preferenceList?.Clear();
        }

        private IResult Initialize() {
            // Once loaded, later calls skip the database entirely until RefreshAllPreferences.
            if (_initialized) return new Ok();
            // Initialize
            Log.Debug("Initializing Preference Service...");
            // Load preferences
            var result = LoadPreferences();
            if (result.IsError) return result;
            // Mark complete
            _initialized = true;
            Log.Debug("Preference Service Initialized");
            return new Ok();
        }

        private IResult LoadPreferences() {
            try {
                Log.Debug("Loading peferences...");
                // The BindingList is copied into a List. A missing handler or a handler failure is
                // caught below and returned as DbError. Records with UserPreferenceId 0 are marked
                // as not linked to the database.
                _preferenceList = _dataSvc.GetCollection<UserPreferenceDto>(_dataSvc.CurrentUserId).ToList();
                foreach (var pref in _preferenceList) {
                    if (pref.UserPreferenceId == 0) pref.IsLinkedToDatabase = false;
                }
            }
            catch (System.Exception e) {
                return new DbError("Unable to load preferences", e);
            }
            return new Ok();
        }
        #endregion
    }
}
