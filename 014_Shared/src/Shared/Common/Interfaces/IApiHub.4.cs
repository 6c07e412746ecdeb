using CommunityToolkit.Mvvm.Messaging;
using PolyType;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Common.Interfaces;

/// <summary>
///     Interface for the API Hub client with methods to interact with the server.
/// </summary>
[GenerateShape<EggProducerSite>]
[GenerateShape<EggProducerSiteFilter>]
[GenerateShape<PagedResult<EggProducerSite>>]
[GenerateShape<List<EggProducerSite>>]
[GenerateShape<OrderCriterion>]
[GenerateShape<List<OrderCriterion>>]
[GenerateShape<SerializableOrderCriterion>]
[GenerateShape<List<SerializableOrderCriterion>>]
[GenerateShape<Product>]
[GenerateShape<List<Product>>]
public partial interface IApiHub
{
    #region Egg Producer Site Methods
    /// <summary>
    ///     Asynchronous call to retrieve a page of <see cref="EggProducerSite" /> objects. The result includes a list of
    ///     <see cref="EggProducerSite" />, the current page, page size, total count, and total pages.
    /// </summary>
    /// <param name="pageNumber"></param>
    /// <param name="pageSize"></param>
    /// <param name="search"></param>
    /// <param name="filter"></param>
    /// <param name="includes"></param>
    /// <returns></returns>
    Task<PagedResult<EggProducerSite>?> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null);

    /// <summary>
    ///     Asynchronous call to retrieve a list of <see cref="EggProducerSite" /> objects that were added or updated since
    ///     the specified <paramref name="dateTime" />.
    /// </summary>
    /// <param name="dateTime"></param>
    /// <param name="filter"></param>
    /// <param name="includes"></param>
    /// <param name="includeDeleted"></param>
    /// <returns></returns>
    Task<List<EggProducerSite>?> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime,
        EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);

    /// <summary>
    ///     Asynchronous call to retrieve the <see cref="EggProducerSite" /> object that is first in the order given by the
    ///     provided <paramref name="orderCriteria" />.
    /// </summary>
    /// <param name="orderCriteria"></param>
    /// <param name="includes"></param>
    /// <returns></returns>
    Task<EggProducerSite?> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null,
        string[]? includes = null);

    /// <summary>
    ///     Asynchronous call to retrieve the <see cref="EggProducerSite" /> object that is last in the order given by the
    ///     provided <paramref name="orderCriteria" />.
    /// </summary>
    /// <param name="orderCriteria"></param>
    /// <param name="includes"></param>
    /// <returns></returns>
    Task<EggProducerSite?> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null,
        string[]? includes = null);
    #endregion
}
