/*
 * Defines the per-entity contract that the import and export services drive: a column list plus
 * loading, row matching and batch saving. A helper picks a mapping by the property its selector
 * reads.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace Shared.ImportExport;

public abstract class MappingConfiguration<T>
{
    public required List<MappingItem<T>> Mappings { get; init; }
    public abstract string SheetLabel { get; }
    public abstract Task<List<T>> GetAll();
    public abstract Task<T?> Find(IDictionary<string, string> rowData);
    public abstract Task<SaveManyResult> Save(List<T> items);

    public List<MappingItem<T>> GetRequiredMappings()
    {
        // Required mappings are those whose column must exist in the header row and be filled in
        // every imported row.
        return Mappings.Where(m => m.IsRequired).ToList();
    }

    public MappingItem<T>? FindMappingByProperty<P>(Expression<Func<T, P>> propertySelector)
    {
        // Obter o MemberInfo da propriedade escolhida
        MemberExpression? rootBody = propertySelector.Body as MemberExpression;
        // A selector that returns a value type, such as x => x.IsActive typed to object, is
        // wrapped in a Convert node, so the member access is taken from its operand.
        if (rootBody == null && propertySelector.Body is UnaryExpression unary && unary.Operand is MemberExpression operand)
            rootBody = operand;
        if (rootBody == null)
            throw new ArgumentException("The selector must be a member access lambda expression, such as 'x => x.Property'.", nameof(propertySelector));

        var member = rootBody.Member;
        if (member is not PropertyInfo propertyInfo)
            throw new ArgumentException("The selector must access a property.", nameof(propertySelector));

        // Procurar MappingItem comparando só o nome da propriedade retornada
        return Mappings.FirstOrDefault(item =>
        {
            // garante que o body é MemberExpression
            MemberExpression? mappedProductProp = item.ExportSelector.Body as MemberExpression;
            if (mappedProductProp == null && item.ExportSelector.Body is UnaryExpression unary  &&
                unary.Operand is MemberExpression memberExpr)
                mappedProductProp = memberExpr;
            // Matches by property name only and returns the first mapping in list order, or null
            // when none matches. Selectors that are not plain member accesses never match.
            return mappedProductProp?.Member.Name == propertyInfo.Name;
        });
    }
}

public class MappingItem<T>
{
    public required string ColumnHeader { get; set; }
    public required Expression<Func<T, object>> ExportSelector { get; set; }
    public Func<T, string, Task>? PropertySetter { get; set; }
    public bool IsRequired { get; set; } = false;
    public object? DefaultValue { get; set; } = null;
}
