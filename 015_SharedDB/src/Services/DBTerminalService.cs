/*
 * Saves terminals together with their document template rules and quick locations, and looks
 * terminals up by code or by terminal type code. AddAsync and UpdateAsync both go through
 * _saveAsync. It replaces navigation objects with their key values and requires a terminal type.
 * Then, in one database transaction, it saves the terminal and reconciles both child lists against
 * what is stored for it. The child lists are detached before the terminal is saved, because the
 * sync methods need the terminal's Id. An event is raised only after the commit.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBTerminalService : DBBaseEntityService<Terminal, TerminalFilter>, ITerminalService
{
    private readonly ITerminalRepository _terminalRepository;
    private readonly ITerminalDocumentTemplateRuleRepository _terminalDocumentTemplateRuleRepository;
    private readonly ITerminalQuickLocationRepository _terminalQuickLocationRepository;

    public DBTerminalService(AppDbContext dbContext,
        ITerminalRepository terminalRepository,
        ITerminalDocumentTemplateRuleRepository terminalDocumentTemplateRuleRepository,
        ITerminalQuickLocationRepository terminalQuickLocationRepository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, terminalRepository, entityEventStore)
    {
        _terminalRepository = terminalRepository;
        _terminalDocumentTemplateRuleRepository = terminalDocumentTemplateRuleRepository;
        _terminalQuickLocationRepository = terminalQuickLocationRepository;
    }

    /// <summary>
    /// Uses the repository's generic FindByAsync, passing the Code selector and the value to match;
    /// includes is forwarded unchanged and defaults to null.
    /// </summary>
    public async Task<Terminal> FindByCodeAsync(string code, string[] includes = null!)
    {
        return await _terminalRepository
            .FindByAsync(x => x.Code, code, includes);
    }

    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(
        string terminalTypeCode,
        string[] includes = null!
    )
    {
        return await _terminalRepository.GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
    }

    /// <summary>
    /// The created event carries the Id returned by _saveAsync and is raised after the commit, so a
    /// failure in Raise leaves the terminal saved. Whether the terminal is inserted or updated
    /// depends on terminal.Id inside _saveAsync, not on which of AddAsync or UpdateAsync is called.
    /// </summary>
    public override async Task<Guid> AddAsync(Terminal terminal)
    {
        var result = await _saveAsync(terminal);

        await _entityEventStore.Raise(new EntityCreatedEvent<Terminal, Guid>(result));

        return result;
    }

    public override async Task<Guid> UpdateAsync(Terminal terminal)
    {
        var result = await _saveAsync(terminal);

        await _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(result));

        return result;
    }

    /// <summary>
    /// Throws ArgumentNullException for a null terminal, and also when no terminal type is set
    /// after the keys are copied; both checks happen before any transaction is opened.
    /// </summary>
    private async Task<Guid> _saveAsync(Terminal terminal)
    {
        if (terminal is null)
        {
            throw new ArgumentNullException(nameof(terminal));
        }

        // Each navigation object that is set is replaced by its key. For example, a Location
        // object with Id X becomes LocationId = X and Location = null, so only key values reach
        // the save. A null navigation leaves the existing key untouched.
        if (terminal.EggGrader is not null)
        {
            terminal.EggGraderId = terminal.EggGrader.Id;
            terminal.EggGrader = null;
        }

        if (terminal.ComponentLocation is not null)
        {
            terminal.ComponentLocationId = terminal.ComponentLocation.Id;
            terminal.ComponentLocation = null;
        }

        if (terminal.FinishedProductLocation is not null)
        {
            terminal.FinishedProductLocationId = terminal.FinishedProductLocation.Id;
            terminal.FinishedProductLocation = null;
        }

        if (terminal.Location is not null)
        {
            terminal.LocationId = terminal.Location.Id;
            terminal.Location = null;
        }

        if (terminal.Series is not null)
        {
            terminal.SeriesId = terminal.Series.Id;
            terminal.Series = null;
        }

        if (terminal.TerminalTemplate is not null)
        {
            terminal.TerminalTemplateId = terminal.TerminalTemplate.Id;
            terminal.TerminalTemplate = null;
        }

        if (terminal.TerminalType is not null)
        {
            terminal.TerminalTypeId = terminal.TerminalType.Id;
            terminal.TerminalType = null;
        }

        // This check comes after the keys are copied, so a terminal that carries only the
        // TerminalType object, with TerminalTypeId unset, still passes.
        if (terminal.TerminalTypeId is null)
        {
            throw new ArgumentNullException(nameof(terminal.TerminalTypeId));
        }

        // Everything up to CommitAsync runs in this transaction; any exception rolls it back and
        // is rethrown to the caller.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // A null collection becomes an empty list, which makes the sync delete every stored
            // rule for this terminal. Clearing the collection on the entity means the terminal is
            // saved on its own, and the children are written afterwards with its Id.
            var terminalDocumentTemplateRules = terminal.TerminalDocumentTemplateRules ?? [];
            terminal.TerminalDocumentTemplateRules = null;

            var terminalQuickLocations = terminal.TerminalQuickLocations ?? [];
            terminal.TerminalQuickLocations = null;

            // The entity returned by the repository replaces the local one, so its Id is available
            // to both sync steps and to the return value.
            if (terminal.Id is null)
            {
                terminal = await _terminalRepository.AddAsync(terminal);
            }
            else
            {
                terminal = await _terminalRepository.UpdateAsync(terminal);
            }

            await SyncTerminalDocumentTemplateRules(terminal, terminalDocumentTemplateRules);

            await SyncTerminalQuickLocations(terminal, terminalQuickLocations);

            await transaction.CommitAsync();

            return terminal.Id!.Value;
        }
        catch
        {
            await transaction.RollbackAsync();

            throw;
        }
    }

    /// <summary>
    /// Reconciles the stored rules with the supplied list: supplied rules without an Id are added,
    /// rules with an Id are saved, and stored rules whose Id is not supplied are deleted. For
    /// example, stored A, B, C and supplied B plus a new D give delete A and C, add D, save B.
    /// Deletes run first, then adds, then updates, and each saved rule gets this terminal's Id.
    /// </summary>
    private async Task SyncTerminalDocumentTemplateRules(Terminal terminal,
        List<TerminalDocumentTemplateRule> terminalDocumentTemplateRules)
    {
        var databaseTerminalDocumentTemplateRules = await _terminalDocumentTemplateRuleRepository.GetByAsync(
            x => x.TerminalId,
            terminal.Id!.Value
        );

        var recordsToAdd = terminalDocumentTemplateRules
            .Where(x => x.Id is null)
            .ToList();
        var recordsToUpdate = terminalDocumentTemplateRules
            .Where(x => x.Id is not null)
            .ToList();

        var recordsToDelete = databaseTerminalDocumentTemplateRules
            .ExceptBy(
                recordsToUpdate.Select(x => x.Id),
                cps => cps.Id
            )
            .ToList();
        
        foreach (var recordToDelete in recordsToDelete)
        {
            await _terminalDocumentTemplateRuleRepository.DeleteAsync(recordToDelete);
        }

        foreach (var terminalDocumentTemplateRuleToAdd in recordsToAdd)
        {
            terminalDocumentTemplateRuleToAdd.TerminalId = terminal.Id;

            await SaveTerminalDocumentTemplateRuleAsync(terminalDocumentTemplateRuleToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.TerminalId = terminal.Id;

            await SaveTerminalDocumentTemplateRuleAsync(recordToUpdate);
        }
    }

    /// <summary>
    /// This method is public, so it can also be called outside the sync. It replaces the
    /// DocumentType and PrinterTerminal objects with their keys, then adds the rule when it has no
    /// Id and calls AddOrUpdateAsync otherwise.
    /// </summary>
    public async Task SaveTerminalDocumentTemplateRuleAsync(
        TerminalDocumentTemplateRule terminalDocumentTemplateRules)
    {
        if (terminalDocumentTemplateRules.DocumentType is not null)
        {
            terminalDocumentTemplateRules.DocumentTypeId = terminalDocumentTemplateRules.DocumentType.Id;
            terminalDocumentTemplateRules.DocumentType = null;
        }

        if (terminalDocumentTemplateRules.PrinterTerminal is not null)
        {
            terminalDocumentTemplateRules.PrinterTerminalId = terminalDocumentTemplateRules.PrinterTerminal.Id;
            terminalDocumentTemplateRules.PrinterTerminal = null;
        }

        if (terminalDocumentTemplateRules.Id is null)
        {
            await _terminalDocumentTemplateRuleRepository.AddAsync(terminalDocumentTemplateRules);
        }
        else
        {
            await _terminalDocumentTemplateRuleRepository.AddOrUpdateAsync(terminalDocumentTemplateRules);
        }
    }
    
    /// <summary>
    /// Does the same reconciliation for quick locations: stored records whose Id is absent from the
    /// list are deleted, records without an Id are added, and the rest are saved, all with this
    /// terminal's Id.
    /// </summary>
    private async Task SyncTerminalQuickLocations(Terminal terminal,
        List<TerminalQuickLocation> terminalQuickLocations)
    {
        var databaseTerminalQuickLocations = await _terminalQuickLocationRepository.GetByAsync(
            x => x.TerminalId,
            terminal.Id!.Value
        );

        var recordsToAdd = terminalQuickLocations
            .Where(x => x.Id is null)
            .ToList();
        var recordsToUpdate = terminalQuickLocations
            .Where(x => x.Id is not null)
            .ToList();

        var recordsToDelete = databaseTerminalQuickLocations
            .ExceptBy(
                recordsToUpdate.Select(x => x.Id),
                cps => cps.Id
            )
            .ToList();
        
        foreach (var recordToDelete in recordsToDelete)
        {
            await _terminalQuickLocationRepository.DeleteAsync(recordToDelete);
        }

        foreach (var recordToAdd in recordsToAdd)
        {
            recordToAdd.TerminalId = terminal.Id;

            await SaveTerminalQuickLocationAsync(recordToAdd);
        }

        foreach (var recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.TerminalId = terminal.Id;

            await SaveTerminalQuickLocationAsync(recordToUpdate);
        }
    }

    /// <summary>
    /// Replaces the Location object with its key, then adds the record when Id is null and calls
    /// AddOrUpdateAsync otherwise.
    /// </summary>
    public async Task SaveTerminalQuickLocationAsync(
        TerminalQuickLocation terminalQuickLocation)
    {
        if (terminalQuickLocation.Location is not null)
        {
            terminalQuickLocation.LocationId = terminalQuickLocation.Location.Id;
            terminalQuickLocation.Location = null;
        }

        if (terminalQuickLocation.Id is null)
        {
            await _terminalQuickLocationRepository.AddAsync(terminalQuickLocation);
        }
        else
        {
            await _terminalQuickLocationRepository.AddOrUpdateAsync(terminalQuickLocation);
        }
    }
}
