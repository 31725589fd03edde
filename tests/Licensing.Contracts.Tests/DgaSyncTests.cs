/*
 * Round-trips the indicators module sync contracts: the perspectives and perspective data
 * requests, a perspectives response whose rows are dictionaries keyed by column, and the years
 * response. The checks cover column order, null cells and null dates.
 */
using System.Text.Json;
using Xunit;

namespace GALTATEC.Licensing.Contracts.Tests
{
    public sealed class DgaSyncTests
    {
        [Fact]
        public void Indicators_module_sync_keeps_its_values_and_null_columns()
        {
            var asked = Json.RoundTrip(new DgaPerspectivesRequest { LicenseKey = "K-1", MachineFingerprint = "FP", Year = 2026 });
            Assert.Equal(("K-1", "FP", 2026), (asked.LicenseKey, asked.MachineFingerprint, asked.Year));
            Assert.Equal("P1", Json.RoundTrip(new DgaPerspectiveDataRequest { LicenseKey = "K-1", Year = 2025, PerspectiveCode = "P1" }).PerspectiveCode);

            // Each column's value starts as its own name, so a string cell can be checked against
            // its key after the round trip.
            var row = DgaSyncColumns.Perspectives.ToDictionary(c => c, c => (object?)c);
            row["xwieght"] = 12.5m;
            row["Description"] = null;
            var response = Json.RoundTrip(new DgaPerspectivesResponse
            {
                Perspectives = { row },
                Summary = { new DgaPerspectiveSummary { Xcode = "P1", Axes = 3, Items = 9, Questions = 40, Components = 12 } },
                Year = 2026, SourceUpdatedUtc = new DateTime(2026, 2, 1, 0, 0, 0, DateTimeKind.Utc),
            });
            var back = response.Perspectives[0];
            // This is sequence equality, so a row keeps the catalogue's column order as well as
            // its set of names.
            Assert.Equal(DgaSyncColumns.Perspectives, back.Keys);
            Assert.Null(back["Description"]);
            // Cells are typed object, so they come back as JsonElement and must be read with
            // GetDecimal or GetString, while a null cell stays null.
            Assert.Equal(12.5m, ((JsonElement)back["xwieght"]!).GetDecimal());
            Assert.Equal("xcode", ((JsonElement)back["xcode"]!).GetString());
            Assert.Null(Json.Empty<DgaPerspectivesResponse>().SourceUpdatedUtc);

            Json.RoundTrip(new DgaYearsRequest());
            var years = Json.RoundTrip(new DgaYearsResponse
            {
                Years = { new DgaYearInfo { Year = 2026, Perspectives = 4, Requirements = 120, LastUpdatedUtc = null }, new DgaYearInfo { Year = 2025, LastUpdatedUtc = new DateTime(2025, 12, 1) } },
            }).Years;
            Assert.Null(years[0].LastUpdatedUtc);
            Assert.Equal(2025, years[1].Year);
        }
    }
}
