using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBUserRepository : DBBaseEntityRepository<User>, IUserRepository
{
    public DBUserRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Username,
            c => c.Name
        ];
    }

    /// <summary>
    /// True when another active user (not userId) already has this PIN code.
    /// </summary>
    public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId)
    {
        return await Query().AnyAsync(u => u.PinCode == pinCode && (userId == null || u.Id != userId));
    }
}
