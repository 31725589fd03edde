/*
 * Package and activation contracts. They hold a package with its price, duration and feature
 * limits, the package list response, and the result of asking to activate a package. That result
 * returns the licence, payment, invoice number, pay link and any coupon discount.
 */
using System.Text.Json;

namespace GALTATEC.Licensing.Contracts
{
    // ===== Packages =====

    public sealed class PackageFeaturesDto
    {
        public int MaxEntities { get; set; }
        public int MaxRequirements { get; set; }
        public int MaxDetailedRequirements { get; set; }
        /// <summary>
        /// On a new instance the Max limits start at 0, MaxDevices at 1 and every Allow flag at
        /// true.
        /// </summary>
        public int MaxDevices { get; set; } = 1;
        public bool AllowAi { get; set; } = true;
        public bool AllowImport { get; set; } = true;
        public bool AllowExport { get; set; } = true;
        public bool AllowAllSettings { get; set; } = true;
    }

    public sealed class PackageDto
    {
        public int Id { get; set; }
        public string Code { get; set; } = "";
        public string NameAr { get; set; } = "";
        public string NameEn { get; set; } = "";
        public decimal PriceSar { get; set; }
        public int DurationDays { get; set; }
        public int UpdateIncludedDays { get; set; } = 365;
        public bool IsPerpetual { get; set; }
        public bool IsOnRequest { get; set; }
        public bool IsActive { get; set; } = true;
        public int SortOrder { get; set; }
        public PackageFeaturesDto Features { get; set; } = new();
    }

    public sealed class ListPackagesResponse
    {
        public List<PackageDto> Packages { get; set; } = new();
    }

    // ===== Activation request =====

    public sealed class RequestActivationResponse
    {
        public int LicenseId { get; set; }
        public int PaymentId { get; set; }
        public decimal AmountSar { get; set; }
        public string PayUrl { get; set; } = "";
        public string InvoiceNo { get; set; } = "";
        public decimal OriginalAmountSar { get; set; }
        public string CouponCode { get; set; } = "";
        public decimal DiscountSar { get; set; }
        /// <summary>
        /// BankTransferReference is the only nullable field here, so it may be null while the other
        /// strings default to empty.
        /// </summary>
        public string? BankTransferReference { get; set; }
    }
}
