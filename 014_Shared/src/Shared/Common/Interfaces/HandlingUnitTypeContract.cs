using System.ComponentModel.DataAnnotations;
using Shared.Common.Common;
using Shared.Common.Entities;
using PolyType;

namespace Shared.Common.Interfaces;

#pragma warning disable CS1591

[GenerateShapeFor<ProductHandlingUnitTypeMapping>]
[GenerateShapeFor<PaginatedResult<ProductHandlingUnitTypeMapping>>]
[GenerateShapeFor<List<ProductHandlingUnitTypeMapping>>]
partial class ProductLogistics_HandlingUnitTypeShapeGenerationContext;

/// <summary>
/// API contract interface for HandlingUnitType operations.
/// </summary>
[GenerateShape]
public partial interface IApiHub
{
  /// <summary>
  /// Retrieves handling unit types updated since the specified datetime.
  /// </summary>
  /// <param name="dateTime">Date time</param>
  /// <param name="includes">Include fields</param>
  /// <param name="includeDeleted">Include deleted handling unit types</param>
  /// <returns>List of updated handling unit types</returns>
  Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null!, bool includeDeleted = false); // GenApiHub

  /// <summary>
  /// Retrieves paginated handling unit types with filters.
  /// </summary>
  /// <param name="pageNumber">Current page number</param>
  /// <param name="pageSize">Number of items per page</param>
  /// <param name="search">Search term</param>
  /// <param name="includes">Include fields</param>
  Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string search = null!, string[] includes = null!); // GenApiHub

  /// <summary>
  /// Creates a new product handling unit type mapping.
  /// </summary>
  /// <param name="productHandlingUnitTypeMapping">Product handling unit type mapping to create</param>
  Task<Guid> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping); // GenApiHub

  /// <summary>
  /// Updates an existing product handling unit type mapping.
  /// </summary>
  /// <param name="productHandlingUnitTypeMapping">Product handling unit type mapping to update</param>
  Task<Guid> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping); // GenApiHub

  /// <summary>
  /// Deletes a product handling unit type mapping.
  /// </summary>
  /// <param name="productHandlingUnitTypeMapping">Product handling unit type mapping to delete</param>
  Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping); // GenApiHub
}
