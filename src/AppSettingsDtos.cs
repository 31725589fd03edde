/*
 * Request and response shapes for application settings and for the bank accounts shown for
 * payment. The app sends its current settings Version and gets back a response whose settings
 * arrive as a single Payload string tagged with a Format. The admin side instead exchanges plain
 * key and value items and receives warnings back.
 */
using System.Text.Json;

namespace GALTATEC.Licensing.Contracts
{
    /// <summary>
    /// Version starts empty, so a request that never sets it sends an empty version.
    /// </summary>
    public sealed class AppSettingsRequest
    {
        public string Version { get; set; } = "";
    }

    public sealed class AppSettingsResponse
    {
        public DateTime UpdatedUtc { get; set; }
        public string Version { get; set; } = "";
        public bool Unchanged { get; set; }
        /// <summary>
        /// Format defaults to AppSettingsFormat.AesHmacV1, so a response built without setting it
        /// names that format.
        /// </summary>
        public string Format { get; set; } = AppSettingsFormat.AesHmacV1;
        public string Payload { get; set; } = "";
    }

    public sealed class AdminAppSettingsResponse
    {
        public DateTime UpdatedUtc { get; set; }
        public string Version { get; set; } = "";
        public List<AdminAppSettingItem> Items { get; set; } = new();
    }

    public sealed class AdminUpdateAppSettingsRequest
    {
        public List<AdminAppSettingItem> Items { get; set; } = new();
    }

    /// <summary>
    /// Saving returns a list of warnings, each naming a Key, rather than a single pass or fail. An
    /// empty list means no warnings were reported.
    /// </summary>
    public sealed class AdminUpdateAppSettingsResult
    {
        public List<AdminAppSettingWarning> Warnings { get; set; } = new();
    }

    /// <summary>
    /// Read model that carries the country's code and its Arabic and English names as well as
    /// CountryId. Currency defaults to SAR and IsActive to true.
    /// </summary>
    public sealed class BankAccountDto
    {
        public int Id { get; set; }
        public int CountryId { get; set; }
        public string CountryCode { get; set; } = "";
        public string CountryAr { get; set; } = "";
        public string CountryEn { get; set; } = "";
        public string BankNameAr { get; set; } = "";
        public string BankNameEn { get; set; } = "";
        public string AccountHolder { get; set; } = "";
        public string Iban { get; set; } = "";
        public string LocalAccountNo { get; set; } = "";
        public string Swift { get; set; } = "";
        public string Branch { get; set; } = "";
        public string Currency { get; set; } = "SAR";
        public string LogoUrl { get; set; } = "";
        public string Instructions { get; set; } = "";
        public bool IsActive { get; set; } = true;
        public int SortOrder { get; set; }
    }

    /// <summary>
    /// Returns the accounts together with the country lookup list, so one response holds both the
    /// accounts and the countries they can be filed under.
    /// </summary>
    public sealed class AdminBankAccountsResponse
    {
        public List<BankAccountDto> Accounts { get; set; } = new();
        public List<LookupDto> Countries { get; set; } = new();
        public int SavedId { get; set; }
    }

    /// <summary>
    /// Holds only CountryId for the country; the country code and names in BankAccountDto are not
    /// part of this request.
    /// </summary>
    public sealed class AdminSaveBankAccountRequest
    {
        public int Id { get; set; }
        public int CountryId { get; set; }
        public string BankNameAr { get; set; } = "";
        public string BankNameEn { get; set; } = "";
        public string AccountHolder { get; set; } = "";
        public string Iban { get; set; } = "";
        public string LocalAccountNo { get; set; } = "";
        public string Swift { get; set; } = "";
        public string Branch { get; set; } = "";
        public string Currency { get; set; } = "SAR";
        public string LogoUrl { get; set; } = "";
        public string Instructions { get; set; } = "";
        public bool IsActive { get; set; } = true;
        public int SortOrder { get; set; }
    }

    public sealed class AdminBankAccountIdRequest
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// One setting; Key is a key of AppSettingKeys.
    /// </summary>
    public sealed class AdminAppSettingItem
    {
        public string Key { get; set; } = "";
        public string Value { get; set; } = "";
    }

    /// <summary>
    /// A problem found in the item named by Key, with its message in Arabic and English.
    /// </summary>
    public sealed class AdminAppSettingWarning
    {
        public string Key { get; set; } = "";
        public string MessageAr { get; set; } = "";
        public string MessageEn { get; set; } = "";
    }
}
