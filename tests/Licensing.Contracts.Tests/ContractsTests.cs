/*
 * Round-trips the licensing contracts for packages, activation, update checks, releases, ratings,
 * coupons, reviews, invoices, payment methods and bank accounts through Json.RoundTrip, which
 * fails if any value set on an object does not come back. Most test values differ from the
 * contract defaults, and Json.Empty reads "{}" to pin those defaults down. One test also checks
 * that each admin save request writes exactly the JSON of the DTO it edits.
 */
using System.Text.Json;
using Xunit;

namespace GALTATEC.Licensing.Contracts.Tests
{
    public sealed class ContractsTests
    {
        /// <summary>
        /// No DateTimeKind is given, so Kind is Unspecified and the serializer writes the value
        /// with no offset or Z suffix; the value read back then writes the same text.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 15, 10, 30, 0);

        [Fact]
        public void Packages_and_activation_keep_their_values()
        {
            var packages = Json.RoundTrip(new ListPackagesResponse
            {
                Packages =
                {
                    new PackageDto
                    {
                        // UpdateIncludedDays, IsActive, MaxDevices and AllowAi are set away from
                        // the empty-JSON defaults asserted at the end of this test (365, true, 1,
                        // true), so a field the serializer skipped would come back as its default
                        // and change the JSON.
                        Id = 2, Code = "PRO", NameAr = "احترافي", NameEn = "Pro", PriceSar = 1499.5m,
                        DurationDays = 365, UpdateIncludedDays = 180, IsPerpetual = true, IsOnRequest = true,
                        IsActive = false, SortOrder = 4,
                        Features = new PackageFeaturesDto
                        {
                            MaxEntities = 5, MaxRequirements = 50, MaxDetailedRequirements = 20, MaxDevices = 3,
                            AllowAi = false, AllowImport = false, AllowExport = false, AllowAllSettings = false,
                        },
                    },
                },
            });
            Assert.Equal(3, packages.Packages[0].Features.MaxDevices);

            // The coupon figures agree: OriginalAmountSar 500 less DiscountSar 50 gives AmountSar
            // 450.
            var activation = Json.RoundTrip(new RequestActivationResponse
            {
                LicenseId = 7, PaymentId = 9, AmountSar = 450, PayUrl = "https://pay.example/9", InvoiceNo = "INV-9",
                OriginalAmountSar = 500, CouponCode = "C50", DiscountSar = 50,
            });
            // BankTransferReference is left unset and reads back null, so it stays optional; the
            // next round trip sets only that field.
            Assert.Null(activation.BankTransferReference);
            Json.RoundTrip(new RequestActivationResponse { BankTransferReference = "BT-9" });
            Assert.True(Json.RoundTrip(new SendAppOtpResponse { Sent = true, RetryAfterSeconds = 60 }).Sent);

            var empty = Json.Empty<PackageDto>();
            // With every field absent, a package still gets a non-null Features object, 365 update
            // days, IsActive true, one device and AI allowed.
            Assert.Equal((365, true, 1, true), (empty.UpdateIncludedDays, empty.IsActive, empty.Features.MaxDevices, empty.Features.AllowAi));
        }

