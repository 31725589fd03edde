/*
 * Carries one year's ratings summary for the admin side. It holds the chosen Year, the Years a
 * caller can pick from, one RatingYearlyRowDto per indicator and overall percent, rating and rater
 * figures. Each row repeats those three figures at indicator level.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace GALTATEC.Licensing.Contracts
{
    public sealed class AdminRatingsYearlyResponse
    {
        public int Year { get; set; }
        public List<int> Years { get; set; } = new List<int>();
        public List<RatingYearlyRowDto> Rows { get; set; } = new List<RatingYearlyRowDto>();
        /// <summary>
        /// OverallPercent, TotalRatings and RatedPeople have no initializer, so a response with no
        /// Rows reads 0 in each of them.
        /// </summary>
        public decimal OverallPercent { get; set; }
        public int TotalRatings { get; set; }
        public int RatedPeople { get; set; }
    }

    /// <summary>
    /// One indicator's line of the yearly summary. ResultCode holds a RatingResultCode value,
    /// NO_DATA unless set.
    /// </summary>
    public sealed class RatingYearlyRowDto
    {
        public int IndicatorId { get; set; }
        public string IndicatorAr { get; set; } = "";
        public string IndicatorEn { get; set; } = "";
        public decimal Percent { get; set; }
        public int TotalRatings { get; set; }
        public int RatedPeople { get; set; }
        public string ResultCode { get; set; } = RatingResultCode.NoData;
    }
}
