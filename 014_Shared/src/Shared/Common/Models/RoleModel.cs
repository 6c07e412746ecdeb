/*
 * Wraps a Role entity for the model layer. Scalar properties read from the entity and write back
 * to it through SetProperty. The constructor hands the entity's role-permission list to
 * SyncCollection together with the observable RolePermissions collection. Permissions is
 * recomputed on each read.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Common.Models
{
    public class RoleModel : BaseEntityModel<Shared.Common.Entities.Role>
    {
        public RoleModel() : this(new Role())
        {
        }

        public System.Collections.ObjectModel.ObservableCollection<RolePermission> RolePermissions { get; } = new System.Collections.ObjectModel.ObservableCollection<RolePermission>();

        public RoleModel(Role entity) : base(entity)
        {
            // A null entity list is replaced with an empty one before the SyncCollection call, so
            // that call always receives a collection.
            entity.RolePermissions ??= [];
            SyncCollection(entity.RolePermissions, RolePermissions);
        }

        public Guid? Id => _entity.Id;

        #region Domain Properties Mapped from Role Entity

        public string Name { get => _entity.Name; set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n); }
        public bool IsActive { get => _entity.IsActive; set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n); }
        public bool IsSystemRole { get => _entity.IsSystemRole; set => SetProperty(_entity.IsSystemRole, value, _entity, (u, n) => u.IsSystemRole = n); }
        public bool HasAllPermissions { get => _entity.HasAllPermissions; set => SetProperty(_entity.HasAllPermissions, value, _entity, (u, n) => u.HasAllPermissions = n); }

        public List<Permission> Permissions
        {
            get
            {
                // Each read builds a new list with one entry per RolePermission, so editing the
                // returned list changes neither the role nor RolePermissions.
                if (!HasAllPermissions) return [.. RolePermissions.Select((RolePermission rp) => rp.Permission)];
                // When HasAllPermissions is true, the contents of RolePermissions are ignored
                // entirely.
                return Permission.List();
            }
        }
        #endregion
    }
}
