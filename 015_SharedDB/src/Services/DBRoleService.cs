/*
 * Saves a role together with its permission codes in one transaction and raises a created or
 * updated event afterwards. AddAsync and UpdateAsync both delegate to InternalSaveAsync. It
 * detaches the role's collections, saves the role row, then reconciles the RolePermission rows
 * against the requested codes through SyncRolePermissions.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBRoleService(
    AppDbContext dbContext,
    IRolePermissionRepository rolePermissionRepository,
    IRoleRepository roleRepository,
    IEntityEventStore entityEventStore) : DBBaseEntityService<Role, RoleFilter>(dbContext, roleRepository, entityEventStore), IRoleService
{
    private readonly IRolePermissionRepository _rolePermissionRepository = rolePermissionRepository;
    private readonly IRoleRepository _roleRepository = roleRepository;

    /// <summary>
    /// Whether a row is inserted or updated is decided by role.Id inside InternalSaveAsync, not by
    /// which public method is called; the event fires only after the save and any owned commit
    /// succeed.
    /// </summary>
    public override async Task<Guid> AddAsync(Role role)
    {
        var result = await InternalSaveAsync(role);
        await _entityEventStore.Raise(new EntityCreatedEvent<Role, Guid>(result));
        return result;
    }

    public override async Task<Guid> UpdateAsync(Role role)
    {
        var result = await InternalSaveAsync(role);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Role, Guid>(result));
        return result;
    }

    private async Task<Guid> InternalSaveAsync(
        Role role)
    {
        // Starts a transaction only when none is active, so inside a caller's transaction the
        // commit and rollback stay with that caller; otherwise the variable is null and both steps
        // are skipped.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync() : null;

        try
        {
            role.UserRoles = null;
            // A null RolePermissions list becomes empty, which makes SyncRolePermissions delete
            // every existing permission of the role; UserRoles is cleared and not saved back.
            var rolePermissions = role.RolePermissions ?? [];
            role.RolePermissions = null;

            // The role is replaced by the repository's result, and the Id read at the return comes
            // from that object.
            if (!role.Id.HasValue) role = await _roleRepository.AddAsync(role);
            else role = await _roleRepository.UpdateAsync(role);

            await SyncRolePermissions(role, rolePermissions);

            if (transaction != null)
                await transaction.CommitAsync();

            return role.Id!.Value;
        }
        catch
        {
            if (transaction != null)
                await transaction.RollbackAsync();

            throw;
        }
    }


    private async Task SyncRolePermissions(
        Role role,
        List<RolePermission> rolePermissions)
    {
        var roleId = role.Id!.Value;
        var existingRolePermissions = await _rolePermissionRepository.GetByAsync(x => x.RoleId, roleId);

        // Codes are trimmed, blanks dropped and duplicates collapsed, and matching is
        // case-sensitive. Example: existing A and B with requested " B " and C deletes A, adds C
        // and keeps B.
        var desiredPermissionCodes = rolePermissions
            .Select(x => x.PermissionCode.Trim())
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .ToHashSet();

        var currentPermissionCodes = existingRolePermissions
            .Select(x => x.PermissionCode)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .ToHashSet();

        var permissionsToDelete = existingRolePermissions
            .Where(x => !desiredPermissionCodes.Contains(x.PermissionCode))
            .ToList();

        var permissionCodesToAdd = desiredPermissionCodes
            .Where(x => !currentPermissionCodes.Contains(x))
            .ToList();

        foreach (var existingRolePermission in permissionsToDelete)
            await _rolePermissionRepository.DeleteAsync(existingRolePermission);

        foreach (var permissionCode in permissionCodesToAdd)
        {
            var rolePermission = new RolePermission
            {
                RoleId = roleId,
                PermissionCode = permissionCode,
                Role = null
            };

            await _rolePermissionRepository.AddAsync(rolePermission);
        }
    }
}
