/*
 * Gives a User entity an editable model: Username, Email, the flags and the other scalar fields
 * pass through SetProperty to the entity. The entity's UserRoles are copied into an
 * ObservableCollection when the model is built. Roles and ActiveRoles are worked out again from
 * that collection on each read.
 */
using Shared.Common.Entities;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;

public class UserModel : BaseEntityModel<User>
{
    public UserModel() : this(new User())
    {

    }

    public UserModel(User entity) : base(entity)
    {
        // A user with no role list gets an empty one, so SyncCollection is never handed null.
        // Unlike TerminalTemplateModel, the collection holds UserRole entities rather than wrapped
        // models.
        entity.UserRoles ??= [];
        SyncCollection<UserRole>(entity.UserRoles, UserRoles, null);
    }

    public ObservableCollection<UserRole> UserRoles { get; } = [];

    public Guid? Id => _entity.Id;

    public string Username
    {
        get => _entity.Username;
        set => SetProperty(_entity.Username, value, _entity, (u, n) => u.Username = n);
    }
    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
    public string Email
    {
        get => _entity.Email;
        set => SetProperty(_entity.Email, value, _entity, (u, n) => u.Email = n);
    }
    /// <summary>
    /// Passed to and from the entity unchanged; this model does no hashing or checking of its own.
    /// </summary>
    public string Password
    {
        get => _entity.Password;
        set => SetProperty(_entity.Password, value, _entity, (u, n) => u.Password = n);
    }
    public string? PinCode
    {
        get => _entity.PinCode;
        set => SetProperty(_entity.PinCode, value, _entity, (u, n) => u.PinCode = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
    public bool IsSuperAdmin
    {
        get => _entity.IsSuperAdmin;
        set => SetProperty(_entity.IsSuperAdmin, value, _entity, (u, n) => u.IsSuperAdmin = n);
    }
    public bool IsSystemUser
    {
        get => _entity.IsSystemUser;
        set => SetProperty(_entity.IsSystemUser, value, _entity, (u, n) => u.IsSystemUser = n);
    }


    /// <summary>
    /// Built anew on each read, skipping links whose Role is null. With three links where one has
    /// no Role, two roles come back. Changing the returned list does not change UserRoles.
    /// </summary>
    public List<Role> Roles => [.. UserRoles.Where(rp => rp.Role != null).Select(rp => rp.Role!)];

    /// <summary>
    /// Filters Roles further by IsActive: if one of those two roles is inactive, one role is
    /// returned.
    /// </summary>
    public List<Role> ActiveRoles => [.. Roles.Where(r => r.IsActive)];

}
