#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional


using Data.Context.DbContexts;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260421161937_CreateEggProducerSite")]
public partial class CreateEggProducerSite : Migration
{
}
