namespace Shared.Common.Entities
{
    /// <summary>
    /// A kind of report; its Id is also the folder under Reports that holds that kind's .frx files.
    /// </summary>
    public class ReportType
    {
        public string Id { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;

        public override string ToString() => Name;
    }
}
