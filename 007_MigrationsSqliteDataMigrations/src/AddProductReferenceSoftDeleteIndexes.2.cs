#pragma warning disable CA1014
#pragma warning disable CS1591
#pragma warning disable CA1861
#pragma warning disable MA0048
#pragma warning disable SA1649
#pragma warning disable SA1601
#pragma warning disable SA1405



#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using Data.Context.DbContexts;
namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddProductReferenceSoftDeleteIndexes : Migration
    {
    }
}
