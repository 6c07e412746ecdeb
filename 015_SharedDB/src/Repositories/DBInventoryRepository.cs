/*
 * Holds the database context and the related repositories that the partial class's inventory
 * queries use, all supplied through the constructor.
 */
using Data.Context.DbContexts;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    /// <summary>
    /// Repository for inventory and stock management operations
    /// </summary>
    public partial class DBInventoryRepository : IInventoryRepository
    {
        /// <summary>
        /// Every query in the partial class runs on this single context, and each call is awaited
        /// before the next starts.
        /// </summary>
        protected readonly AppDbContext _dbContext;
        protected readonly IEggProductionSystemRepository _eggProductionSystemRepository;
        protected readonly ILocationRepository _locationRepository;
        /// <summary>
        /// Supplies products with their units when GetStockLevelsAsync converts levels to
        /// operational units.
        /// </summary>
        protected readonly IProductRepository _productRepository;
        protected readonly IProductTypeRepository _productTypeRepository;
        protected readonly IStockTrackingTypeRepository _stockTrackingTypeRepository;

        /// <summary>
        /// Stores each dependency as given and checks no argument for null.
        /// </summary>
        public DBInventoryRepository(
            AppDbContext dbContext,
            IEggProductionSystemRepository eggProductionSystemRepository,
            ILocationRepository locationRepository,
            IProductRepository productRepository,
            IProductTypeRepository productTypeRepository,
            IStockTrackingTypeRepository stockTrackingTypeRepository)
        {
            _dbContext = dbContext;
            _eggProductionSystemRepository = eggProductionSystemRepository;
            _locationRepository = locationRepository;
            _productRepository = productRepository;
            _productTypeRepository = productTypeRepository;
            _stockTrackingTypeRepository = stockTrackingTypeRepository;
        }
    }
}
