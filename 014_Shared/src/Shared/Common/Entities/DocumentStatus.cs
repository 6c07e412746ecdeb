namespace Shared.Common.Entities;

/// <summary>
/// Document status (open, in progress, confirmed, finished, canceled ...). The Id constants are
/// the fixed ids of the seed rows that ship with the schema.
/// </summary>
public class DocumentStatus : BaseDbEntity
{
    public static readonly Guid OpenId = new("2F1CEBB3-C47C-4E2A-9F28-9EEB8C20FD96");
    public static readonly Guid InProgressId = new("79F795C9-604A-4125-92C8-3272DEE92269");
    public static readonly Guid ConfirmedId = new("EF8541FD-5258-44C5-B161-24CEAD0E3541");
    public static readonly Guid FinishedId = new("D95AE7BB-A022-44F4-BA78-F8AA4E506467");
    public static readonly Guid CanceledId = new("326F348B-12DB-4FC9-A435-ED9975BE306C");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Color { get; set; } = string.Empty;
}
