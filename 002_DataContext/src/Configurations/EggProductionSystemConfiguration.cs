/*
 * Registers the egg production system entity using only the base configuration.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class EggProductionSystemConfiguration : BaseEntityConfiguration<EggProductionSystem>
{
}
