/*
 * Applies the shared base configuration to EggGrade unchanged.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class EggGradeConfiguration : BaseEntityConfiguration<EggGrade>
{
}