        [Fact]
        public void Update_check_and_releases_keep_their_values()
        {
            Json.RoundTrip(new CheckUpdateRequest { ProductCode = "APP", CurrentVersion = "1.2", LicenseKey = "K-1", MachineFingerprint = "FP" });
            // An ended entitlement: UpdateUntil is one day before Day, no days are left and
            // Entitled is false, the opposite of the empty-JSON default checked next.
            var update = Json.RoundTrip(new CheckUpdateResponse
            {
                HasUpdate = true, LatestVersion = "1.3", CurrentVersion = "1.2", ReleaseDate = Day, NotesAr = "ملاحظات",
                NotesEn = "Notes", DownloadUrl = "https://dl.example/1.3", SizeMb = 42.5m, IsMandatory = true,
                Entitled = false, UpdateUntil = Day.AddDays(-1), UpdateDaysLeft = 0, IsPerpetual = false,
                EntitlementAr = "انتهت", EntitlementEn = "Ended", HowToAr = "خطوات", HowToEn = "Steps",
            });
            Assert.False(update.Entitled);
            var noAnswer = Json.Empty<CheckUpdateResponse>();
            Assert.True(noAnswer.Entitled);
            // DateTime equality compares ticks and ignores Kind, so this passes whatever Kind the
            // default carries.
            Assert.Equal(new DateTime(1900, 1, 1), noAnswer.UpdateUntil);

            Json.RoundTrip(new AdminReleasesRequest { ProductId = 4 });
            var releases = Json.RoundTrip(new AdminReleasesResponse
            {
                Releases = { new ReleaseDto { Id = 11, ProductId = 4, Version = "1.3", ReleaseDate = Day, SizeMb = 42.5m, IsMandatory = true, IsActive = false } },
                Products = { new LookupDto { Id = 4, Code = "APP", NameAr = "التطبيق", NameEn = "App" } },
                SavedId = 11, LatestVersion = "1.3",
            });
            Assert.Equal("App", releases.Products[0].NameEn);
            Json.RoundTrip(new AdminReleaseIdRequest { Id = 11 });
            Json.RoundTrip(new AdminExtendUpdateRequest { LicenseId = 3, Days = 30 });
            // Days defaults to 365 when the JSON leaves it out, the same figure as the package
            // update default.
            Assert.Equal(365, Json.Empty<AdminExtendUpdateRequest>().Days);
        }

