namespace GALTATEC.Licensing.Contracts
{
    /// <summary>
    /// One item of a filter or choice list, such as a status, issue type, product, country or
    /// indicator: Id or Code identifies it and NameAr/NameEn carry its display text.
    /// </summary>
    public sealed class LookupDto
    {
        public int Id { get; set; }
        public string Code { get; set; } = "";
        public string NameAr { get; set; } = "";
        public string NameEn { get; set; } = "";
    }
}
