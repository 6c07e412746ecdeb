using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public partial interface IApiHub
{
    Task<SaveManyResult> Customer_SaveManyAsync(List<Customer> customers);
}
