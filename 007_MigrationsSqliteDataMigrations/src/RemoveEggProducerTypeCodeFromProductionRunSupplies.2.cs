using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
    {
    }
}
