/*
 * Keeps a terminal's stored printers in line with a list of printer names, inside one transaction.
 * Records are matched by Name only: stored names missing from the list are deleted, listed names
 * not yet stored are added, and the rest are left as they are.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.DB.Services;

public class DBTerminalPrinterService : DBBaseEntityService<TerminalPrinter>, ITerminalPrinterService
{
    protected readonly ITerminalPrinterRepository _terminalPrinterRepository;

    public DBTerminalPrinterService(AppDbContext dbContext, ITerminalPrinterRepository terminalPrinterRepository, IEntityEventStore entityEventStore) : base(dbContext, terminalPrinterRepository, entityEventStore)
    {
        _terminalPrinterRepository = terminalPrinterRepository;
    }

    public async Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers)
    {
        using IDbContextTransaction transaction = await _dbContext.Database.BeginTransactionAsync();
        try
        {
            var currentPrinterRecords = await _terminalPrinterRepository.GetByAsync(x => x.TerminalId, terminalId);

            // Example: stored {A,B} with printers [B,C] deletes A and adds C. Matching is exact
            // string equality, and a new name listed twice is added twice.
            var recordsToDelete = currentPrinterRecords.Where(tp => !printers.Contains(tp.Name)).ToList();
            var currentPrinterNames = currentPrinterRecords.Select(tp => tp.Name).ToList();
            var terminalPrintersToAdd = printers.Where(p => !currentPrinterNames.Contains(p))
                .Select(p => new TerminalPrinter
                {
                    TerminalId = terminalId,
                    Name = p
                })
                .ToList();

            foreach (var recordToDelete in recordsToDelete)
            {
                await _terminalPrinterRepository.DeleteAsync(recordToDelete);
            }

            foreach (var terminalPrinterToAdd in terminalPrintersToAdd)
            {
                await _terminalPrinterRepository.AddAsync(terminalPrinterToAdd);
            }

            await transaction.CommitAsync();
            // Read again after commit, so the result is the stored list after the changes.
            return await _terminalPrinterRepository.GetByAsync(x => x.TerminalId, terminalId);
        }
        catch
        {
            // Any failure undoes every delete and add made so far before rethrowing.
            await transaction.RollbackAsync();
            throw;
        }
    }
}
