/*
 * Describes the indicators data exchange. DgaSyncColumns lists the column names at each level of
 * the data, from perspectives through axes, items and questions down to components. The request
 * and response classes carry the queries for years and perspectives. Perspective requests derive
 * from DgaRequestBase and so also carry the licence key, machine fingerprint and year.
 */
using System.Text.Json;

namespace GALTATEC.Licensing.Contracts
{
    public static class DgaSyncColumns
    {
        public const string ManagementName = "ManagementName";
        public const string ManagementNameEn = "ManagementNameEn";
        public const string ParentManagementName = "ParentManagementName";
        public const string ParentManagementNameEn = "ParentManagementNameEn";
        public const string ExpectedAnswerTypeName = "ExpectedAnswerTypeName";

        /// <summary>
        /// Axes and Items repeat the Perspectives columns and add one number column each, AxisNo
        /// and StandardNo. Components uses its own set of columns.
        /// </summary>
        public static readonly string[] Perspectives =
            { "xcode", "atxt", "etxt", "Description", "xwieght", "xwieght_res", "xwieght_per" };

        public static readonly string[] Axes =
            { "xcode", "AxisNo", "atxt", "etxt", "Description", "xwieght", "xwieght_res", "xwieght_per" };

        public static readonly string[] Items =
            { "xcode", "StandardNo", "atxt", "etxt", "Description", "xwieght", "xwieght_res", "xwieght_per" };

        public static readonly string[] Questions =
            { "xcode", "qzNo", "prev_code", "QuestionText", "Proof_document", "QuestionDescrip",
              "RequiredFilesCount", "is_feasibility", "IsMandatory", "Early_Start",
              "xwieght", "xwieght_res", "xwieght_per", "QuestionDetailsForEvaluation",
              "Standards_evidence", "xlink" };

        public static readonly string[] Components =
            { "etxt", "atxt", "weight", "sort", "source", "is_active" };
    }

    public sealed class DgaPerspectivesRequest : DgaRequestBase
    {
    }

    public sealed class DgaPerspectiveDataRequest : DgaRequestBase
    {
        public string PerspectiveCode { get; set; } = "";
    }

    public sealed class DgaPerspectiveSummary
    {
        public string Xcode { get; set; } = "";
        public int Axes { get; set; }
        public int Items { get; set; }
        public int Questions { get; set; }
        public int Components { get; set; }
    }

    public sealed class DgaPerspectivesResponse
    {
        /// <summary>
        /// Perspective rows arrive as string-to-object dictionaries rather than as a typed class,
        /// so columns are matched by name as text. Summary gives, for each Xcode, the counts of
        /// axes, items, questions and components.
        /// </summary>
        public List<Dictionary<string, object?>> Perspectives { get; set; } = new();
        public List<DgaPerspectiveSummary> Summary { get; set; } = new();
        public int Year { get; set; }
        public DateTime? SourceUpdatedUtc { get; set; }
    }

    /// <summary>
    /// Unlike the perspective requests, this does not derive from DgaRequestBase, so it carries no
    /// licence key, fingerprint or year.
    /// </summary>
    public sealed class DgaYearsRequest
    {
    }

    public sealed class DgaYearInfo
    {
        public int Year { get; set; }
        public int Perspectives { get; set; }
        public int Requirements { get; set; }
        public DateTime? LastUpdatedUtc { get; set; }
    }

    public sealed class DgaYearsResponse
    {
        public List<DgaYearInfo> Years { get; set; } = new();
    }

    /// <summary>
    /// Fields every indicators module request carries: the licence and machine it is asked for,
    /// and the year of the data.
    /// </summary>
    public abstract class DgaRequestBase
    {
        public string LicenseKey { get; set; } = "";
        public string MachineFingerprint { get; set; } = "";
        /// <summary>
        /// Year is an int and stays 0 when a request does not set it.
        /// </summary>
        public int Year { get; set; }
    }
}
