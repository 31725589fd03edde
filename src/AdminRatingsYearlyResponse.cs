using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GALTATEC.Licensing.Contracts
{
    /// <summary>
    /// Yearly rating summary for the admin screen; Years lists the selectable years and Rows holds
    /// the breakdown for Year.
    /// </summary>
    public sealed class AdminRatingsYearlyResponse
    {
        public int Year { get; set; }
        public List<int> Years { get; set; } = new List<int>();
        public List<RatingYearlyRowDto> Rows { get; set; } = new List<RatingYearlyRowDto>();
        public decimal OverallPercent { get; set; }
        public int TotalRatings { get; set; }
        public int RatedPeople { get; set; }
    }
}
