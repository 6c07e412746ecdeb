/*
 * Declares an Entity Framework Core migration class with an empty public constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations;

public partial class InsertSanovoEggGraderType : Migration
{
    /// <summary>
    /// Takes no parameters and runs no code of its own.
    /// </summary>
    public InsertSanovoEggGraderType()
    {
    }
}
