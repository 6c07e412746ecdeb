/*
 * Handles user records and their role assignments. AddAsync and UpdateAsync both call
 * InternalSaveAsync, then raise a created or updated event carrying the saved id.
 * InternalSaveAsync detaches the UserRoles collection, saves the user through the user repository,
 * and then brings the stored role links in line with the detached list through SyncUserRoles. All
 * of this runs in one transaction, which InternalSaveAsync opens only when none is already active.
 * Lookups by username and by pin code each match a single property through the repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBUserService : DBBaseEntityService<User>, IUserService
    {
        private readonly IUserRepository _userRepository;
        private readonly IUserRoleRepository _userRoleRepository;


        public DBUserService(
            AppDbContext dbContext,
            IEntityEventStore entityEventStore,
            IUserRepository userRepository,
            IUserRoleRepository userRoleRepository
        ) : base(
                dbContext,
                userRepository,
                entityEventStore
            )
        {
            _userRepository = userRepository;
            _userRoleRepository = userRoleRepository;
        }


        /// <summary>
        /// Matches Username and passes includes through to the repository.
        /// </summary>
        public async Task<User> FindByUsernameAsync(string username, string[]? includes = null) =>
            await _userRepository.FindByAsync(x => x.Username, username, includes);

        /// <summary>
        /// Matches PinCode and passes includes through to the repository.
        /// </summary>
        public async Task<User> FindByPinCodeAsync(string pinCode, string[]? includes = null) =>
            await _userRepository.FindByAsync(x => x.PinCode, pinCode, includes);


        public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId) => await _userRepository.PinCodeExistsAsync(pinCode, userId);


        /// <summary>
        /// Add or update in the repository is chosen by Id inside InternalSaveAsync. This method
        /// only fixes the event type as created.
        /// </summary>
        public override async Task<Guid> AddAsync(User user)
        {
            Guid result = await InternalSaveAsync(user);
            await _entityEventStore.Raise(new EntityCreatedEvent<User, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(User user)
        {
            Guid result = await InternalSaveAsync(user);
            await _entityEventStore.Raise(new EntityUpdatedEvent<User, Guid>(result));
            return result;
        }


        private async Task<Guid> InternalSaveAsync(User user)
        {
            // If no transaction is active, start one
            using var transaction = this._dbContext.Database.CurrentTransaction == null
                ? await this._dbContext.Database.BeginTransactionAsync()
                : null; // No need to manage the transaction if one already exists

            try
            {
                // A null UserRoles list counts as empty, so saving a user without roles makes
                // SyncUserRoles remove every existing role link.
                List<UserRole> userRoles = user.UserRoles ?? [];
                // Cleared before the repository call so the user is written without its role
                // collection. Role rows are handled separately afterwards.
                user.UserRoles = null;
                if (user.Id == null)
                {
                    user = await _userRepository.AddAsync(user);
                }
                else
                {
                    user = await _userRepository.UpdateAsync(user);
                }
                // Runs after the save because it needs user.Id, which for a new user is read from
                // the entity the repository returned.
                await SyncUserRoles(user, userRoles);

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }
                return user.Id.Value;
            }
            catch
            {
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
        }

        private async Task SyncUserRoles(User user, List<UserRole> userRoles)
        {
            Guid userId = user.Id.Value;

            // Reads the links stored for this user and compares them by RoleId sets. Duplicates in
            // the incoming list collapse into one, and every other field of an incoming UserRole
            // is ignored.
            List<UserRole> currentUserRoles = await _userRoleRepository.GetByAsync(x => x.UserId, userId);
            var desiredRoleIds = userRoles.Select(x => x.RoleId).ToHashSet();
            var currentRoleIds = currentUserRoles.Select(x => x.RoleId).ToHashSet();

            // Example: stored roles {A, B} and desired {B, C} delete the A link, leave B untouched
            // and add a new link for C.
            List<UserRole> userRolesToRemove = currentUserRoles
                .Where(x => !desiredRoleIds.Contains(x.RoleId))
                .ToList();

            List<Guid> roleIdsToAdd = desiredRoleIds
                .Where(x => !currentRoleIds.Contains(x))
                .ToList();

            // Deletes run before inserts. The two sets never share a RoleId.
            foreach (UserRole item in userRolesToRemove)
            {
                await _userRoleRepository.DeleteAsync(item);
            }

            foreach (Guid roleId in roleIdsToAdd)
            {
                // New links are built from ids only. UserId comes from the saved user, not from
                // the incoming UserRole.
                var userRole = new UserRole
                {
                    UserId = userId,
                    RoleId = roleId,
                };
                await _userRoleRepository.AddAsync(userRole);
            }
        }


    }
}
