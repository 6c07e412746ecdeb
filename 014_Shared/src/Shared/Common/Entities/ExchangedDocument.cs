/*
 * Extends Document, declaring one private DocumentStatus property beside the inherited members.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;
public class ExchangedDocument : Document
{
    DocumentStatus DocumentStatus { get; set; }
}
