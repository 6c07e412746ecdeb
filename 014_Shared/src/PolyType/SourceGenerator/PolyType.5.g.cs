#pragma warning disable 1591

namespace PolyType.SourceGenerator
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Decimal_js(global::System.Type type)
        {
            if (type != typeof(decimal)) 
            { 
                return null;
            }
            
            return Decimal;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Dictionary_Guid_Decimal_jt(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>)) 
            { 
                return null;
            }
            
            return Dictionary_Guid_Decimal;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Dictionary_Guid_FulfillmentStateCode_ju(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.Enums.FulfillmentStateCode>)) 
            { 
                return null;
            }
            
            return Dictionary_Guid_FulfillmentStateCode;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Dictionary_Guid_FulfillmentSummary_jv(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.ValueObjects.FulfillmentSummary>)) 
            { 
                return null;
            }
            
            return Dictionary_Guid_FulfillmentSummary;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Dictionary_Guid_Guid_jw(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Guid>)) 
            { 
                return null;
            }
            
            return Dictionary_Guid_Guid;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Dictionary_String_String_jx(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.Dictionary<string, string>)) 
            { 
                return null;
            }
            
            return Dictionary_String_String;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Document_jy(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.Document)) 
            { 
                return null;
            }
            
            return Document;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentFilter_jz(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Filters.DocumentFilter)) 
            { 
                return null;
            }
            
            return DocumentFilter;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentLease_ka(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentLease)) 
            { 
                return null;
            }
            
            return DocumentLease;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentLine_kb(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentLine)) 
            { 
                return null;
            }
            
            return DocumentLine;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentLineAllocation_kc(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentLineAllocation)) 
            { 
                return null;
            }
            
            return DocumentLineAllocation;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentLineType_kd(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Enums.DocumentLineType)) 
            { 
                return null;
            }
            
            return DocumentLineType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentProductionBatch_ke(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentProductionBatch)) 
            { 
                return null;
            }
            
            return DocumentProductionBatch;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentStatus_kf(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentStatus)) 
            { 
                return null;
            }
            
            return DocumentStatus;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentStatusChange_kg(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentStatusChange)) 
            { 
                return null;
            }
            
            return DocumentStatusChange;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentType_kh(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentType)) 
            { 
                return null;
            }
            
            return DocumentType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentTypeDocumentStatusMapping_ki(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping)) 
            { 
                return null;
            }
            
            return DocumentTypeDocumentStatusMapping;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape DocumentTypeFilter_kj(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Filters.DocumentTypeFilter)) 
            { 
                return null;
            }
            
            return DocumentTypeFilter;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Double_kk(global::System.Type type)
        {
            if (type != typeof(double)) 
            { 
                return null;
            }
            
            return Double;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Driver_kl(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.Driver)) 
            { 
                return null;
            }
            
            return Driver;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggDefect_km(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggDefect)) 
            { 
                return null;
            }
            
            return EggDefect;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGrade_kn(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGrade)) 
            { 
                return null;
            }
            
            return EggGrade;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGrader_ko(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGrader)) 
            { 
                return null;
            }
            
            return EggGrader;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderEquipment_kp(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGraderEquipment)) 
            { 
                return null;
            }
            
            return EggGraderEquipment;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderEquipmentConsumable_kq(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGraderEquipmentConsumable)) 
            { 
                return null;
            }
            
            return EggGraderEquipmentConsumable;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderFilter_kr(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Filters.EggGraderFilter)) 
            { 
                return null;
            }
            
            return EggGraderFilter;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderLayingHouse_ks(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGraderLayingHouse)) 
            { 
                return null;
            }
            
            return EggGraderLayingHouse;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderProduct_kt(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGraderProduct)) 
            { 
                return null;
            }
            
            return EggGraderProduct;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderProductionSystemMapping_ku(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping)) 
            { 
                return null;
            }
            
            return EggGraderProductionSystemMapping;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderProductMapping_kw(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGraderProductMapping)) 
            { 
                return null;
            }
            
            return EggGraderProductMapping;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggGraderType_kx(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggGraderType)) 
            { 
                return null;
            }
            
            return EggGraderType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggProducerSite_ky(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggProducerSite)) 
            { 
                return null;
            }
            
            return EggProducerSite;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggProducerSiteFilter_kz(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Filters.EggProducerSiteFilter)) 
            { 
                return null;
            }
            
            return EggProducerSiteFilter;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggProducerType_la(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.ValueObjects.EggProducerType)) 
            { 
                return null;
            }
            
            return EggProducerType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggProducerTypeCode_lb(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Enums.EggProducerTypeCode)) 
            { 
                return null;
            }
            
            return EggProducerTypeCode;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggProductionSystem_lc(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggProductionSystem)) 
            { 
                return null;
            }
            
            return EggProductionSystem;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape EggSize_ld(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.EggSize)) 
            { 
                return null;
            }
            
            return EggSize;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Employee_le(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.Employee)) 
            { 
                return null;
            }
            
            return Employee;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Entry_lf(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Diagnostics.PerfTrace.Entry)) 
            { 
                return null;
            }
            
            return Entry;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape ExceptionDto_lg(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Dtos.ExceptionDto)) 
            { 
                return null;
            }
            
            return ExceptionDto;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape FulfillmentState_lj(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.ValueObjects.FulfillmentState)) 
            { 
                return null;
            }
            
            return FulfillmentState;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape FulfillmentStateCode_lk(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Enums.FulfillmentStateCode)) 
            { 
                return null;
            }
            
            return FulfillmentStateCode;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape FulfillmentSummary_ll(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.ValueObjects.FulfillmentSummary)) 
            { 
                return null;
            }
            
            return FulfillmentSummary;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Guid_lm(global::System.Type type)
        {
            if (type != typeof(global::System.Guid)) 
            { 
                return null;
            }
            
            return Guid;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape HandlingUnit_ln(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.HandlingUnit)) 
            { 
                return null;
            }
            
            return HandlingUnit;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape HandlingUnitFilter_lo(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Filters.HandlingUnitFilter)) 
            { 
                return null;
            }
            
            return HandlingUnitFilter;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape HandlingUnitIdentifierScheme_lp(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Enums.HandlingUnitIdentifierScheme)) 
            { 
                return null;
            }
            
            return HandlingUnitIdentifierScheme;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape HandlingUnitProduct_lq(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.HandlingUnitProduct)) 
            { 
                return null;
            }
            
            return HandlingUnitProduct;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape HandlingUnitType_lr(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Entities.HandlingUnitType)) 
            { 
                return null;
            }
            
            return HandlingUnitType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape IApiHub_ls(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Interfaces.IApiHub)) 
            { 
                return null;
            }
            
            return IApiHub;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape IEnumerable_Guid_lt(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>)) 
            { 
                return null;
            }
            
            return IEnumerable_Guid;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape InfeedTypeCode_lu(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Enums.InfeedTypeCode)) 
            { 
                return null;
            }
            
            return InfeedTypeCode;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Int32_lv(global::System.Type type)
        {
            if (type != typeof(int)) 
            { 
                return null;
            }
            
            return Int32;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape Int64_lw(global::System.Type type)
        {
            if (type != typeof(long)) 
            { 
                return null;
            }
            
            return Int64;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape InventoryFilter_lx(global::System.Type type)
        {
            if (type != typeof(global::Shared.Common.Filters.InventoryFilter)) 
            { 
                return null;
            }
            
            return InventoryFilter;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape IReadOnlyCollection_Guid_ly(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>)) 
            { 
                return null;
            }
            
            return IReadOnlyCollection_Guid;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_BOM_lz(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>)) 
            { 
                return null;
            }
            
            return List_BOM;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_BOMLine_ma(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>)) 
            { 
                return null;
            }
            
            return List_BOMLine;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_BomPatch_mb(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>)) 
            { 
                return null;
            }
            
            return List_BomPatch;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_Carrier_mc(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>)) 
            { 
                return null;
            }
            
            return List_Carrier;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_Country_md(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Country>)) 
            { 
                return null;
            }
            
            return List_Country;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_Customer_me(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>)) 
            { 
                return null;
            }
            
            return List_Customer;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_CustomerAddress_mf(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>)) 
            { 
                return null;
            }
            
            return List_CustomerAddress;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_Document_mg(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>)) 
            { 
                return null;
            }
            
            return List_Document;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentLease_mh(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>)) 
            { 
                return null;
            }
            
            return List_DocumentLease;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentLine_mi(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>)) 
            { 
                return null;
            }
            
            return List_DocumentLine;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentLineAllocation_mj(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>)) 
            { 
                return null;
            }
            
            return List_DocumentLineAllocation;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentProductionBatch_mk(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>)) 
            { 
                return null;
            }
            
            return List_DocumentProductionBatch;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentStatus_ml(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatus>)) 
            { 
                return null;
            }
            
            return List_DocumentStatus;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentStatusChange_mm(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>)) 
            { 
                return null;
            }
            
            return List_DocumentStatusChange;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentType_mn(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentType>)) 
            { 
                return null;
            }
            
            return List_DocumentType;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_DocumentTypeDocumentStatusMapping_mo(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>)) 
            { 
                return null;
            }
            
            return List_DocumentTypeDocumentStatusMapping;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_Driver_mp(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>)) 
            { 
                return null;
            }
            
            return List_Driver;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggDefect_mq(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggDefect>)) 
            { 
                return null;
            }
            
            return List_EggDefect;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggGrade_mr(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrade>)) 
            { 
                return null;
            }
            
            return List_EggGrade;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggGrader_ms(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>)) 
            { 
                return null;
            }
            
            return List_EggGrader;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggGraderEquipment_mt(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>)) 
            { 
                return null;
            }
            
            return List_EggGraderEquipment;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggGraderEquipmentConsumable_mu(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)) 
            { 
                return null;
            }
            
            return List_EggGraderEquipmentConsumable;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggGraderLayingHouse_mv(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>)) 
            { 
                return null;
            }
            
            return List_EggGraderLayingHouse;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggGraderProduct_mw(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>)) 
            { 
                return null;
            }
            
            return List_EggGraderProduct;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ITypeShape List_EggGraderProductionSystemMapping_mx(global::System.Type type)
        {
            if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)) 
            { 
                return null;
            }
            
            return List_EggGraderProductionSystemMapping;
        }
    }
}
