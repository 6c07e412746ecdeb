using PolyType;
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

[GenerateShape<Role>]
[GenerateShape<List<SerializableOrderCriterion>>]
public interface IApiHub
{
    public Task<Role> Role_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = default, string[]? includes = null);
    public Task<Role> Role_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = default, string[]? includes = null);
    public Task<Role> Role_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = default, string[]? includes = null);
    public Task<Role> Role_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = default, string[]? includes = null);
    public Task<Guid> Role_AddAsync(Role model);
}
