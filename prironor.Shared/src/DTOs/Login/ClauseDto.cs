/*
 * Defines the JSON shape of a list of rejected license entries under "rejects". Each Reject's
 * LicenseKey is read from the JSON field "code", not from "licenseKey".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace prironor.Shared.DTOs.Login
{
    public class ClauseDto
    {
        [JsonProperty("rejects")]
        public List<Reject> Rejects { get; set; }
    }

    public class Reject
    {
        [JsonProperty("date")]
        public string Date { get; set; }
        [JsonProperty("licensee")]
        public string Licensee { get; set; }
        [JsonProperty("code")]
        public string LicenseKey { get; set; }
    }


}
