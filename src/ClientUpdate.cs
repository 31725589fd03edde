/*
 * Request and response for a client asking whether a newer release of its product exists. The
 * request sends the product code, installed version, license key and machine fingerprint. The
 * response returns the latest release details with whether this license may take it, until when,
 * and text on how to get it.
 */
using System;
using System.Text.Json.Serialization;

namespace GALTATEC.Licensing.Contracts
{
    public sealed class CheckUpdateRequest
    {
        public string ProductCode { get; set; } = "";
        public string CurrentVersion { get; set; } = "";
        public string LicenseKey { get; set; } = "";
        public string MachineFingerprint { get; set; } = "";
    }

    public sealed class CheckUpdateResponse
    {
        public bool HasUpdate { get; set; }
        public string LatestVersion { get; set; } = "";
        public string CurrentVersion { get; set; } = "";
        public DateTime ReleaseDate { get; set; }
        public string NotesAr { get; set; } = "";
        public string NotesEn { get; set; } = "";
        public string DownloadUrl { get; set; } = "";
        public decimal SizeMb { get; set; }
        public bool IsMandatory { get; set; }
        public bool Entitled { get; set; } = true;             // this license is entitled to the newer version
        /// <summary>
        /// UpdateUntil starts at the fixed date in its initializer rather than DateTime.MinValue,
        /// so an unset value sits in the past. A reader checking it has to consider IsPerpetual
        /// alongside it.
        /// </summary>
        public DateTime UpdateUntil { get; set; } = new DateTime(1900, 1, 1);
        public int UpdateDaysLeft { get; set; }                // days left of the update period
        public bool IsPerpetual { get; set; }                  // update period never ends
        public string EntitlementAr { get; set; } = "";
        public string EntitlementEn { get; set; } = "";
        public string HowToAr { get; set; } = "";
        public string HowToEn { get; set; } = "";
    }
}
