/*
 * Saves terminal templates together with their screen entries. AddAsync and UpdateAsync both call
 * _saveAsync and then raise a created or updated event with the template id. _saveAsync detaches
 * the TerminalTemplateScreens list and stores the template. It then reconciles the stored screen
 * rows against the detached list through SyncTerminalTemplateScreens. That method deletes rows and
 * passes each added or updated row to SaveTerminalTemplateScreenAsync. Unlike the other services,
 * _saveAsync always begins its own transaction rather than checking for an active one.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class TerminalTemplateService :
        DBBaseEntityService<TerminalTemplate>,
        ITerminalTemplateService
    {
        private readonly ITerminalTemplateRepository _terminalTemplateRepository;
        private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;

        public TerminalTemplateService(
            AppDbContext dbContext,
            ITerminalTemplateRepository terminalTemplateRepository,
            ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
            IEntityEventStore entityEventStore
        ) : base(dbContext, terminalTemplateRepository, entityEventStore)
        {
            _terminalTemplateRepository = terminalTemplateRepository;

            _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
        }


        /// <summary>
        /// Repository add versus update is chosen by Id inside _saveAsync. This override only fixes
        /// the event as created.
        /// </summary>
        public override async Task<Guid> AddAsync(TerminalTemplate terminalTemplate)
        {
            Guid result = await _saveAsync(terminalTemplate);
            await _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate)
        {
            Guid result = await _saveAsync(terminalTemplate);
            await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(result));
            return result;
        }

        /// <summary>
        /// The template write and the whole screen sync commit or roll back together. No
        /// transaction may already be active on the context, since EF Core refuses to begin a
        /// second one.
        /// </summary>
        private async Task<Guid> _saveAsync(TerminalTemplate terminalTemplate)
        {
            using IDbContextTransaction transaction = await _dbContext.Database.BeginTransactionAsync();
            try
            {

                // A null list counts as empty, which makes SyncTerminalTemplateScreens delete
                // every stored screen of this template.
                List<TerminalTemplateScreen> terminalTemplateScreens = terminalTemplate.TerminalTemplateScreens ?? [];
                // Cleared so the template is written without its screens. The screens are saved
                // one by one afterwards, with the template id set on each.
                terminalTemplate.TerminalTemplateScreens = null;
                if (terminalTemplate.Id == null)
                {
                    terminalTemplate = await _terminalTemplateRepository.AddAsync(terminalTemplate);
                }
                else
                {
                    terminalTemplate = await _terminalTemplateRepository.UpdateAsync(terminalTemplate);
                }

                // Runs after the template save because new screens need the template Id that the
                // repository returned.
                await SyncTerminalTemplateScreens(terminalTemplate, terminalTemplateScreens);

                await transaction.CommitAsync();
                return terminalTemplate.Id.Value;
            }
            catch
            {
                await transaction.RollbackAsync();
                throw;
            }
        }

        private async Task SyncTerminalTemplateScreens(TerminalTemplate terminalTemplate, List<TerminalTemplateScreen> terminalTemplateScreens)
        {
            // Loads all screen rows and filters them by TerminalTemplateId in memory to find the
            // ones stored for this template.
            List<TerminalTemplateScreen> currentTerminalTemplateScreens = (await _terminalTemplateScreenRepository.GetAllAsync())
                .Where(tts => tts.TerminalTemplateId == terminalTemplate.Id)
                .ToList();
            // Incoming entries are split by Id: entries without an Id are new, and entries with an
            // Id are updates.
            List<TerminalTemplateScreen> terminalTemplateScreensToAdd = terminalTemplateScreens.Where(ps => !ps.Id.HasValue).ToList();
            List<TerminalTemplateScreen> terminalTemplateScreensToUpdate = terminalTemplateScreens.Where(ps => ps.Id.HasValue).ToList();
            // Stored rows whose Id matches no incoming entry are removed. Example: stored rows {1,
            // 2, 3} with incoming Ids 2 and 3 plus one entry without an Id delete row 1, update
            // rows 2 and 3 and add the new entry.
            List<TerminalTemplateScreen> terminalTemplateScreensToRemove = currentTerminalTemplateScreens
                .ExceptBy(terminalTemplateScreensToUpdate.Select(ps => ps.Id), cps => cps.Id)
                .ToList();

            foreach (TerminalTemplateScreen item in terminalTemplateScreensToRemove)
            {
                await _terminalTemplateScreenRepository.DeleteAsync(item);
            }

            foreach (TerminalTemplateScreen terminalTemplateScreenToSave in terminalTemplateScreensToAdd)
            {
                // Every entry is pointed at this template, so an incoming entry carrying another
                // TerminalTemplateId is moved here.
                terminalTemplateScreenToSave.TerminalTemplateId = terminalTemplate.Id;
                await SaveTerminalTemplateScreenAsync(terminalTemplateScreenToSave);
            }

            foreach (TerminalTemplateScreen terminalTemplateScreenToSave in terminalTemplateScreensToUpdate)
            {
                // Updated entries get the same template id before being saved.
                terminalTemplateScreenToSave.TerminalTemplateId = terminalTemplate.Id;
                await SaveTerminalTemplateScreenAsync(terminalTemplateScreenToSave);
            }
        }

        private async Task<TerminalTemplateScreen> SaveTerminalTemplateScreenAsync(TerminalTemplateScreen terminalTemplateScreen)
        {
            // The foreign key is filled from a loaded TerminalScreen only when TerminalScreenId is
            // empty. An id that is already set wins over the navigation.
            if (terminalTemplateScreen.TerminalScreen != null)
            {
                if (!terminalTemplateScreen.TerminalScreenId.HasValue)
                {
                    terminalTemplateScreen.TerminalScreenId = terminalTemplateScreen.TerminalScreen.Id;
                }
            }
            // The navigation is always cleared, so only TerminalScreenId is written.
            terminalTemplateScreen.TerminalScreen = null;
            // Adds or updates according to the entry's own Id and returns the entity the
            // repository gave back.
            if (terminalTemplateScreen.Id == null)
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
}
