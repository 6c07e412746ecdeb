/*
 * Ties this part of a partial EF Core migration to AppDbContext through its attributes and gives
 * it a public parameterless constructor.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments

using Microsoft.EntityFrameworkCore.Migrations;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260428112915_CreateOfflineShipments")]
    public partial class CreateOfflineShipments : Migration
    {
        /// <summary>
        /// The body is empty, so only the base Migration constructor runs.
        /// </summary>
        public CreateOfflineShipments()
        {
        }
    }
}
