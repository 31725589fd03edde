/*
 * Holds the string constants the licensing contracts share: client and admin operation names, the
 * status, error and issue-type codes that DTO string fields carry, a settings kind enum, a renewal
 * window and a settings format tag. Every value is a const or enum member, and C# copies const
 * values into each assembly that reads them at compile time. A changed value therefore reaches
 * other assemblies only after they are rebuilt. Some codes repeat the same string across classes:
 * PENDING, ACTIVE, EXPIRED and PAID each appear in two sets. A raw code string alone therefore
 * does not say which set it came from.
 */
using System;

namespace GALTATEC.Licensing.Contracts
{
    // Operation names
    public static class LcOps
    {
        /// <summary>
        /// Values are lowercase snake_case. A member name can repeat in LcAdminOps with a different
        /// value: ListPackages is "list_packages" here and "admin_list_packages" there. The class
        /// qualifier decides which string a caller gets.
        /// </summary>
        public const string ListPackages = "list_packages";
        public const string RequestActivationBankTransfer = "request_activation_bank_transfer";
        public const string ActivateWithKey = "activate_with_key";
        public const string VerifyLicense = "verify_license";
        public const string TopupBalanceBankTransfer = "topup_balance_bank_transfer";
        public const string LookupLicenseStatus = "lookup_license_status";
        public const string TrialStatus = "trial_status";

        // self-registration and account recovery
        public const string RegisterStart = "register_start";
        public const string RegisterVerify = "register_verify";
        public const string RecoverActivation = "recover_activation";

        public const string RefreshLicense = "refresh_license";

        public const string PeekUpgrade = "peek_upgrade";
        public const string SendAppOtp = "send_app_otp";

        // payment methods
        public const string PaymentOptions = "payment_options";

        /// <summary>
        /// AppSettings ("app_settings") and LcAdminOps.GetAppSettings ("admin_get_app_settings")
        /// are distinct strings despite the shared subject.
        /// </summary>
        public const string AppSettings = "app_settings";

        // ratings, coupons, reviews
        public const string RatingForm = "rating_form";
        public const string SubmitRating = "submit_rating";
        public const string MyCoupons = "my_coupons";
        public const string CheckCoupon = "check_coupon";
        public const string PublicReviews = "public_reviews";

        public const string InvoiceByToken = "invoice_by_token";
        /// <summary>
        /// CheckUpdate lines up with CheckUpdateRequest and CheckUpdateResponse by name only;
        /// nothing in these types links an operation string to its request or response type.
        /// </summary>
        public const string CheckUpdate = "check_update";
    }

    /// <summary>
    /// Every value in LcAdminOps starts with "admin_" and no LcOps value does, which keeps the two
    /// sets apart. A new admin entry that drops the prefix could collide with a client operation
    /// string.
    /// </summary>
    public static class LcAdminOps
    {
        public const string Login = "admin_login";
        public const string ListPendingPayments = "admin_list_pending_payments";
        public const string ApprovePayment = "admin_approve_payment";
        public const string RejectPayment = "admin_reject_payment";
        public const string ListLicenses = "admin_list_licenses";
        public const string SuspendLicense = "admin_suspend_license";
        public const string ActivateLicense = "admin_activate_license";

        // release updates
        public const string ExtendUpdate = "admin_extend_update";
        public const string ListReleases = "admin_list_releases";
        public const string SaveRelease = "admin_save_release";
        public const string DeleteRelease = "admin_delete_release";
        public const string RevokeLicense = "admin_revoke_license";
        public const string ListPackages = "admin_list_packages";
        public const string CreatePackage = "admin_create_package";
        public const string UpdatePackage = "admin_update_package";
        public const string DeletePackage = "admin_delete_package";

        public const string GetSettings = "admin_get_settings";
        public const string UpdateSettings = "admin_update_settings";

        public const string ListCustomers = "admin_list_customers";
        public const string VerifyCustomerEmail = "admin_verify_customer_email";
        public const string ResendVerification = "admin_resend_verification";
        public const string ResumeLicense = "admin_resume_license";
        public const string UnbindLicense = "admin_unbind_license";
        public const string ExtendLicense = "admin_extend_license";
        public const string ListPaymentMethods = "admin_list_payment_methods";
        public const string UpdatePaymentMethod = "admin_update_payment_method";

