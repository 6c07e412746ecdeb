/*
 * Positional record that pairs a Product with a ProductPackaging for passing together.
 */
using Shared.Common.Entities;

namespace Shared.Common.Dtos;

public sealed record ProductWithPackaging(Product Product, ProductPackaging Packaging);
