/*
 * Applies the shared base configuration to DocumentStatus with nothing added.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class DocumentStatusConfiguration : BaseEntityConfiguration<DocumentStatus>
{

}
