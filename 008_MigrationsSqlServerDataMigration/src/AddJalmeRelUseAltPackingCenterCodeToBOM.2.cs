#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260512102100_AddJalmeRelUseAltPackingCenterCodeToBOM")]
public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
{
}
