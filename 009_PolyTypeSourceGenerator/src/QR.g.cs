#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private sealed partial class b
        {
            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.PackagingMaterialAllocation> iuy(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackagingMaterialAllocation> obj)
                => obj;
        
            internal bool iuz(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.PackagingMaterialAllocation> obj, global::Shared.Common.Entities.PackagingMaterialAllocation value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel> iva(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecLevel> options)
                => new(options.Capacity ?? 0);

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.PackSpecLevel> ivb(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel> obj)
                => obj;
        
            internal bool ivc(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel> obj, global::Shared.Common.Entities.PackSpecLevel value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial> ivd(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecMaterial> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.PackSpecMaterial> ive(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial> obj)
                => obj;
        
            internal bool ivf(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial> obj, global::Shared.Common.Entities.PackSpecMaterial value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType> ivg(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecOperationType> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.PackSpecOperationType> ivh(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType> obj)
                => obj;
        
            internal bool ivi(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType> obj, global::Shared.Common.Entities.PackSpecOperationType value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> ivj(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecProduct> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.PackSpecProduct> ivk(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> obj)
                => obj;
        
            internal bool ivl(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> obj, global::Shared.Common.Entities.PackSpecProduct value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse> ivm(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecWarehouse> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.PackSpecWarehouse> ivn(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse> obj)
                => obj;
        
            internal bool ivo(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse> obj, global::Shared.Common.Entities.PackSpecWarehouse value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.Permission> ivp(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.ValueObjects.Permission> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.ValueObjects.Permission> ivq(global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.Permission> obj)
                => obj;
        
            internal bool ivr(ref global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.Permission> obj, global::Shared.Common.ValueObjects.Permission value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.Product> ivs(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.Product> options)
                => new(options.Capacity ?? 0);

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.Product> ivt(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product> obj)
                => obj;
        
            internal bool ivu(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.Product> obj, global::Shared.Common.Entities.Product value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping> ivv(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductEggSizeMapping> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductEggSizeMapping> ivw(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping> obj)
                => obj;
        
            internal bool ivx(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping> obj, global::Shared.Common.Entities.ProductEggSizeMapping value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> ivy(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> ivz(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj)
                => obj;
        
            internal bool iwa(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, global::Shared.Common.Entities.ProductHandlingUnitTypeMapping value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch> iwb(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductionBatch> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductionBatch> iwc(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch> obj)
                => obj;
        
            internal bool iwd(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch> obj, global::Shared.Common.Entities.ProductionBatch value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox> iwe(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductionRunBox> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductionRunBox> iwf(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox> obj)
                => obj;
        
            internal bool iwg(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox> obj, global::Shared.Common.Entities.ProductionRunBox value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct> iwh(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductionRunProduct> options)
                => new(options.Capacity ?? 0);

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductionRunProduct> iwi(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct> obj)
                => obj;
        
            internal bool iwj(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct> obj, global::Shared.Common.Entities.ProductionRunProduct value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch> iwk(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductionRunProductBatch> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductionRunProductBatch> iwl(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch> obj)
                => obj;
        
            internal bool iwm(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch> obj, global::Shared.Common.Entities.ProductionRunProductBatch value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply> iwn(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductionRunSupply> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductionRunSupply> iwo(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply> obj)
                => obj;
        
            internal bool iwp(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply> obj, global::Shared.Common.Entities.ProductionRunSupply value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch> iwq(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductionRunSupplyBatch> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductionRunSupplyBatch> iwr(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch> obj)
                => obj;
        
            internal bool iws(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch> obj, global::Shared.Common.Entities.ProductionRunSupplyBatch value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting> iwt(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductLocationStockSetting> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductLocationStockSetting> iwu(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting> obj)
                => obj;
        
            internal bool iwv(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting> obj, global::Shared.Common.Entities.ProductLocationStockSetting value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging> iww(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductPackaging> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductPackaging> iwx(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging> obj)
                => obj;
        
            internal bool iwy(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging> obj, global::Shared.Common.Entities.ProductPackaging value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine> iwz(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductPackagingLine> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductPackagingLine> ixa(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine> obj)
                => obj;
        
            internal bool ixb(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine> obj, global::Shared.Common.Entities.ProductPackagingLine value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier> ixc(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductSupplier> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductSupplier> ixd(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier> obj)
                => obj;
        
            internal bool ixe(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier> obj, global::Shared.Common.Entities.ProductSupplier value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom> ixf(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.ProductUom> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.ProductUom> ixg(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom> obj)
                => obj;
        
            internal bool ixh(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom> obj, global::Shared.Common.Entities.ProductUom value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.Role> ixi(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.Role> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.Role> ixj(global::System.Collections.Generic.List<global::Shared.Common.Entities.Role> obj)
                => obj;
        
            internal bool ixk(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.Role> obj, global::Shared.Common.Entities.Role value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission> ixl(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.RolePermission> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.RolePermission> ixm(global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission> obj)
                => obj;
        
            internal bool ixn(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission> obj, global::Shared.Common.Entities.RolePermission value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType> ixo(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.SupplierProductType> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.SupplierProductType> ixp(global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType> obj)
                => obj;
        
            internal bool ixq(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType> obj, global::Shared.Common.Entities.SupplierProductType value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> ixr(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.Terminal> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.Terminal> ixs(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> obj)
                => obj;
        
            internal bool ixt(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> obj, global::Shared.Common.Entities.Terminal value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule> ixu(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.TerminalDocumentTemplateRule> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.TerminalDocumentTemplateRule> ixv(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule> obj)
                => obj;
        
            internal bool ixw(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule> obj, global::Shared.Common.Entities.TerminalDocumentTemplateRule value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter> ixx(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.TerminalPrinter> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.TerminalPrinter> ixy(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter> obj)
                => obj;
        
            internal bool ixz(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter> obj, global::Shared.Common.Entities.TerminalPrinter value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation> iya(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.TerminalQuickLocation> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.TerminalQuickLocation> iyb(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation> obj)
                => obj;
        
            internal bool iyc(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation> obj, global::Shared.Common.Entities.TerminalQuickLocation value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen> iyd(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.TerminalTemplateScreen> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.TerminalTemplateScreen> iye(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen> obj)
                => obj;
        
            internal bool iyf(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen> obj, global::Shared.Common.Entities.TerminalTemplateScreen value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM> iyg(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.UOM> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.UOM> iyh(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM> obj)
                => obj;
        
            internal bool iyi(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM> obj, global::Shared.Common.Entities.UOM value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.User> iyj(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.User> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.User> iyk(global::System.Collections.Generic.List<global::Shared.Common.Entities.User> obj)
                => obj;
        
            internal bool iyl(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.User> obj, global::Shared.Common.Entities.User value)
            {
                obj.Add(value);
                return true;
            }

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole> iym(in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.UserRole> options)
                => new(options.Capacity.GetValueOrDefault());

            internal global::System.Collections.Generic.IEnumerable<global::Shared.Common.Entities.UserRole> iyn(global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole> obj)
                => obj;
        
            internal bool iyo(ref global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole> obj, global::Shared.Common.Entities.UserRole value)
            {
                obj.Add(value);
                return true;
            }

            internal string iyp(ref global::Shared.Common.Entities.Location obj) => obj.Name;
            internal void iyq(ref global::Shared.Common.Entities.Location obj, string value) => obj.Name = value;

            internal string iys(ref global::Shared.Common.Entities.Location obj) => obj.Code;
            internal void iyt(ref global::Shared.Common.Entities.Location obj, string value) => obj.Code = value;

            internal global::System.Guid? iyv(ref global::Shared.Common.Entities.Location obj) => obj.ParentId;
            internal void iyw(ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.ParentId = value;

            internal global::System.Guid? iyy(ref global::Shared.Common.Entities.Location obj) => obj.TypeId;
            internal void iyz(ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.TypeId = value;

            internal bool izb(ref global::Shared.Common.Entities.Location obj) => obj.IsActive;
            internal void izc(ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsActive = value;

            internal bool ize(ref global::Shared.Common.Entities.Location obj) => obj.CanReceiveEggs;
            internal void izf(ref global::Shared.Common.Entities.Location obj, bool value) => obj.CanReceiveEggs = value;

            internal bool izh(ref global::Shared.Common.Entities.Location obj) => obj.CanStoreFinishedProducts;
            internal void izi(ref global::Shared.Common.Entities.Location obj, bool value) => obj.CanStoreFinishedProducts = value;

            internal bool izk(ref global::Shared.Common.Entities.Location obj) => obj.CanSupplyProductionComponents;
            internal void izl(ref global::Shared.Common.Entities.Location obj, bool value) => obj.CanSupplyProductionComponents = value;

            internal global::System.Guid? izn(ref global::Shared.Common.Entities.Location obj) => obj.EggProducerSiteId;
            internal void izo(ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.EggProducerSiteId = value;

            internal string izq(ref global::Shared.Common.Entities.Location obj) => obj.EggProducerCode;
            internal void izr(ref global::Shared.Common.Entities.Location obj, string value) => obj.EggProducerCode = value;

            internal string izt(ref global::Shared.Common.Entities.Location obj) => obj.PackingCentreCode;
            internal void izu(ref global::Shared.Common.Entities.Location obj, string value) => obj.PackingCentreCode = value;

            internal string izw(ref global::Shared.Common.Entities.Location obj) => obj.PackingCentreAltCode;
            internal void izx(ref global::Shared.Common.Entities.Location obj, string value) => obj.PackingCentreAltCode = value;

            internal string izz(ref global::Shared.Common.Entities.Location obj) => obj.Address;
            internal void jaa(ref global::Shared.Common.Entities.Location obj, string value) => obj.Address = value;

            internal string jac(ref global::Shared.Common.Entities.Location obj) => obj.City;
            internal void jad(ref global::Shared.Common.Entities.Location obj, string value) => obj.City = value;

            internal string jaf(ref global::Shared.Common.Entities.Location obj) => obj.PostalCode;
            internal void jag(ref global::Shared.Common.Entities.Location obj, string value) => obj.PostalCode = value;

            internal global::System.Guid? jai(ref global::Shared.Common.Entities.Location obj) => obj.CountryId;
            internal void jaj(ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.CountryId = value;

            internal bool jal(ref global::Shared.Common.Entities.Location obj) => obj.IsVirtual;
            internal void jam(ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsVirtual = value;

            internal bool jao(ref global::Shared.Common.Entities.Location obj) => obj.IsProduction;
            internal void jap(ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsProduction = value;

            internal bool jar(ref global::Shared.Common.Entities.Location obj) => obj.IsTransit;
            internal void jas(ref global::Shared.Common.Entities.Location obj, bool value) => obj.IsTransit = value;

            internal string jau(ref global::Shared.Common.Entities.Location obj) => obj.Gln;
            internal void jav(ref global::Shared.Common.Entities.Location obj, string value) => obj.Gln = value;

            internal global::System.Guid? jax(ref global::Shared.Common.Entities.Location obj) => obj.EggGraderId;
            internal void jay(ref global::Shared.Common.Entities.Location obj, global::System.Guid? value) => obj.EggGraderId = value;

            internal int? jba(ref global::Shared.Common.Entities.Location obj) => obj.EggGraderTrackNum;
            internal void jbb(ref global::Shared.Common.Entities.Location obj, int? value) => obj.EggGraderTrackNum = value;

            internal global::Shared.Common.Entities.Location jbd(ref global::Shared.Common.Entities.Location obj) => obj.Parent;
            internal void jbe(ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.Location value) => obj.Parent = value;

            internal global::Shared.Common.Entities.LocationType jbg(ref global::Shared.Common.Entities.Location obj) => obj.Type;
            internal void jbh(ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.LocationType value) => obj.Type = value;

            internal global::Shared.Common.Entities.EggProducerSite jbj(ref global::Shared.Common.Entities.Location obj) => obj.EggProducerSite;
            internal void jbk(ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.EggProducerSite value) => obj.EggProducerSite = value;

            internal global::Shared.Common.Entities.Country jbm(ref global::Shared.Common.Entities.Location obj) => obj.Country;
            internal void jbn(ref global::Shared.Common.Entities.Location obj, global::Shared.Common.Entities.Country value) => obj.Country = value;

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.Location> jbp(ref global::Shared.Common.Entities.Location obj) => obj.Children;
            internal void jbq(ref global::Shared.Common.Entities.Location obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location> value) => obj.Children = value;

            internal global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> jbs(ref global::Shared.Common.Entities.Location obj) => obj.Terminals;
            internal void jbt(ref global::Shared.Common.Entities.Location obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> value) => obj.Terminals = value;

            internal global::System.Guid? jbv(ref global::Shared.Common.Entities.Location obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id;
        }
    }
}
#pragma warning restore
