/*
 * Defines the data shapes for the client rating flow and what hangs off it. That covers fetching
 * the rating form for an indicator and email, and submitting stars with contact details and a
 * comment. It also covers listing a person's coupons, checking a coupon code against a package and
 * reading public reviews. Both the form and submit responses report RatedCount against
 * CouponThreshold together with HasOpenCoupon, and a submit response can also carry a CouponDto
 * and the next indicator. Reference-typed members without initializers (Indicator, Coupon,
 * NextIndicator) are null unless filled, while strings and lists start empty.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GALTATEC.Licensing.Contracts
{
    public sealed class RatingFormRequest
    {
        public int IndicatorId { get; set; }
        public string Email { get; set; } = "";
    }

    public sealed class RatingFormResponse
    {
        /// <summary>
        /// Indicator has no initializer, so it is null when the response is built without one; a
        /// reader has to check it before reading NameAr or NameEn.
        /// </summary>
        public RatingIndicatorDto Indicator { get; set; }
        public bool AlreadyRated { get; set; }
        public int PreviousStars { get; set; }
        public int RatedCount { get; set; }
        public int CouponThreshold { get; set; }
        public bool HasOpenCoupon { get; set; }
        public string PersonName { get; set; } = "";
        public string MobileCode { get; set; } = "";
        public string Mobile { get; set; } = "";
        public string CouponOfferAr { get; set; } = "";
        public string CouponOfferEn { get; set; } = "";
        public string BlockedReasonAr { get; set; } = "";
        public string BlockedReasonEn { get; set; } = "";
        /// <summary>
        /// CanEditNow starts true and both edit dates start at the fixed date in their
        /// initializers, so a response that leaves them alone reads as editable with no last rating
        /// and no next edit date, and DaysUntilEdit is 0.
        /// </summary>
        public bool CanEditNow { get; set; } = true;
        public DateTime LastRatedDate { get; set; } = new DateTime(1900, 1, 1);
        public int DaysUntilEdit { get; set; }
        public DateTime NextEditDate { get; set; } = new DateTime(1900, 1, 1);
        public string EditBlockedAr { get; set; } = "";
        public string EditBlockedEn { get; set; } = "";
    }

    public sealed class SubmitRatingRequest
    {
        public int IndicatorId { get; set; }
        public int Stars { get; set; }
        public string Email { get; set; } = "";
        public string PersonName { get; set; } = "";
        public string MobileCode { get; set; } = "";
        public string Mobile { get; set; } = "";
        public string Comment { get; set; } = "";
        /// <summary>
        /// Source starts as "LINK", so a submission that never sets it carries that value.
        /// </summary>
        public string Source { get; set; } = "LINK";
    }

    public sealed class SubmitRatingResponse
    {
        public bool Saved { get; set; }
        public bool Updated { get; set; }               // edited an existing rating of theirs
        public string MessageAr { get; set; } = "";
        public string MessageEn { get; set; } = "";
        public int RatedCount { get; set; }
        public int CouponThreshold { get; set; }
        /// <summary>
        /// Coupon and NextIndicator are null unless set; nothing in this type requires a coupon
        /// when Saved is true, so readers test Coupon for null on its own.
        /// </summary>
        public CouponDto Coupon { get; set; }
        public bool HasOpenCoupon { get; set; }
        public RatingIndicatorDto NextIndicator { get; set; }
    }

    public sealed class MyCouponsRequest
    {
        public string Email { get; set; } = "";
    }

    public sealed class MyCouponsResponse
    {
        public List<CouponDto> Coupons { get; set; } = new List<CouponDto>();
    }

    public sealed class CheckCouponRequest
    {
        public string Email { get; set; } = "";
        public string Code { get; set; } = "";
        public int PackageId { get; set; }
    }

    public sealed class CheckCouponResponse
    {
        public bool Valid { get; set; }
        public string MessageAr { get; set; } = "";
        public string MessageEn { get; set; } = "";
        public decimal OriginalAmountSar { get; set; }
        /// <summary>
        /// OriginalAmountSar, DiscountSar and FinalAmountSar are independent fields. Nothing here
        /// computes FinalAmountSar from the other two, so a reader takes each value as sent.
        /// </summary>
        public decimal DiscountSar { get; set; }
        public decimal FinalAmountSar { get; set; }
        public decimal DiscountPercent { get; set; }
        public string Code { get; set; } = "";
        public DateTime ValidTo { get; set; }
        public string InvoiceNo { get; set; } = "";
        public bool Reserved { get; set; }
    }

    // one recent public review
    public sealed class PublicReviewDto
    {
        public string PersonName { get; set; } = "";
        public string IndicatorAr { get; set; } = "";
        public string IndicatorEn { get; set; } = "";
        public string Comment { get; set; } = "";
        public int Stars { get; set; }
        public DateTime RatedDate { get; set; }
    }

    public sealed class PublicReviewsRequest
    {
        public int IndicatorId { get; set; }
        /// <summary>
        /// Take starts at 60 and IndicatorId at 0, so a request that sets neither carries 0 and 60.
        /// </summary>
        public int Take { get; set; } = 60;
    }

    public sealed class PublicReviewsResponse
    {
        public List<PublicReviewDto> Reviews { get; set; } = new List<PublicReviewDto>();
        public decimal AvgStars { get; set; }
        public int Count { get; set; }
        public List<LookupDto> Indicators { get; set; } = new List<LookupDto>();
        /// <summary>
        /// Distribution is a list of ints with no fixed length set here, and it starts empty.
        /// Readers have to handle any size, including zero.
        /// </summary>
        public List<int> Distribution { get; set; } = new List<int>();
    }

    /// <summary>
    /// The indicator a person rates, as named in RatingFormRequest.IndicatorId.
    /// </summary>
    public sealed class RatingIndicatorDto
    {
        public int Id { get; set; }
        public string NameAr { get; set; } = "";
        public string NameEn { get; set; } = "";
    }
}
