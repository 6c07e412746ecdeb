/*
 * Represents one TerminalTemplateScreen entity, the item type TerminalTemplateModel keeps in its
 * screen collection. SortOrder and the TerminalScreen reference are writable. The ids are read
 * straight from the entity.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class TerminalTemplateScreenModel(TerminalTemplateScreen terminalTemplateScreen) : BaseEntityModel<TerminalTemplateScreen, TerminalTemplateScreenModel>(terminalTemplateScreen), IFactory<TerminalTemplateScreen, TerminalTemplateScreenModel>
{
    public TerminalTemplateScreenModel() : this(new TerminalTemplateScreen())
    {
    }
    /// <summary>
    /// Static factory for IFactory; it wraps the given entity as is.
    /// </summary>
    public static TerminalTemplateScreenModel New(TerminalTemplateScreen e) => new(e);

    public Guid? Id => _entity.Id;

    /// <summary>
    /// No setter here, so this id changes only on the entity itself.
    /// </summary>
    public Guid? TerminalTemplateId => _entity.TerminalTemplateId;
    public Guid? TerminalScreenId => _entity.TerminalScreenId;
    public int SortOrder
    {
        get => _entity.SortOrder;
        set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
    }
    public TerminalScreen? TerminalScreen
    {
        get => _entity.TerminalScreen;
        set
        {
            // Setting the screen also sets TerminalScreenId from value?.Id: a screen with Id X
            // stores X, and null clears the id along with the reference.
            SetProperty(_entity.TerminalScreen, value, _entity, (u, n) => u.TerminalScreen = n);
            SetProperty(_entity.TerminalScreenId, value?.Id, _entity, (u, n) => u.TerminalScreenId = n, nameof(TerminalScreen));
        }
    }

}