        [Fact]
        public void Ratings_coupons_and_reviews_keep_their_values()
        {
            var indicator = new RatingIndicatorDto { Id = 5, NameAr = "السرعة", NameEn = "Speed" };
            // One coupon and one indicator are reused across several responses below, so the same
            // nested values are checked in each contract that embeds them.
            var coupon = new CouponDto
            {
                Id = 1, Code = "THANKS10", CustomerId = 8, Email = "a@b.example", StatusCode = CouponStatusCode.Reserved,
                IssueTypeCode = CouponIssueTypeCode.Auto, DiscountPercent = 10, ValidFrom = Day, ValidTo = Day.AddDays(30),
                IsOpen = true, InvoiceId = 3, InvoiceNo = "INV-3", ReservedDate = Day, ReservedAmountSar = 50,
            };
            Json.RoundTrip(new RatingFormRequest { IndicatorId = 5, Email = "a@b.example" });
            // DaysUntilEdit 6 and a NextEditDate six days after Day describe the same wait,
            // alongside CanEditNow false.
            var form = Json.RoundTrip(new RatingFormResponse
            {
                Indicator = indicator, AlreadyRated = true, PreviousStars = 4, RatedCount = 2, CouponThreshold = 3,
                CanEditNow = false, LastRatedDate = Day, DaysUntilEdit = 6, NextEditDate = Day.AddDays(6),
            });
            Assert.Equal("Speed", form.Indicator.NameEn);
            // Indicator is a nested object with no default instance, so empty JSON leaves it null.
            Assert.Null(Json.Empty<RatingFormResponse>().Indicator);
            Json.RoundTrip(new SubmitRatingRequest { IndicatorId = 5, Stars = 4, Email = "a@b.example", Comment = "Good", Source = "APP" });
            // RatedCount equals CouponThreshold here, with the coupon and the next indicator
            // nested in the response.
            var submitted = Json.RoundTrip(new SubmitRatingResponse { Saved = true, RatedCount = 3, CouponThreshold = 3, Coupon = coupon, HasOpenCoupon = true, NextIndicator = indicator });
            Assert.Equal(("THANKS10", 5), (submitted.Coupon.Code, submitted.NextIndicator.Id));

            Json.RoundTrip(new MyCouponsRequest { Email = "a@b.example" });
            Json.RoundTrip(new MyCouponsResponse { Coupons = { coupon } });
            Json.RoundTrip(new CheckCouponRequest { Email = "a@b.example", Code = "THANKS10", PackageId = 2 });
            // The amounts follow the same arithmetic as activation: 500 less 50 gives
            // FinalAmountSar 450.
            Json.RoundTrip(new CheckCouponResponse { Valid = true, OriginalAmountSar = 500, DiscountSar = 50, FinalAmountSar = 450, Code = "THANKS10", ValidTo = Day, Reserved = true });
            Json.RoundTrip(new PublicReviewsRequest { IndicatorId = 5, Take = 10 });
            // Distribution is a plain list of counts and must keep all five entries, in order,
            // through the round trip.
            var reviews = Json.RoundTrip(new PublicReviewsResponse
            {
                Reviews = { new PublicReviewDto { PersonName = "Sara", IndicatorEn = "Speed", Comment = "Good", Stars = 5, RatedDate = Day } },
                AvgStars = 4.5m, Count = 1, Indicators = { new LookupDto { Id = 5, NameEn = "Speed" } }, Distribution = { 0, 0, 0, 0, 1 },
            });
            Assert.Equal(5, reviews.Indicators[0].Id);

            // Take 20 differs from the default of 300 checked further down, so the explicit value
            // must survive.
            Json.RoundTrip(new AdminCouponsRequest { StatusCode = CouponStatusCode.Used, Search = "thanks", Take = 20 });
            Json.RoundTrip(new AdminCouponsResponse
            {
                OpenCount = 1, ReservedCount = 1, ReservedTotalSar = 50, Coupons = { coupon },
                Statuses = { new LookupDto { Code = CouponStatusCode.Active, NameEn = "Active" } },
                IssueTypes = { new LookupDto { Code = CouponIssueTypeCode.Auto, NameEn = "Automatic" } },
            });
            Json.RoundTrip(new AdminIssueCouponRequest { Email = "a@b.example", Code = "VIP", DiscountValueSar = 100, ValidDays = 10, IssueTypeCode = CouponIssueTypeCode.Marketing });
            Json.RoundTrip(new AdminCouponStatusRequest { Id = 1, StatusCode = CouponStatusCode.Cancelled, Notes = "by hand" });
            var yearly = Json.RoundTrip(new AdminRatingsYearlyResponse
            {
                Year = 2026, Years = { 2025, 2026 }, OverallPercent = 81.5m, TotalRatings = 40, RatedPeople = 12,
                Rows = { new RatingYearlyRowDto { IndicatorId = 5, IndicatorEn = "Speed", Percent = 90, TotalRatings = 10, RatedPeople = 4, ResultCode = RatingResultCode.Exceeds } },
            });
            Assert.Equal(RatingResultCode.Exceeds, yearly.Rows[0].ResultCode);

            // Defaults from empty JSON: 300 for the admin coupon page size, Active and Special for
            // a coupon, Special for an issued coupon and NoData for a yearly row.
            Assert.Equal(300, Json.Empty<AdminCouponsRequest>().Take);
            Assert.Equal((CouponStatusCode.Active, CouponIssueTypeCode.Special), (Json.Empty<CouponDto>().StatusCode, Json.Empty<CouponDto>().IssueTypeCode));
            Assert.Equal(CouponIssueTypeCode.Special, Json.Empty<AdminIssueCouponRequest>().IssueTypeCode);
            Assert.Equal(RatingResultCode.NoData, Json.Empty<RatingYearlyRowDto>().ResultCode);
        }

