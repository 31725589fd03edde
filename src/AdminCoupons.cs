/*
 * Defines the data shapes the admin side exchanges for coupons and coupon rules. They cover a
 * listing request filtered by status and search text, and a response carrying per-state counts and
 * SAR totals next to the coupon rows and lookup lists. They also cover requests to issue a coupon
 * or change its status, and a rule record with its save request. The types hold only properties
 * and initializers, so their start values decide what an omitted field carries. Strings start
 * empty and lists start empty rather than null, so a newly constructed object can be read without
 * null checks.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GALTATEC.Licensing.Contracts
{
    /// <summary>
    /// CouponDto is also the coupon type inside SubmitRatingResponse and MyCouponsResponse.
    /// StatusCode starts as CouponStatusCode.Active and IssueTypeCode as
    /// CouponIssueTypeCode.Special, so a coupon built without setting them reads as an active
    /// special coupon; the Ar/En pairs beside each code are separate text fields filled
    /// independently.
    /// </summary>
    public sealed class CouponDto
    {
        public int Id { get; set; }
        public string Code { get; set; } = "";
        public int CustomerId { get; set; }
        public string CustomerName { get; set; } = "";
        public string Email { get; set; } = "";
        public string StatusCode { get; set; } = CouponStatusCode.Active;
        public string StatusAr { get; set; } = "";
        public string StatusEn { get; set; } = "";
        public string IssueTypeCode { get; set; } = CouponIssueTypeCode.Special;
        public string IssueTypeAr { get; set; } = "";
        public string IssueTypeEn { get; set; } = "";
        public string IssueReason { get; set; } = "";
        public string Notes { get; set; } = "";
        public decimal DiscountValueSar { get; set; }
        public decimal DiscountPercent { get; set; }
        /// <summary>
        /// The DateTime properties here have no initializer, so an unset one equals
        /// DateTime.MinValue rather than the fixed start date used in RatingFormResponse and
        /// CheckUpdateResponse. A reader testing UsedDate or ReservedDate for "not set" has to
        /// compare against MinValue.
        /// </summary>
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public DateTime UsedDate { get; set; }
        /// <summary>
        /// PaymentId and InvoiceId are plain ints with no initializer, so they read 0 when nothing
        /// set them.
        /// </summary>
        public int PaymentId { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool IsOpen { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceNo { get; set; } = "";
        public DateTime ReservedDate { get; set; }
        public decimal ReservedAmountSar { get; set; }
        public decimal UsedAmountSar { get; set; }
    }

    public sealed class AdminCouponsRequest
    {
        public string StatusCode { get; set; } = "";
        public string Search { get; set; } = "";
        /// <summary>
        /// Take starts at 300 while StatusCode and Search start empty, so a request that sets
        /// nothing carries an empty filter and 300.
        /// </summary>
        public int Take { get; set; } = 300;
    }

    public sealed class AdminCouponsResponse
    {
        /// <summary>
        /// OpenCount, ReservedCount, UsedCount and the two SAR totals are separate fields; nothing
        /// in this type ties them to the number or sum of the rows in Coupons.
        /// </summary>
        public int OpenCount { get; set; }
        public int ReservedCount { get; set; }
        public decimal ReservedTotalSar { get; set; }
        public int UsedCount { get; set; }
        public decimal UsedTotalSar { get; set; }
        public List<CouponDto> Coupons { get; set; } = new List<CouponDto>();
        public List<LookupDto> Statuses { get; set; } = new List<LookupDto>();
        public List<LookupDto> IssueTypes { get; set; } = new List<LookupDto>();
    }

    public sealed class AdminIssueCouponRequest
    {
        public string Email { get; set; } = "";
        public string Code { get; set; } = "";
        public decimal DiscountValueSar { get; set; }
        public decimal DiscountPercent { get; set; }
        /// <summary>
        /// ValidDays starts at 30 and IssueTypeCode at Special, so an issue request that sets only
        /// Email and a discount still carries both of those values.
        /// </summary>
        public int ValidDays { get; set; } = 30;
        public string IssueTypeCode { get; set; } = CouponIssueTypeCode.Special;
        public string IssueReason { get; set; } = "";
        public string Notes { get; set; } = "";
    }

    public sealed class AdminCouponStatusRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// StatusCode starts empty here, unlike CouponDto.StatusCode, so a status request that
        /// never sets it carries no CouponStatusCode value at all.
        /// </summary>
        public string StatusCode { get; set; } = "";
        public string Notes { get; set; } = "";
    }

    /// <summary>
    /// CouponRuleDto matches AdminSaveCouponRuleRequest property for property, defaults included:
    /// TriggerType "RATING_COUNT", Threshold 3, ValidDays 30, OnePerCustomer and IsActive true. A
    /// change to one type's fields or start values needs the same change in the other, or a listed
    /// rule copied into a save request will differ.
    /// </summary>
    public sealed class CouponRuleDto
    {
        public int Id { get; set; }
        public string Code { get; set; } = "";
        public string NameAr { get; set; } = "";
        public string NameEn { get; set; } = "";
        /// <summary>
        /// TriggerType is a plain string; unlike the status and issue-type codes, no constants
        /// class lists its allowed values, so "RATING_COUNT" has to be matched exactly as written.
        /// </summary>
        public string TriggerType { get; set; } = "RATING_COUNT";
        public int Threshold { get; set; } = 3;
        public decimal DiscountPercent { get; set; }
        public decimal DiscountValueSar { get; set; }
        public int ValidDays { get; set; } = 30;
        public bool OnePerCustomer { get; set; } = true;
        public bool IsActive { get; set; } = true;
    }

    public sealed class AdminSaveCouponRuleRequest
    {
        public int Id { get; set; }
        public string Code { get; set; } = "";
        public string NameAr { get; set; } = "";
        public string NameEn { get; set; } = "";
        public string TriggerType { get; set; } = "RATING_COUNT";
        public int Threshold { get; set; } = 3;
        public decimal DiscountPercent { get; set; }
        public decimal DiscountValueSar { get; set; }
        public int ValidDays { get; set; } = 30;
        public bool OnePerCustomer { get; set; } = true;
        public bool IsActive { get; set; } = true;
    }
}
