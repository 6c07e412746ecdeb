/*
 * Walks each include path breadth-first over the loaded graph, one path segment per level. At
 * every level, a list held by the named property has its soft-deleted BaseDbEntity items removed
 * in place, and the items that remain become the nodes of the next level. Single references are
 * followed but never removed, and a segment that a node's type lacks simply ends that branch.
 */
using System.Collections;
using System.Reflection;
using Shared.Common.Entities;

namespace Shared.DB.Util;

/// <summary>
/// Works on graphs read with include paths: soft-deleted rows are taken out of the collections the
/// paths name, so an include never shows a child that was deleted.
/// </summary>
public static class EntityGraphUtil
{
    public static void RemoveDeletedChildren(IEnumerable<object> roots, string[] includes)
    {
        var rootList = roots.Where(r => r != null).ToList();
        foreach (var include in includes.Where(i => !string.IsNullOrWhiteSpace(i)))
        {
            // A path such as "Lines.Allocations" first prunes each root's Lines, then the
            // Allocations of the lines that remain.
            RemoveDeleted(rootList, include.Split('.'), 0);
        }
    }

    private static void RemoveDeleted(List<object> nodes, string[] path, int depth)
    {
        if (depth >= path.Length || nodes.Count == 0) return;

        var next = new List<object>();
        foreach (var node in nodes)
        {
            var property = node.GetType().GetProperty(path[depth], BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanRead) continue;

            var value = property.GetValue(node);
            if (value is IList list && value is not string)
            {
                // Removing from the end keeps RemoveAt from shifting items that have not been
                // checked yet.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i] is BaseDbEntity { IsDeleted: true })
                    {
                        list.RemoveAt(i);
                    }
                }
                // Only the survivors are walked further, so children of a removed item are left as
                // they are.
                next.AddRange(list.Cast<object>().Where(x => x != null));
            }
            else if (value != null)
            {
                next.Add(value);
            }
        }

        RemoveDeleted(next, path, depth + 1);
    }
}
