/*
 * Fetches a JSON list of rejected licensee and key pairs when the machine is online, always adds
 * one built-in entry, and lets callers test the current license against that list. The constructor
 * starts the fetch without awaiting it. When online, _rejectData stays null until the download
 * finishes, and CheckList returns false for any named licensee until then. When offline, the list
 * is built synchronously before the constructor returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net;
using System.Text;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using prironor.Mef;
using Newtonsoft.Json;
using NLog;

namespace prironor.Client.Common.Services
{
    [Export(typeof(IClauseService))]
    public class ClausService : MtServiceBase , IClauseService
    {
        /// <summary>
        /// Parsed reject list: null until CheckInvalid runs, either after the download or straight
        /// away when offline.
        /// </summary>
        private ClauseDto _rejectData;
        private const string FileSrc = "https://www.vendor.example/release/reject/reject.json";
        public ClausService()
        {
            // Only exceptions thrown before the first await reach this catch, because the method
            // returns to the constructor at the await and resumes later.
            try
            {
                GetNaughtyListAsync();
            }
            catch (Exception)
            { 
            }
        }
        private async void GetNaughtyListAsync()
        {
            if (InternetHelper.IsInternetConnectionAvailable(false))
            {
                using (var webClient = new WebClient())
                {
                    var url = new Uri(FileSrc, UriKind.Absolute);
                    var src = await webClient.DownloadDataTaskAsync(url);
                    if (src != null && src.Length > 0)
                    {
                        // Bytes are decoded with the system default code page; a null or empty
                        // response leaves _rejectData as it was.
                        var json = Encoding.Default.GetString(src);
                        _rejectData = JsonConvert.DeserializeObject<ClauseDto>(json);
                    }

                }
            }

            // Reached on every path that does not throw, so the built-in entry is added whether or
            // not anything was downloaded.
            CheckInvalid();

        }

        private void CheckInvalid()
        {
            if (_rejectData == null)
            { 
                // Creates an empty list when nothing was downloaded, so the Add below has a
                // target.
                _rejectData = new ClauseDto();
                _rejectData.Rejects = new List<Reject>();
            }
             
            _rejectData.Rejects.Add(new Reject()
            {
                Date = "2022-12-31",
                LicenseKey = "REJECTED_LICENSE_KEY_PLACEHOLDER",
                Licensee = "Sample Licensee Co."
            });
        }

        /// <summary>
        /// True when the licensee is empty, or when the first reject entry with the same licensee
        /// has a key equal to the current one. Because FirstOrDefault is used, a second entry for
        /// the same licensee with another key is never compared.
        /// </summary>
        public bool CheckList()
        {
            var data = MefService.GetExportedValue<LicenseDto>();

            if (string.IsNullOrEmpty(data.Licensee))
                return true;

            var info = _rejectData?.Rejects.FirstOrDefault(p => p.Licensee == data.Licensee);
            if (info != null)
            { 
                // The entry's plain key is wrapped so that it can be compared with the license's
                // secure key.
                var secure = SecureStringService.ConvertToSecureString(info.LicenseKey);
                var same = SecureStringService.IsEqualTo(data.LicenseKey, secure);
                return same;
            }

            return false;

        }
    }
}
