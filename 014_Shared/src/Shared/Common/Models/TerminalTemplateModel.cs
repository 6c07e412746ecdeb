/*
 * Exposes a TerminalTemplate entity together with its screens. When the model is built,
 * SyncCollection fills an ObservableCollection of TerminalTemplateScreenModel from the entity's
 * screen list.
 */
using Shared.Common.Entities;
using System.Collections.ObjectModel;


namespace Shared.Common.Models;

public class TerminalTemplateModel : BaseEntityModel<TerminalTemplate, TerminalTemplateModel>, IFactory<TerminalTemplate, TerminalTemplateModel>
{
    public TerminalTemplateModel() : this(new TerminalTemplate())
    {

    }

    public TerminalTemplateModel(TerminalTemplate terminalTemplate) : base(terminalTemplate)
    {
        // A template with no screen list gets an empty one here, so SyncCollection is never handed
        // null. The TerminalTemplateScreens initializer has already run by this point, so the
        // target collection exists too.
        terminalTemplate.TerminalTemplateScreens ??= [];
        SyncCollection<TerminalTemplateScreen, TerminalTemplateScreenModel>(terminalTemplate.TerminalTemplateScreens, TerminalTemplateScreens, null, null);
    }

    public ObservableCollection<TerminalTemplateScreenModel> TerminalTemplateScreens { get; } = [];

    /// <summary>
    /// Static factory required by IFactory; it only wraps the given entity.
    /// </summary>
    public static TerminalTemplateModel New(TerminalTemplate e) => new(e);


    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
}
