/*
 * Saves terminal templates together with their screens. AddAsync and UpdateAsync both call
 * _saveAsync, which saves the template and then reconciles its screen list with the stored
 * screens, all in one transaction. Each then raises a created or updated event carrying the
 * template Id after the commit. The screen list is detached before the template is saved, so the
 * screens are written afterwards with the template's Id.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalTemplateService : DBBaseEntityService<TerminalTemplate>, ITerminalTemplateService
{
    private readonly ITerminalTemplateRepository _terminalTemplateRepository;
    private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;

    public DBTerminalTemplateService(AppDbContext dbContext,
        ITerminalTemplateRepository terminalTemplateRepository,
        ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, terminalTemplateRepository, entityEventStore)
    {
        _terminalTemplateRepository = terminalTemplateRepository;
        _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
    }

    /// <summary>
    /// Whether the template is inserted or updated depends on whether its Id is null inside
    /// _saveAsync, not on which method is called. The event is raised only after the commit, so a
    /// failure in Raise leaves the template saved.
    /// </summary>
    public override async Task<Guid> AddAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _saveAsync(terminalTemplate);

        await _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(result));

        return result;
    }

    public override async Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _saveAsync(terminalTemplate);

        await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(result));

        return result;
    }

    /// <summary>
    /// Any exception from the template save or the screen sync rolls back the transaction and is
    /// rethrown. A null screen list is treated as empty, which deletes every stored screen of the
    /// template.
    /// </summary>
    private async Task<Guid> _saveAsync(TerminalTemplate terminalTemplate)
    {
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            var terminalTemplateScreens = terminalTemplate.TerminalTemplateScreens ?? [];
            terminalTemplate.TerminalTemplateScreens = null;

            // The entity returned by the repository replaces the local one, so the template's Id,
            // new or existing, reaches the sync and the return value.
            if (terminalTemplate.Id is null)
            {
                terminalTemplate = await _terminalTemplateRepository.AddAsync(terminalTemplate);
            }
            else
            {
                terminalTemplate = await _terminalTemplateRepository.UpdateAsync(terminalTemplate);
            }

            await SyncTerminalTemplateScreens(terminalTemplate, terminalTemplateScreens);

            await transaction.CommitAsync();

            return terminalTemplate.Id!.Value;
        }
        catch
        {
            await transaction.RollbackAsync();

            throw;
        }
    }

    /// <summary>
    /// Takes the result of GetAllAsync(null, false) and keeps, in memory, the screens whose
    /// TerminalTemplateId matches this template. Stored screens whose Id is not supplied are
    /// deleted first, then screens without an Id are added, and then those with an Id are updated.
    /// For example, stored S1, S2 and supplied S2 plus a new screen give delete S1, add the new
    /// screen, update S2.
    /// </summary>
    private async Task SyncTerminalTemplateScreens(TerminalTemplate terminalTemplate,
        List<TerminalTemplateScreen> terminalTemplateScreens)
    {
        var databaseTerminalTemplateScreens = (await _terminalTemplateScreenRepository.GetAllAsync(null, false)).Where(tts =>
            tts.TerminalTemplateId == terminalTemplate.Id
        ).ToList();

        var terminalTemplateScreensToAdd = terminalTemplateScreens
            .Where(x => x.Id is null)
            .ToList();
        var terminalTemplateScreensToUpdate = terminalTemplateScreens
            .Where(x => x.Id is not null)
            .ToList();

        var terminalTemplateScreensToDelete = databaseTerminalTemplateScreens
            .ExceptBy(
                terminalTemplateScreensToUpdate.Select(x => x.Id),
                cps => cps.Id
            )
            .ToList();

        foreach (var terminalTemplateScreenToDelete in terminalTemplateScreensToDelete)
        {
            await _terminalTemplateScreenRepository.DeleteAsync(terminalTemplateScreenToDelete);
        }

        foreach (var terminalTemplateScreenToAdd in terminalTemplateScreensToAdd)
        {
            terminalTemplateScreenToAdd.TerminalTemplateId = terminalTemplate.Id;

            await SaveTerminalTemplateScreenAsync(terminalTemplateScreenToAdd);
        }

        foreach (var terminalTemplateScreenToUpdate in terminalTemplateScreensToUpdate)
        {
            terminalTemplateScreenToUpdate.TerminalTemplateId = terminalTemplate.Id;

            await SaveTerminalTemplateScreenAsync(terminalTemplateScreenToUpdate);
        }
    }

    /// <summary>
    /// Copies TerminalScreen.Id into TerminalScreenId only when no key is already set, so an
    /// existing key takes precedence over the object. The TerminalScreen object is cleared in every
    /// case, and the entity returned by the repository is passed back.
    /// </summary>
    private async Task<TerminalTemplateScreen> SaveTerminalTemplateScreenAsync(
        TerminalTemplateScreen terminalTemplateScreen)
    {
        if (terminalTemplateScreen.TerminalScreen is not null)
        {
            if (terminalTemplateScreen.TerminalScreenId is null)
            {
                terminalTemplateScreen.TerminalScreenId = terminalTemplateScreen.TerminalScreen.Id;
            }
        }

        terminalTemplateScreen.TerminalScreen = null;

        if (terminalTemplateScreen.Id is null)
        {
            terminalTemplateScreen = await _terminalTemplateScreenRepository.AddAsync(terminalTemplateScreen);
        }
        else
        {
            terminalTemplateScreen = await _terminalTemplateScreenRepository.UpdateAsync(terminalTemplateScreen);
        }

        return terminalTemplateScreen;
    }
}
