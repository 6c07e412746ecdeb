/*
 * Wraps an EggGraderProductMapping entity for binding. The ids are read-only views of the entity.
 * The EggGraderProduct and Product setters assign the navigation object and its matching foreign
 * key together, so the entity's id and object stay in step. The three observable collections start
 * empty and are not filled from the entity here.
 */
using PolyType;
using Shared.Common.Entities;
using System;
using System.Collections.ObjectModel;

namespace Shared.Common.Models;

public class EggGraderProductMappingModel : BaseEntityModel<EggGraderProductMapping, EggGraderProductMappingModel>, IFactory<EggGraderProductMapping, EggGraderProductMappingModel>
{
    public EggGraderProductMappingModel() : this(new EggGraderProductMapping())
    {
    }
    public ObservableCollection<EggGraderLayingHouse> LayingHouses { get; } = [];
    public ObservableCollection<EggGraderProduct> EggGraderProducts { get; } = [];
    public ObservableCollection<EggGraderProductMapping> EggGraderProductMappings { get; } = [];
    public EggGraderProductMappingModel(EggGraderProductMapping eggGraderProductMapping) : base(eggGraderProductMapping)
    {
    }
    public static EggGraderProductMappingModel New(EggGraderProductMapping e) => new(e);

    public Guid? Id => _entity.Id;
    public Guid? EggGraderId => _entity.EggGraderId;
    public Guid? EggGraderProductId => _entity.EggGraderProductId;
    public Guid? ProductId => _entity.ProductId;


    public EggGraderProduct? EggGraderProduct
    {
        get => _entity.EggGraderProduct;
        set
        {
            SetProperty(_entity.EggGraderProduct, value, _entity, (u, n) => u.EggGraderProduct = n);
            // The foreign key is updated under the EggGraderProduct property name, since
            // EggGraderProductId has no setter of its own; assigning null clears the id too.
            SetProperty(_entity.EggGraderProductId, value?.Id, _entity, (u, n) => u.EggGraderProductId = n, nameof(EggGraderProduct));
        }
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            // Product follows the same pairing: the object and ProductId are set together, and the
            // id change is reported as Product.
            SetProperty(_entity.ProductId, value?.Id, _entity, (u, n) => u.ProductId = n, nameof(Product));
        }
    }
}
