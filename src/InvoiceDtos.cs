/*
 * Data shapes for invoices. They cover the invoice itself with its amounts and status, the admin
 * listing filter with its counts and totals, and the pay page reached by token. That page bundles
 * the invoice with payment methods, bank accounts and countries. Every amount is a decimal named
 * in SAR, and Currency defaults to SAR.
 */
using System.Text.Json;

namespace GALTATEC.Licensing.Contracts
{
    // ===== Invoice breakdown lines =====

    public sealed class InvoiceLineDto
    {
        public string Description { get; set; } = "";
        public decimal AmountSar { get; set; }
    }

    public sealed class InvoiceDto
    {
        public int Id { get; set; }
        public string InvoiceNo { get; set; } = "";
        public int CustomerId { get; set; }
        public string CustomerName { get; set; } = "";
        public string CustomerEmail { get; set; } = "";
        public int PackageId { get; set; }
        public string PackageNameAr { get; set; } = "";
        public string PackageNameEn { get; set; } = "";
        public int LicenseId { get; set; }
        public int PaymentId { get; set; }
        public decimal AmountBeforeSar { get; set; }
        public string CouponCode { get; set; } = "";
        public decimal DiscountSar { get; set; }
        public decimal AmountDueSar { get; set; }
        public string Currency { get; set; } = "SAR";
        public DateTime IssueDate { get; set; }
        public DateTime DueDate { get; set; }
        /// <summary>
        /// A new instance starts in the InvoiceStatusCode.Issued status. PaidDate is a non-nullable
        /// DateTime, so an unpaid invoice still holds a date, DateTime.MinValue unless it is set.
        /// </summary>
        public string StatusCode { get; set; } = InvoiceStatusCode.Issued;
        public string StatusAr { get; set; } = "";
        public string StatusEn { get; set; } = "";
        public string PayToken { get; set; } = "";
        public string PayUrl { get; set; } = "";
        public DateTime PaidDate { get; set; }
        public string Notes { get; set; } = "";
        public string MethodCode { get; set; } = "";
        public string BankTransferReference { get; set; } = "";
    }

    // ===== Invoice management from the admin panel =====

    public sealed class AdminInvoicesRequest
    {
        public string StatusCode { get; set; } = "";
        public string Search { get; set; } = "";
        /// <summary>
        /// An empty StatusCode, an empty Search and a Take of 300 are the values a request has when
        /// the client sends none of them.
        /// </summary>
        public int Take { get; set; } = 300;
    }

    public sealed class AdminInvoicesResponse
    {
        public List<InvoiceDto> Invoices { get; set; } = new();
        public List<LookupDto> Statuses { get; set; } = new();
        public int IssuedCount { get; set; }
        public int PaidCount { get; set; }
        public decimal TotalDue { get; set; }
        public decimal TotalPaid { get; set; }
    }

    public sealed class AdminInvoiceIdRequest
    {
        public int Id { get; set; }
    }

    public sealed class InvoiceByTokenRequest
    {
        public string Token { get; set; } = "";
        /// <summary>
        /// Looks up an invoice by its pay Token; CountryCode is the only other input sent with it.
        /// </summary>
        public string CountryCode { get; set; } = "";
    }

    public sealed class InvoicePayPageResponse
    {
        /// <summary>
        /// Initialised to null! to satisfy nullable checks. The property stays null until a
        /// serializer or caller assigns it, so reading it on a fresh instance gives null.
        /// </summary>
        public InvoiceDto Invoice { get; set; } = null!;
        public List<PaymentMethodDto> Methods { get; set; } = new();
        public List<BankAccountDto> Accounts { get; set; } = new();
        public List<LookupDto> Countries { get; set; } = new();
    }

    /// <summary>
    /// A way to pay the invoice; Code holds a PaymentMethodCode value.
    /// </summary>
    public sealed class PaymentMethodDto
    {
        public string Code { get; set; } = "";
        public string NameAr { get; set; } = "";
        public string NameEn { get; set; } = "";
        public bool IsActive { get; set; } = true;
    }
}
