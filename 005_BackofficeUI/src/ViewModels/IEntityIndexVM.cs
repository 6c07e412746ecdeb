using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// An index screen's view model over one entity: the columns EntityIndexControl shows (its rows are the
/// view model's Items, of the entity or of its model).
/// </summary>
public interface IEntityIndexVM<TEntity> where TEntity : BaseEntity, new()
{
    ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }
}