        public const string Dashboard = "admin_dashboard";
        public const string GetCustomer = "admin_get_customer";
        public const string UpdateCustomer = "admin_update_customer";
        public const string SetCustomerActive = "admin_set_customer_active";
        public const string GetAppSettings = "admin_get_app_settings";
        public const string UpdateAppSettings = "admin_update_app_settings";
        public const string ListPayments = "admin_list_payments";
        public const string IssueLicense = "admin_issue_license";
        public const string AdjustBalance = "admin_adjust_balance";
        public const string ChangePassword = "admin_change_password";

        // ratings, coupons, invoices
        public const string ListIndicators = "admin_list_indicators";
        public const string SaveIndicator = "admin_save_indicator";
        public const string DeleteIndicator = "admin_delete_indicator";
        public const string ListRatings = "admin_list_ratings";
        public const string SetRatingPublished = "admin_set_rating_published";
        public const string DeleteRating = "admin_delete_rating";
        public const string RatingsYearly = "admin_ratings_yearly";
        public const string ListCoupons = "admin_list_coupons";
        public const string IssueCoupon = "admin_issue_coupon";
        public const string SetCouponStatus = "admin_set_coupon_status";
        public const string ListCouponRules = "admin_list_coupon_rules";
        public const string SaveCouponRule = "admin_save_coupon_rule";
        public const string ListBankAccounts = "admin_list_bank_accounts";
        public const string SaveBankAccount = "admin_save_bank_account";
        public const string DeleteBankAccount = "admin_delete_bank_account";
        public const string ListInvoices = "admin_list_invoices";
        public const string ResendInvoice = "admin_resend_invoice";
        public const string CancelInvoice = "admin_cancel_invoice";
    }

    // Status codes
    public static class LicenseStatusCode
    {
        /// <summary>
        /// The constants are plain strings, so a check with == or string.Equals against, for
        /// example, Active is an exact case-sensitive match on "ACTIVE", and "Active" read from
        /// elsewhere would not match.
        /// </summary>
        public const string Pending = "PENDING";
        public const string Active = "ACTIVE";
        public const string Suspended = "SUSPENDED";
        public const string Revoked = "REVOKED";
        public const string Expired = "EXPIRED";
    }

    public static class PaymentStatusCode
    {
        public const string Pending = "PENDING";
        /// <summary>
        /// AwaitingBankTransfer is a separate code from Pending, so a check that looks only at
        /// Pending does not match a payment carrying AWAITING_BANK_TRANSFER.
        /// </summary>
        public const string AwaitingBankTransfer = "AWAITING_BANK_TRANSFER";
        public const string Approved = "APPROVED";
        public const string Rejected = "REJECTED";
        public const string Failed = "FAILED";
    }

    public static class InvoiceStatusCode
    {
        public const string Issued = "ISSUED";
        public const string Paid = "PAID";
        public const string Cancelled = "CANCELLED";
    }

    public static class PaymentMethodCode
    {
        public const string Card = "CARD";
        public const string BankTransfer = "BANK_TRANSFER";
    }

