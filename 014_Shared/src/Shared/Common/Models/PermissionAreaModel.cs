using System.Collections.ObjectModel;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

/// <summary>A permission area with its permissions, for choosing a role's permissions.</summary>
public class PermissionAreaModel(PermissionArea permissionArea)
{
    public PermissionArea PermissionArea { get; } = permissionArea;

    public PermissionAreaCode Code => PermissionArea.Code;

    public string Name => PermissionArea.Name;

    public ObservableCollection<PermissionModel> Permissions { get; } = [];
}
