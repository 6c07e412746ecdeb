using System;
using PolyType;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Common.MessagePack;

/// <summary>
/// Type-shape provider.
/// </summary>
[GenerateShapeFor<Interfaces.IApiHub>]
[GenerateShapeFor(typeof(object))]
[GenerateShapeFor(typeof(object[]))]
[GenerateShapeFor<EggProducerSite>]
[GenerateShapeFor<EggProducerSiteFilter>]
[GenerateShapeFor<PaginatedResult<EggProducerSite>>]
[GenerateShapeFor<List<EggProducerSite>>]
[GenerateShapeFor<SerializableOrderCriterion>]
[GenerateShapeFor<List<SerializableOrderCriterion>>]
[GenerateShapeFor<Product>]
[GenerateShapeFor<List<Product>>]
[GenerateShapeFor<Role>]
public partial class MessagePackWitness;
