#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

#region A

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
public partial class RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader : Microsoft.EntityFrameworkCore.Migrations.Migration
{
}

#endregion A
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
