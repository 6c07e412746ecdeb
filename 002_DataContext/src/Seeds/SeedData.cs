/*
 * Apply hands each entity's rows to EF Core through HasData, so a migration generated from the
 * model inserts, updates or deletes them by primary key. Each builder method returns a new array.
 * Document statuses and types come from tuple tables, and the status mappings pair each type with
 * every status in its path in Paths, joined by code. Ids come either from static members of the
 * entity classes or from IdOf over a typed key string. Every row carries SeedDate, so the seeded
 * values stay the same from one model build to the next.
 */
using System.Security.Cryptography;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Seeds;

/// <summary>
/// Rows with well-known ids that the program looks up by id or code (document types and their
/// statuses, lot/location/product types, stock tracking types, production systems, grades,
/// terminal types and screens, the base unit, the pallet handling unit type, production states, egg defects),
/// the company row and the first user "sa".
/// They ship with the model, so the schema migration inserts them.
/// Ids that callers use come from the entities' static members; the other rows get ids derived
/// from a fixed key, so they are the same in every database.
/// </summary>
internal static class SeedData
{
    /// <summary>
    /// This is a constant timestamp for CreatedAt and UpdatedAt. HasData values must be identical
    /// on every model build; a value read from the clock here would make each new migration see
    /// every seeded row as changed.
    /// </summary>
    private static readonly DateTime SeedDate = new(2026, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

    /// <summary>
    /// MD5 of the key's UTF-8 bytes gives exactly the 16 bytes a Guid needs, so the same key yields
    /// the same id in every database and build. The key is the identity: changing one character,
    /// for example the code inside "ProductionState:paused", gives a new Guid. The next migration
    /// would then delete the old row and insert a new one.
    /// </summary>
    private static Guid IdOf(string key) => new(MD5.HashData(Encoding.UTF8.GetBytes(key)));

    /// <summary>
    /// Each call registers the rows of one entity with HasData. Rows that point at other rows, such
    /// as ProductType.LotTypeId or the mappings' type and status ids, point at rows seeded in this
    /// same method.
    /// </summary>
    public static void Apply(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DocumentStatus>().HasData(DocumentStatuses());
        modelBuilder.Entity<DocumentType>().HasData(DocumentTypes());
        modelBuilder.Entity<DocumentTypeDocumentStatusMapping>().HasData(DocumentTypeDocumentStatusMappings());
        modelBuilder.Entity<LotType>().HasData(LotTypes());
        modelBuilder.Entity<LocationType>().HasData(LocationTypes());
        modelBuilder.Entity<ProductType>().HasData(ProductTypes());
        // This is the only country seeded. Its key starts with a lower-case "country:", unlike the
        // other keys, and must stay exactly as written or IdOf gives a different id.
        modelBuilder.Entity<Country>().HasData(new Country { Id = IdOf("country:PT"), Name = "Portugal", Iso = "PRT", Iso2 = "PT", CreatedAt = SeedDate, UpdatedAt = SeedDate });
        modelBuilder.Entity<StockTrackingType>().HasData(StockTrackingTypes());
        modelBuilder.Entity<EggProductionSystem>().HasData(EggProductionSystems());
        modelBuilder.Entity<EggGrade>().HasData(EggGrades());
        modelBuilder.Entity<EggGraderType>().HasData(EggGraderTypes());
        modelBuilder.Entity<EggDefect>().HasData(EggDefects());
        modelBuilder.Entity<TerminalType>().HasData(TerminalTypes());
        modelBuilder.Entity<TerminalScreen>().HasData(TerminalScreens());
        modelBuilder.Entity<UOM>().HasData(UOMs());
        modelBuilder.Entity<HandlingUnitType>().HasData(HandlingUnitTypes());
        modelBuilder.Entity<ProductionState>().HasData(ProductionStates());
        modelBuilder.Entity<ProductionRunStatus>().HasData(ProductionRunStatuses());
        modelBuilder.Entity<ProductionRunSupplyStatus>().HasData(ProductionRunSupplyStatuses());
        // The key for the company row is just "Company". Apart from the id and the dates, the name
        // is the only value set.
        modelBuilder.Entity<Company>().HasData(new Company { Id = IdOf("Company"), Name = "A Minha Empresa", CreatedAt = SeedDate, UpdatedAt = SeedDate });
        modelBuilder.Entity<User>().HasData(Users());
    }

    #region Documents

    /// <summary>
    /// Holds the code, id, text and colour of every document status. Five ids come from
    /// DocumentStatus static members, which callers use, and four (draft, in_transit,
    /// quality_control, closed) come from IdOf. The order of this array sets no status order;
    /// SortOrder comes from each type's path in Paths.
    /// </summary>
    private static readonly (string Code, Guid Id, string Description, string Color)[] StatusRows =
    [
        ("draft", IdOf("DocumentStatus:draft"), "Rascunho", "#9E9E9E"),
        ("open", DocumentStatus.OpenId, "Aberto", "#2196F3"),
        ("confirmed", DocumentStatus.ConfirmedId, "Confirmado", "#3F51B5"),
        ("in_progress", DocumentStatus.InProgressId, "Em Curso", "#FF9800"),
        ("in_transit", IdOf("DocumentStatus:in_transit"), "Em Trânsito", "#00BCD4"),
        ("quality_control", IdOf("DocumentStatus:quality_control"), "Controlo de Qualidade", "#9C27B0"),
        ("closed", IdOf("DocumentStatus:closed"), "Fechado", "#607D8B"),
        ("finished", DocumentStatus.FinishedId, "Terminado", "#4CAF50"),
        ("canceled", DocumentStatus.CanceledId, "Cancelado", "#F44336"),
    ];

    /// <summary>
    /// Looks up a status id by code with First, which throws InvalidOperationException for a code
    /// not in StatusRows. Every status named in Paths must therefore appear above. Example:
    /// "closed" returns IdOf("DocumentStatus:closed").
    /// </summary>
    private static Guid StatusId(string code) => StatusRows.First(s => s.Code == code).Id;

    /// <summary>
    /// Builds one DocumentStatus per StatusRows entry, nine in all. The text fills both Name and
    /// Description.
    /// </summary>
    public static DocumentStatus[] DocumentStatuses() =>
        StatusRows.Select(s => new DocumentStatus
        {
            Id = s.Id,
            Code = s.Code,
            Name = s.Description,
            Description = s.Description,
            Color = s.Color,
            CreatedAt = SeedDate,
            UpdatedAt = SeedDate,
        }).ToArray();

    /// <summary>
    /// Holds the code, id, text and operation type of the twelve document types; every id comes
    /// from a DocumentType static member. Each code must also be a key of Paths, or building the
    /// mappings throws KeyNotFoundException.
    /// </summary>
    private static readonly (string Code, Guid Id, string Description, OperationTypeCode Operation)[] TypeRows =
    [
        ("GR", DocumentType.GRId, "Guia de Recolha", OperationTypeCode.Internal),
        ("GT", DocumentType.GTId, "Guia de Transporte", OperationTypeCode.Internal),
        ("MS", DocumentType.MSId, "Movimento de Stock", OperationTypeCode.Internal),
        ("RM", DocumentType.RMId, "Receção de Mercadoria", OperationTypeCode.Incoming),
        ("RF", DocumentType.RFId, "Requisição a Fornecedor", OperationTypeCode.Incoming),
        ("EC", DocumentType.ECId, "Encomenda de Cliente", OperationTypeCode.Outgoing),
        ("EX", DocumentType.EXId, "Expedição", OperationTypeCode.Outgoing),
        ("LP", DocumentType.LPId, "Lançamento de Produção", OperationTypeCode.Production),
        ("OP", DocumentType.OPId, "Ordem de Produção", OperationTypeCode.Production),
        ("SI", DocumentType.SIId, "Stock Inicial", OperationTypeCode.Adjustment),
        ("CE", DocumentType.CEId, "Contrato de Encomenda", OperationTypeCode.Outgoing),
        ("DF", DocumentType.DFId, "Documento de Frescos", OperationTypeCode.Internal),
    ];

    /// <summary>
    /// Every seeded type is active, and its text serves as both Name and Description.
    /// </summary>
    public static DocumentType[] DocumentTypes() =>
        TypeRows.Select(t => new DocumentType
        {
            Id = t.Id,
            Code = t.Code,
            Name = t.Description,
            Description = t.Description,
            OperationTypeCode = t.Operation,
            IsActive = true,
            CreatedAt = SeedDate,
            UpdatedAt = SeedDate,
        }).ToArray();

    /// <summary>
    /// Each flag describes one status in one type's path and feeds one boolean column of
    /// DocumentTypeDocumentStatusMapping. Edit feeds AllowEdit, Final feeds IsFinal, StockIn and
    /// StockOut feed MovesStockIn and MovesStockOut, Outgoing and Incoming feed MovesOutgoing and
    /// MovesIncoming, Cancel feeds CanBeCanceled, and Select feeds CanBeSelected. The values are
    /// distinct powers of two so they combine with |; for example, Edit | Cancel | Select is 1 + 64
    /// + 128 = 193.
    /// </summary>
    [Flags]
    private enum M
    {
        None = 0,
        Edit = 1,
        Final = 2,
        StockIn = 4,
        StockOut = 8,
        Outgoing = 16,
        Incoming = 32,
        Cancel = 64,
        Select = 128,
    }

    // Status path of each document type, in order, with what each status does.
    private static readonly Dictionary<string, (string Status, M Flags)[]> Paths = new()
    {
        // Collection from own farms into a warehouse.
        ["GR"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("finished", M.Final | M.StockOut | M.StockIn | M.Select), ("canceled", M.Final)],
        // Transport between locations: stock leaves the origin when in transit, arrives when finished.
        ["GT"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("in_transit", M.StockOut | M.Cancel | M.Select), ("finished", M.Final | M.StockOut | M.StockIn | M.Select), ("canceled", M.Final)],
        ["MS"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("quality_control", M.StockOut | M.StockIn | M.Select), ("closed", M.Final | M.StockOut | M.StockIn | M.Select), ("canceled", M.Final)],
        ["RM"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("quality_control", M.StockIn | M.Select), ("closed", M.Final | M.StockIn | M.Select), ("canceled", M.Final)],
        // Purchase order: expected incoming quantities, no stock.
        ["RF"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Incoming | M.Cancel | M.Select), ("confirmed", M.Incoming | M.Cancel | M.Select), ("finished", M.Final | M.Select), ("canceled", M.Final)],
        // Customer order: outstanding outgoing quantities, no stock.
        ["EC"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Outgoing | M.Cancel | M.Select), ("confirmed", M.Outgoing | M.Cancel | M.Select), ("in_progress", M.Outgoing | M.Cancel | M.Select), ("finished", M.Final | M.Select), ("canceled", M.Final)],
        ["EX"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("finished", M.Final | M.StockOut | M.Select), ("canceled", M.Final)],
        // Production launch: components out, products in.
        ["LP"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("in_progress", M.StockOut | M.StockIn | M.Select), ("finished", M.Final | M.StockOut | M.StockIn | M.Select), ("canceled", M.Final)],
        ["OP"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("in_progress", M.Select), ("finished", M.Final | M.Select), ("canceled", M.Final)],
        ["SI"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("quality_control", M.StockIn | M.Select), ("closed", M.Final | M.StockIn | M.Select), ("canceled", M.Final)],
        ["CE"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Outgoing | M.Cancel | M.Select), ("confirmed", M.Outgoing | M.Cancel | M.Select), ("finished", M.Final | M.Select), ("canceled", M.Final)],
        ["DF"] = [("draft", M.Edit | M.Cancel | M.Select), ("open", M.Edit | M.Cancel | M.Select), ("finished", M.Final | M.StockOut | M.StockIn | M.Select), ("canceled", M.Final)],
    };

    /// <summary>
    /// Walks TypeRows in order and, for each type, its Paths entry with its index, producing one
    /// mapping per status in the path, 58 rows in all. SortOrder is the position in the path plus
    /// one, and HasFlag turns each flag into a boolean. Example for GT: in_transit is third, so its
    /// SortOrder is 3; MovesStockOut, CanBeCanceled and CanBeSelected are true, and AllowEdit and
    /// IsFinal are false. Its id is IdOf("DocumentTypeDocumentStatusMapping:GT:in_transit").
    /// Inserting a status into a path shifts the SortOrder of every status after it.
    /// </summary>
    public static DocumentTypeDocumentStatusMapping[] DocumentTypeDocumentStatusMappings() =>
        TypeRows.SelectMany(t => Paths[t.Code].Select((p, i) => new DocumentTypeDocumentStatusMapping
        {
            Id = IdOf("DocumentTypeDocumentStatusMapping:" + t.Code + ":" + p.Status),
            DocumentTypeId = t.Id,
            DocumentStatusId = StatusId(p.Status),
            SortOrder = i + 1,
            AllowEdit = p.Flags.HasFlag(M.Edit),
            IsFinal = p.Flags.HasFlag(M.Final),
            MovesStockIn = p.Flags.HasFlag(M.StockIn),
            MovesStockOut = p.Flags.HasFlag(M.StockOut),
            MovesOutgoing = p.Flags.HasFlag(M.Outgoing),
            MovesIncoming = p.Flags.HasFlag(M.Incoming),
            CanBeCanceled = p.Flags.HasFlag(M.Cancel),
            CanBeSelected = p.Flags.HasFlag(M.Select),
            CreatedAt = SeedDate,
            UpdatedAt = SeedDate,
        })).ToArray();

    #endregion

    #region Lots, locations, products

    /// <summary>
    /// Seeds four lot types with static ids. Example: rawegg requires lay date, producer code and
    /// production system, leaves best-before optional, and has no production date requirement.
    /// custom asks for none of the three egg properties, and industryegg leaves all five optional.
    /// </summary>
    public static LotType[] LotTypes() =>
    [
        NewLotType(LotType.RawEggId, "rawegg", "Ovo Cru", PropertyRequirement.Required, PropertyRequirement.Required, PropertyRequirement.Required, PropertyRequirement.Optional, PropertyRequirement.None),
        NewLotType(LotType.IndustryEggId, "industryegg", "Ovo Indústria", PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional),
        NewLotType(LotType.FinishedProductId, "finishedProduct", "Produto Acabado", PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Optional, PropertyRequirement.Required, PropertyRequirement.Required),
        NewLotType(LotType.CustomId, "custom", "Personalizado", PropertyRequirement.None, PropertyRequirement.None, PropertyRequirement.None, PropertyRequirement.Optional, PropertyRequirement.Optional),
    ];

    /// <summary>
    /// The five requirements are positional and all of the same enum type, so swapping two
    /// arguments still compiles but silently changes what a lot type asks for. The order is lay
    /// date, producer code, production system, best-before date, production date.
    /// </summary>
    private static LotType NewLotType(Guid id, string code, string name,
        PropertyRequirement layDate, PropertyRequirement eggProducerCode, PropertyRequirement eggProductionSystem,
        PropertyRequirement bestBeforeDate, PropertyRequirement productionDate) => new()
        {
            Id = id,
            Code = code,
            Name = name,
            LayDateRequirement = layDate,
            EggProducerCodeRequirement = eggProducerCode,
            EggProductionSystemRequirement = eggProductionSystem,
            BestBeforeDateRequirement = bestBeforeDate,
            ProductionDateRequirement = productionDate,
            CreatedAt = SeedDate,
            UpdatedAt = SeedDate,
        };

    /// <summary>
    /// Seeds three location types with static ids. Only the packing centre is marked as a root, and
    /// it holds no stock. The production site and the warehouse hold stock, and only the production
    /// site produces eggs.
    /// </summary>
    public static LocationType[] LocationTypes() =>
    [
        new() { Id = LocationType.EggProductionSiteId, Code = "eggproductionsite", Name = "Pavilhão / Local de Produção", HasStock = true, ProducesEggs = true, CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = LocationType.PackingCentreId, Code = "packing_centre", Name = "Centro de Embalagem", IsRoot = true, HasStock = false, ProducesEggs = false, CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = LocationType.WarehouseId, Code = "warehouse", Name = "Armazém", HasStock = true, ProducesEggs = false, CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    /// <summary>
    /// Seeds five product types, each linked to a seeded lot type. Raw egg links to RawEgg and
    /// packaged egg to FinishedProduct; graded egg, packing material and consumable all link to
    /// Custom.
    /// </summary>
    public static ProductType[] ProductTypes() =>
    [
        new() { Id = ProductType.RawEggId, Code = "rawegg", Name = "Ovo Cru", LotTypeId = LotType.RawEggId, CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = ProductType.GradedEggId, Code = "gradedegg", Name = "Ovo Classificado", LotTypeId = LotType.CustomId, CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = ProductType.PackagedEggId, Code = "packagedegg", Name = "Ovo Embalado", LotTypeId = LotType.FinishedProductId, CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = ProductType.PackingMaterialId, Code = "packingmaterial", Name = "Material de Embalagem", LotTypeId = LotType.CustomId, CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = ProductType.ConsumableId, Code = "consumable", Name = "Consumível", LotTypeId = LotType.CustomId, CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    /// <summary>
    /// Lot tracking uses a static id that callers use. The id of the quantity row comes from
    /// IdOf("StockTrackingType:quantity").
    /// </summary>
    public static StockTrackingType[] StockTrackingTypes() =>
    [
        new() { Id = StockTrackingType.LotId, Code = "lot", Name = "Lote", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = IdOf("StockTrackingType:quantity"), Code = "quantity", Name = "Quantidade", CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    #endregion

    #region Eggs

    /// <summary>
    /// Seeds four systems coded 0 to 3. The codes are ints here but pass through their string form
    /// to build the id, so code 2 becomes IdFromCode("2").
    /// </summary>
    public static EggProductionSystem[] EggProductionSystems() =>
    [
        NewEggProductionSystem(0, "Biológico", "Produção biológica"),
        NewEggProductionSystem(1, "Ar Livre", "Produção ao ar livre"),
        NewEggProductionSystem(2, "Solo", "Produção no solo"),
        NewEggProductionSystem(3, "Gaiola", "Produção em gaiola"),
    ];

    /// <summary>
    /// Code is stored as given, while Id is whatever EggProductionSystem.IdFromCode returns for
    /// code.ToString().
    /// </summary>
    private static EggProductionSystem NewEggProductionSystem(int code, string name, string description) => new()
    {
        Id = EggProductionSystem.IdFromCode(code.ToString()),
        Code = code,
        Name = name,
        Description = description,
        CreatedAt = SeedDate,
        UpdatedAt = SeedDate,
    };

    /// <summary>
    /// Grade A uses a static id. The id of grade B comes from IdOf("EggGrade:B").
    /// </summary>
    public static EggGrade[] EggGrades() =>
    [
        new() { Id = EggGrade.AId, Code = "A", Name = "Classe A", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = IdOf("EggGrade:B"), Code = "B", Name = "Classe B", CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    // The Sanovo row (and its id) comes from the first commit's InsertSanovoEggGraderType migration.
    public static EggGraderType[] EggGraderTypes() =>
    [
        new() { Id = new Guid("41070634-B4F1-4E30-B654-34FF5CC9A9AA"), Code = "sanovo", Name = "Sanovo", Description = string.Empty, CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    /// <summary>
    /// Seeds two defects, dirty and cracked, each with an id from IdOf over its code.
    /// </summary>
    public static EggDefect[] EggDefects() =>
    [
        new() { Id = IdOf("EggDefect:dirty"), Code = "dirty", Name = "Sujo", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = IdOf("EggDefect:cracked"), Code = "cracked", Name = "Partido", CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    #endregion

    #region Terminals

    /// <summary>
    /// Seeds four terminal types whose ids and codes both come from TerminalType constants, so only
    /// the names are written here.
    /// </summary>
    public static TerminalType[] TerminalTypes() =>
    [
        new() { Id = TerminalType.FixedId, Code = TerminalType.FixedCode, Name = "Fixo", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = TerminalType.EggHouseId, Code = TerminalType.EggHouseCode, Name = "Pavilhão", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = TerminalType.HandheldId, Code = TerminalType.HandheldCode, Name = "Portátil", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = TerminalType.PrintServerId, Code = TerminalType.PrintServerCode, Name = "Servidor de Impressão", CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    /// <summary>
    /// Seeds thirteen screens whose ids and codes come from TerminalScreen constants. TerminalState
    /// rows point at these by TerminalScreenId, with at most one live state per terminal and
    /// screen.
    /// </summary>
    public static TerminalScreen[] TerminalScreens() =>
    [
        NewTerminalScreen(TerminalScreen.EggEntryId, TerminalScreen.EggEntryCode, "Entrada de Ovos"),
        NewTerminalScreen(TerminalScreen.EggsReceiptId, TerminalScreen.EggsReceiptCode, "Receção de Ovos"),
        NewTerminalScreen(TerminalScreen.EggTransportId, TerminalScreen.EggTransportCode, "Transporte de Ovos"),
        NewTerminalScreen(TerminalScreen.InternalMovementId, TerminalScreen.InternalMovementCode, "Movimento Interno"),
        NewTerminalScreen(TerminalScreen.PackingMaterialTransportId, TerminalScreen.PackingMaterialTransportCode, "Transporte de Material de Embalagem"),
        NewTerminalScreen(TerminalScreen.ProductionId, TerminalScreen.ProductionCode, "Produção"),
        NewTerminalScreen(TerminalScreen.ProductionByproductsId, TerminalScreen.ProductionByproductsCode, "Subprodutos de Produção"),
        NewTerminalScreen(TerminalScreen.ProductionConfirmationId, TerminalScreen.ProductionConfirmationCode, "Confirmação de Produção"),
        NewTerminalScreen(TerminalScreen.ProductionReplenishmentsId, TerminalScreen.ProductionReplenishmentsCode, "Abastecimentos de Produção"),
        NewTerminalScreen(TerminalScreen.QuickMovementId, TerminalScreen.QuickMovementCode, "Movimento Rápido"),
        NewTerminalScreen(TerminalScreen.ShippingId, TerminalScreen.ShippingCode, "Expedição"),
        NewTerminalScreen(TerminalScreen.SupplierReceiptId, TerminalScreen.SupplierReceiptCode, "Receção de Fornecedor"),
        NewTerminalScreen(TerminalScreen.TransportReceiptId, TerminalScreen.TransportReceiptCode, "Receção de Transporte"),
    ];

    /// <summary>
    /// Sets IsActive for every screen it builds, so each of the thirteen seeded screens starts
    /// active.
    /// </summary>
    private static TerminalScreen NewTerminalScreen(Guid id, string code, string name) => new()
    {
        Id = id,
        Code = code,
        Name = name,
        IsActive = true,
        CreatedAt = SeedDate,
        UpdatedAt = SeedDate,
    };

    #endregion

    #region Units, handling units, production

    /// <summary>
    /// This is the single seeded unit, flagged as both reference unit and system base unit, with
    /// factor 1 and global type. UOMConfiguration stores that factor as NUMERIC with scale 6.
    /// </summary>
    public static UOM[] UOMs() =>
    [
        new()
        {
            // UOM.BaseUnitId is the id through which callers reach this unit.
            Id = UOM.BaseUnitId,
            Name = "Unidade",
            Abbreviation = "un",
            UomType = UomType.Global,
            Factor = 1m,
            IsReferenceUnit = true,
            IsActive = true,
            IsSystemBaseUnit = true,
            CreatedAt = SeedDate,
            UpdatedAt = SeedDate,
        },
    ];

    /// <summary>
    /// Both the code and the id key use HandlingUnitType.PalletCode, so changing that constant
    /// changes the row's id as well as its code.
    /// </summary>
    public static HandlingUnitType[] HandlingUnitTypes() =>
    [
        new() { Id = IdOf("HandlingUnitType:" + HandlingUnitType.PalletCode), Code = HandlingUnitType.PalletCode, Name = "Palete", CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    /// <summary>
    /// Seeds seven production states, each with an id from IdOf over its code. Codes here are camel
    /// case, such as inProgress, unlike in_progress among the run statuses, and each spelling feeds
    /// its own key.
    /// </summary>
    public static ProductionState[] ProductionStates() =>
    [
        NewProductionState("draft", "Rascunho", "#9E9E9E"),
        NewProductionState("pending", "Pendente", "#2196F3"),
        NewProductionState("ready", "Pronto", "#00BCD4"),
        NewProductionState("inProgress", "Em Curso", "#FF9800"),
        NewProductionState("paused", "Em Pausa", "#FFC107"),
        NewProductionState("stopped", "Parado", "#F44336"),
        NewProductionState("finished", "Terminado", "#4CAF50"),
    ];

    /// <summary>
    /// The id key is "ProductionState:" plus the code, for example "ProductionState:ready".
    /// </summary>
    private static ProductionState NewProductionState(string code, string name, string color) => new()
    {
        Id = IdOf("ProductionState:" + code),
        Code = code,
        Name = name,
        Color = color,
        CreatedAt = SeedDate,
        UpdatedAt = SeedDate,
    };

    /// <summary>
    /// Seeds six run statuses. Their ids use the prefix "ProductionRunStatus:", which differs from
    /// the production state prefix, so "finished" in both lists gives two different ids.
    /// </summary>
    public static ProductionRunStatus[] ProductionRunStatuses() =>
    [
        NewProductionRunStatus("draft", "Rascunho", "#9E9E9E"),
        NewProductionRunStatus("open", "Aberta", "#2196F3"),
        NewProductionRunStatus("in_progress", "Em Curso", "#FF9800"),
        NewProductionRunStatus("ready", "Pronta", "#00BCD4"),
        NewProductionRunStatus("stopped", "Parada", "#F44336"),
        NewProductionRunStatus("finished", "Terminada", "#4CAF50"),
    ];

    /// <summary>
    /// Unlike NewProductionState, this helper also sets IsActive to true.
    /// </summary>
    private static ProductionRunStatus NewProductionRunStatus(string code, string name, string color) => new()
    {
        Id = IdOf("ProductionRunStatus:" + code),
        Code = code,
        Name = name,
        Color = color,
        IsActive = true,
        CreatedAt = SeedDate,
        UpdatedAt = SeedDate,
    };

    /// <summary>
    /// Seeds three supply statuses with ids from "ProductionRunSupplyStatus:" plus the code,
    /// written inline rather than through a helper.
    /// </summary>
    public static ProductionRunSupplyStatus[] ProductionRunSupplyStatuses() =>
    [
        new() { Id = IdOf("ProductionRunSupplyStatus:waiting"), Code = "waiting", Name = "Em Espera", Color = "#9E9E9E", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = IdOf("ProductionRunSupplyStatus:active"), Code = "active", Name = "Ativo", Color = "#4CAF50", CreatedAt = SeedDate, UpdatedAt = SeedDate },
        new() { Id = IdOf("ProductionRunSupplyStatus:finished"), Code = "finished", Name = "Terminado", Color = "#607D8B", CreatedAt = SeedDate, UpdatedAt = SeedDate },
    ];

    #endregion

    #region Users

    // The first user: BCrypt hash of the initial password "admin" (README, "First login"), to be changed after the first login.
    public static User[] Users() =>
    [
        new()
        {
            // The id comes from IdOf("User:sa"), like the other derived ids. IsSuperAdmin must be
            // set here, because UserConfiguration gives that column a default of false.
            Id = IdOf("User:sa"),
            Username = "sa",
            Name = "Administrador",
            Password = "$2a$11$PC3jtBMXHr5x3UXjtFq1guMpzEhhkokR9Z2qNNV2AvVEEq/7UH28O",
            IsActive = true,
            IsSuperAdmin = true,
            CreatedAt = SeedDate,
            UpdatedAt = SeedDate,
        },
    ];

    #endregion
}