        [Fact]
        public void Save_requests_mirror_the_dtos_they_edit()
        {
            // The DTO is serialized, read as the matching save request and serialized again. Equal
            // text means the request has the same property names, in the same order, with the same
            // values. A property missing from the request would drop a field, and an extra one
            // would add a field.
            var release = JsonSerializer.Serialize(new ReleaseDto
            {
                Id = 11, ProductId = 4, Version = "1.3", ReleaseDate = Day, SizeMb = 42.5m, IsMandatory = true,
                NotesAr = "ملاحظات", NotesEn = "Notes", DownloadUrl = "https://dl.example/1.3", IsActive = false,
            });
            Assert.Equal(release, JsonSerializer.Serialize(JsonSerializer.Deserialize<AdminSaveReleaseRequest>(release)));

            // The same check for coupon rules, with OnePerCustomer and IsActive set false to show
            // that those flags carry over.
            var rule = JsonSerializer.Serialize(new CouponRuleDto
            {
                Id = 2, Code = "R3", NameAr = "ثلاثة", NameEn = "Three", TriggerType = "PAYMENT_COUNT", Threshold = 5,
                DiscountPercent = 15, DiscountValueSar = 20, ValidDays = 60, OnePerCustomer = false, IsActive = false,
            });
            Assert.Equal(rule, JsonSerializer.Serialize(JsonSerializer.Deserialize<AdminSaveCouponRuleRequest>(rule)));
        }

        [Fact]
        public void Invoices_payment_methods_and_bank_accounts_keep_their_values()
        {
            // AmountBeforeSar 1000 less DiscountSar 150 gives AmountDueSar 850, the figure read
            // back from the pay page below.
            var invoice = new InvoiceDto
            {
                Id = 3, InvoiceNo = "INV-3", CustomerId = 8, CustomerEmail = "a@b.example", PackageId = 2, PackageNameEn = "Pro",
                AmountBeforeSar = 1000, CouponCode = "THANKS10", DiscountSar = 150, AmountDueSar = 850, IssueDate = Day,
                DueDate = Day.AddDays(7), StatusCode = InvoiceStatusCode.Paid, PayToken = "tok", PaidDate = Day.AddDays(1),
                MethodCode = PaymentMethodCode.BankTransfer, BankTransferReference = "BT-3",
            };
            // Shared by the pay page and the admin bank accounts response; CountryId 966 matches
            // the Id of the country lookup beside it.
            var account = new BankAccountDto { Id = 1, CountryId = 966, CountryCode = "SA", BankNameEn = "Bank", Iban = "SA00", IsActive = false, SortOrder = 2 };
            var country = new LookupDto { Id = 966, Code = "SA", NameAr = "السعودية", NameEn = "Saudi Arabia" };

            Json.RoundTrip(new InvoiceByTokenRequest { Token = "tok", CountryCode = "SA" });
            var page = Json.RoundTrip(new InvoicePayPageResponse
            {
                Invoice = invoice,
                Methods = { new PaymentMethodDto { Code = PaymentMethodCode.Card, NameAr = "بطاقة", NameEn = "Card", IsActive = false } },
                Accounts = { account }, Countries = { country },
            });
            Assert.Equal((850m, PaymentMethodCode.Card, "SA"), (page.Invoice.AmountDueSar, page.Methods[0].Code, page.Countries[0].Code));

            Json.RoundTrip(new AdminInvoicesRequest { StatusCode = InvoiceStatusCode.Issued, Search = "INV", Take = 50 });
            Json.RoundTrip(new AdminInvoicesResponse
            {
                Invoices = { invoice }, Statuses = { new LookupDto { Code = InvoiceStatusCode.Paid, NameEn = "Paid" } },
                IssuedCount = 4, PaidCount = 1, TotalDue = 3400, TotalPaid = 850,
            });
            Json.RoundTrip(new AdminInvoiceIdRequest { Id = 3 });
            Json.RoundTrip(new AdminBankAccountsResponse { Accounts = { account }, Countries = { country }, SavedId = 1 });
            Json.RoundTrip(new AdminSaveBankAccountRequest { Id = 1, CountryId = 966, BankNameEn = "Bank", Iban = "SA00", Currency = "USD", IsActive = false });
            Json.RoundTrip(new AdminBankAccountIdRequest { Id = 1 });

            // Empty JSON gives an invoice the Issued status and a payment method IsActive true.
            Assert.Equal(InvoiceStatusCode.Issued, Json.Empty<InvoiceDto>().StatusCode);
            Assert.True(Json.Empty<PaymentMethodDto>().IsActive);
        }
    }
}
