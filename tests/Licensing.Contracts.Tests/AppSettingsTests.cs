/*
 * Checks the app settings contracts and key catalogue. Each contract must survive Json.RoundTrip,
 * and empty JSON must give the default format. Find and IsKnown must agree whatever the case of
 * the key, and every catalogue default must parse as its kind, fall within its range and have a
 * key that is unique ignoring case.
 */
using System.Globalization;
using Xunit;

namespace GALTATEC.Licensing.Contracts.Tests
{
    public sealed class AppSettingsTests
    {
        [Fact]
        public void App_settings_contracts_keep_their_values()
        {
            var day = new DateTime(2026, 3, 15, 10, 30, 0, DateTimeKind.Utc);
            Json.RoundTrip(new AppSettingsRequest { Version = "v7" });
            // Format is set to something other than the default checked on the next line, so the
            // round trip shows that a non-default format is written and read back.
            Json.RoundTrip(new AppSettingsResponse { UpdatedUtc = day, Version = "v8", Unchanged = true, Format = "other", Payload = "cGF5bG9hZA==" });
            Assert.Equal(AppSettingsFormat.AesHmacV1, Json.Empty<AppSettingsResponse>().Format);

            var items = Json.RoundTrip(new AdminAppSettingsResponse
            {
                UpdatedUtc = day, Version = "v8",
                Items = { new AdminAppSettingItem { Key = "system.website", Value = "https://site.example" } },
            }).Items;
            Assert.Equal(("system.website", "https://site.example"), (items[0].Key, items[0].Value));
            Json.RoundTrip(new AdminUpdateAppSettingsRequest { Items = { new AdminAppSettingItem { Key = "licensing.offline_grace_days", Value = "14" } } });
            var warning = Json.RoundTrip(new AdminUpdateAppSettingsResult
            {
                Warnings = { new AdminAppSettingWarning { Key = "licensing.offline_grace_days", MessageAr = "خارج المدى", MessageEn = "Out of range" } },
            }).Warnings[0];
            Assert.Equal("Out of range", warning.MessageEn);
        }

        [Theory]
        [InlineData("licensing.api_base_url", "licensing.api_base_url")]
        [InlineData("Licensing.API_BASE_URL", "licensing.api_base_url")]
        [InlineData("licensing.no_such_key", null)]
        [InlineData("", null)]
        public void Find_ignores_case_and_IsKnown_agrees(string key, string? found)
        {
            // Find matches ignoring case, so the mixed-case row resolves to the lower-case
            // catalogue key; unknown and empty keys give null, and IsKnown must be false for
            // exactly those.
            Assert.Equal(found, AppSettingKeys.Find(key)?.Key);
            Assert.Equal(found != null, AppSettingKeys.IsKnown(key));
        }

        [Fact]
        public void Catalogue_defaults_parse_as_their_kind_within_range_and_keys_are_unique()
        {
            // Entries with an empty default are skipped, as there is no value to parse.
            foreach (var key in AppSettingKeys.All.Where(k => k.DefaultValue != ""))
            {
                var value = key.DefaultValue;
                // Parsed once with the invariant culture for the range check below; when the text
                // is not a number, TryParse leaves number at 0.
                var isNumber = double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var number);
                var parses = key.Kind switch
                {
                    AppSettingKind.Int => int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out _),
                    AppSettingKind.Decimal => isNumber,
                    AppSettingKind.Bool => bool.TryParse(value, out _),
                    AppSettingKind.Url => Uri.TryCreate(value, UriKind.Absolute, out _),
                    _ => true,
                };
                Assert.True(parses, $"{key.Key} = {value} is not a {key.Kind}");
                // Min and Max both zero means the entry has no range; otherwise the default must
                // lie between Min and Max inclusive.
                if (key.Min != 0 || key.Max != 0)
                    Assert.InRange(number, key.Min, key.Max);
            }

            var keys = AppSettingKeys.All.Select(k => k.Key).ToList();
            // Compared ignoring case because Find ignores case, so two keys differing only in case
            // could not both be found.
            Assert.Equal(keys.Count, keys.Distinct(StringComparer.OrdinalIgnoreCase).Count());
        }
    }
}
