#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable IDE1006

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260406114732_InsertSanovoEggGraderType")]
public partial class InsertSanovoEggGraderType : Migration
{
}
