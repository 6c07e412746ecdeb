using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

/// <summary>
/// Document type (LP, RM, EX, EC, ...). The Id constants are the fixed ids of the seed rows that
/// ship with the schema.
/// </summary>
public class DocumentType : BaseDbEntity
{
    public static readonly Guid CEId = new("2831F389-0123-4B5F-84E2-5CE69D64602E");
    public static readonly Guid DFId = new("1C61C37A-FD23-4F4F-A533-700870454E5C");
    public static readonly Guid ECId = new("2D26D75F-7E5A-403E-BB3F-BFEB5D24CF3E");
    public static readonly Guid EXId = new("7D6D431A-125C-4B75-BD01-FA739B5DB427");
    public static readonly Guid GRId = new("D2548D6C-46EB-4C27-8A40-4A84F07E0CFE");
    public static readonly Guid GTId = new("6834A67C-474C-4BE6-A46E-B4D592FD6E9A");
    public static readonly Guid LPId = new("3ECB71E3-0756-4E5C-B44F-0E9722FA2E91");
    public static readonly Guid MSId = new("AD98ADCC-9401-48B0-A5C9-3F87C94B0F8E");
    public static readonly Guid OPId = new("19023FD9-4160-422A-BBDF-FD82A8D832B0");
    public static readonly Guid RFId = new("78EC855A-D61A-4FB2-9CFE-4753A6CD57A5");
    public static readonly Guid RMId = new("7ACF56C2-DC03-4217-82D4-3A9193F418DB");
    public static readonly Guid SIId = new("3FA43C38-4435-4EB6-9205-29CF4940F66D");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public string Description { get; set; } = string.Empty;
    public OperationTypeCode OperationTypeCode { get; set; }

    public List<DocumentTypeDocumentStatusMapping>? DocumentTypeDocumentStatusMappings { get; set; }

    [NotMapped]
    public OperationType OperationType => OperationType.FromCode(OperationTypeCode);

    /// <summary>
    /// Whether print rules for the type can be set on a fixed (touch) terminal. No column or seed tells the
    /// terminal kinds apart, so every type is offered to both.
    /// </summary>
    public bool IsAvailableInFixedTerminal => true;

    /// <summary>Whether print rules for the type can be set on a mobile terminal (see IsAvailableInFixedTerminal).</summary>
    public bool IsAvailableInMobileTerminal => true;
}
