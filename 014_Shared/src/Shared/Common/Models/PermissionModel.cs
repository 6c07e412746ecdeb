/*
 * Wraps a Permission for a selectable list: code, name and description are read from it, and only
 * IsSelected holds state of its own, with change notification from the generated property.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

/// <summary>A permission that can be selected for a role.</summary>
public partial class PermissionModel(Permission permission) : ObservableObject
{
    public Permission Permission { get; } = permission;

    public string Code => Permission.Code;

    public string Name => Permission.Name;

    public string Description => Permission.Description;

    [ObservableProperty]
    public partial bool IsSelected { get; set; }
}