    // Error codes
    public static class LcErrorCode
    {
        /// <summary>
        /// LcErrorCode.CouponReserved ("COUPON_RESERVED") is a different string from
        /// CouponStatusCode.Reserved ("RESERVED"), so an error code cannot be compared against a
        /// coupon status.
        /// </summary>
        public const string EmailNotVerified = "EMAIL_NOT_VERIFIED";
        public const string MethodDisabled = "METHOD_DISABLED";
        public const string CustomerBlocked = "CUSTOMER_BLOCKED";
        public const string LicenseNotFound = "LICENSE_NOT_FOUND";
        public const string LicenseNotBound = "LICENSE_NOT_BOUND";
        public const string DeviceLimitReached = "DEVICE_LIMIT_REACHED";
        public const string PackageOnRequest = "PACKAGE_ON_REQUEST";
        public const string OtpAttemptsExceeded = "OTP_ATTEMPTS_EXCEEDED";
        public const string AlreadyActivated = "ALREADY_ACTIVATED";
        public const string NoLicenseToRecover = "NO_LICENSE_TO_RECOVER";
        public const string NotRegistered = "NOT_REGISTERED";
        public const string MailSendFailed = "MAIL_SEND_FAILED";
        public const string CouponReserved = "COUPON_RESERVED";
        public const string AppOtpRefused = "APP_OTP_REFUSED";
        public const string RateLimited = "RATE_LIMITED";                // too many attempts in a short time
        public const string PackageAlreadyOwned = "PACKAGE_ALREADY_OWNED";  // same package already licensed
        public const string RenewalNotOpen = "RENEWAL_NOT_OPEN";
    }

    public static class CouponStatusCode
    {
        /// <summary>
        /// Active is the start value of CouponDto.StatusCode, so changing this string changes what
        /// every newly built CouponDto reports.
        /// </summary>
        public const string Active = "ACTIVE";
        public const string Reserved = "RESERVED";
        public const string Used = "USED";
        public const string Expired = "EXPIRED";
        public const string Cancelled = "CANCELLED";
    }

    public static class CouponIssueTypeCode
    {
        public const string Auto = "AUTO";
        /// <summary>
        /// Special is the start value of both CouponDto.IssueTypeCode and
        /// AdminIssueCouponRequest.IssueTypeCode; Auto and Marketing are not the default of any
        /// field here.
        /// </summary>
        public const string Special = "SPECIAL";
        public const string Marketing = "MARKETING";
    }

    public static class LedgerEntryTypeCode
    {
        /// <summary>
        /// TopUp's value is "TOPUP" with no underscore, while AdminAdjustment uses
        /// "ADMIN_ADJUSTMENT". The strings follow no single split rule and have to be copied
        /// exactly.
        /// </summary>
        public const string TopUp = "TOPUP";
        public const string Purchase = "PURCHASE";
        public const string AdminAdjustment = "ADMIN_ADJUSTMENT";
        public const string Refund = "REFUND";
    }

    public static class RatingConditionCode
    {
        public const string Anyone = "ANYONE";
        public const string Customer = "CUSTOMER";
        public const string Licensed = "LICENSED";
        public const string Paid = "PAID";
    }

    public static class RatingResultCode
    {
        public const string NoData = "NO_DATA";
        public const string Below = "BELOW";
        public const string Meets = "MEETS";
        public const string Exceeds = "EXCEEDS";
    }

    /// <summary>
    /// Each member has an explicit number, so reordering or inserting members leaves the integer of
    /// every existing kind unchanged. A new kind needs an unused number, since a reused one would
    /// make two kinds equal when held as integers.
    /// </summary>
    public enum AppSettingKind
    {
        Text = 0,
        Int = 1,
        Decimal = 2,
        Bool = 3,
        Url = 4,
    }

    public static class LicensingRules
    {
        public const int RenewalWindowDays = 30;
    }

    public static class AppSettingsFormat
    {
        /// <summary>
        /// AesHmacV1 is a text label compared as a string. Changing it would stop any stored or
        /// sent value holding the old text from matching.
        /// </summary>
        public const string AesHmacV1 = "aes-hmac-v1";
    }

    /// <summary>
    /// DgaOps values use the "dga_" prefix and DgaErrorCode values "DGA_". That keeps them apart
    /// from every LcOps and LcAdminOps string and from every LcErrorCode value.
    /// </summary>
    public static class DgaOps
    {
        public const string Perspectives = "dga_perspectives";
        public const string PerspectiveData = "dga_perspective_data";
        public const string Years = "dga_years";
    }

    public static class DgaErrorCode
    {
        public const string LicenseRequired = "DGA_LICENSE_REQUIRED";
        public const string YearNotAvailable = "DGA_YEAR_NOT_AVAILABLE";
        public const string PerspectiveNotFound = "DGA_PERSPECTIVE_NOT_FOUND";
    }
}
