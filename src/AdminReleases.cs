/*
 * Defines the data shapes for managing product releases from the admin side: listing a product's
 * releases, saving or deleting one, and extending a license's update period. ReleaseDto and
 * AdminSaveReleaseRequest share the same fields and start values. The listing response also
 * carries the product lookup, a SavedId and the latest version string.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GALTATEC.Licensing.Contracts
{
    public sealed class ReleaseDto
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public string Version { get; set; } = "";
        public DateTime ReleaseDate { get; set; }
        public decimal SizeMb { get; set; }
        public bool IsMandatory { get; set; }
        public string NotesAr { get; set; } = "";
        public string NotesEn { get; set; } = "";
        public string DownloadUrl { get; set; } = "";
        /// <summary>
        /// IsActive starts true in both ReleaseDto and AdminSaveReleaseRequest, so a release sent
        /// without setting it carries true. ReleaseDate has no initializer and is DateTime.MinValue
        /// when omitted.
        /// </summary>
        public bool IsActive { get; set; } = true;
    }

    public sealed class AdminReleasesRequest
    {
        public int ProductId { get; set; }
    }

    public sealed class AdminReleasesResponse
    {
        public List<ReleaseDto> Releases { get; set; } = new List<ReleaseDto>();
        public List<LookupDto> Products { get; set; } = new List<LookupDto>();
        /// <summary>
        /// SavedId and LatestVersion are 0 and empty unless something sets them; nothing here ties
        /// LatestVersion to the Version of any row in Releases.
        /// </summary>
        public int SavedId { get; set; }
        public string LatestVersion { get; set; } = "";
    }

    public sealed class AdminSaveReleaseRequest
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public string Version { get; set; } = "";
        public DateTime ReleaseDate { get; set; }
        public decimal SizeMb { get; set; }
        public bool IsMandatory { get; set; }
        public string NotesAr { get; set; } = "";
        public string NotesEn { get; set; } = "";
        public string DownloadUrl { get; set; } = "";
        public bool IsActive { get; set; } = true;
    }

    public sealed class AdminReleaseIdRequest
    {
        public int Id { get; set; }
    }

    public sealed class AdminExtendUpdateRequest
    {
        public int LicenseId { get; set; }
        /// <summary>
        /// Days starts at 365, so an extend request that names only LicenseId carries a full year
        /// of days.
        /// </summary>
        public int Days { get; set; } = 365;
    }
}
