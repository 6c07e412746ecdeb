/*
 * Holds a fixed catalog of permissions as static instances of a record that outside code cannot
 * construct with new. Each instance pairs a dotted code with an area, a Portuguese display name
 * and description, an action verb and a sort position within its area. The fields are gathered
 * into one list declared after them, and every lookup goes through that list. List returns the
 * list whole, List with an area filters and sorts it, and FromCode finds one entry by its exact
 * code. Nothing here persists or reloads entries, so the catalog only changes through the literals
 * in this class or through the list that List returns.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// As a sealed record, two instances are equal when Code, AreaCode, Name, Description, Action and
/// SortOrder all match. Area has no backing field, so it takes no part in equality. The constructor
/// is private, so outside code cannot call new Permission(...) and must use the static fields
/// below, List or FromCode.
/// </summary>
public sealed record Permission
{
	/// <summary>
	/// A dotted, lowercase key. In every entry here its first segment names the area, as in
	/// stocks.receiving.labels.print in Stocks. FromCode matches it with ordinal, case-sensitive
	/// equality, so "Stocks.View" does not find stocks.view.
	/// </summary>
	public string Code { get; }
	/// <summary>
	/// The stored enum value that List(areaCode) filters on. The PermissionArea object is derived
	/// from it on demand by Area rather than stored.
	/// </summary>
	public PermissionAreaCode AreaCode { get; }
	/// <summary>
	/// Name is a short Portuguese label and Description a longer Portuguese sentence. Both are
	/// display text only, but both take part in record equality.
	/// </summary>
	public string Name { get; }
	public string Description { get; }
	/// <summary>
	/// A verb label such as view, manage, create, confirm or print. It is set separately from Code,
	/// not parsed from it. In every group except Access it equals the code's last segment. All
	/// Access entries use "access" while their codes end in the target, as in access.api.
	/// </summary>
	public string Action { get; }
	/// <summary>
	/// The position within one area only. Values restart at 10 in each area and rise in steps of
	/// 10: Access ends at 50, Stocks at 150 and Production at 160. Comparing SortOrder across areas
	/// therefore means nothing. List(areaCode) sorts by it, while List() ignores it and keeps
	/// declaration order.
	/// </summary>
	public int SortOrder { get; }

	/// <summary>
	/// Calls PermissionArea.FromCode on every read and stores nothing. It adds no state to the
	/// record, and whatever that method does with a given enum value is what this property returns
	/// or throws.
	/// </summary>
	public PermissionArea Area => PermissionArea.FromCode(AreaCode);

	/// <summary>
	/// Assigns each argument as given, with no validation. A unique Code, a matching area prefix
	/// and a sensible SortOrder all depend on the literals in the field initializers below.
	/// </summary>
	private Permission(
		string code,
		PermissionAreaCode areaCode,
		string name,
		string description,
		string action,
		int sortOrder)
	{
		Code = code;
		AreaCode = areaCode;
		Name = name;
		Description = description;
		Action = action;
		SortOrder = sortOrder;
	}


	/// <summary>
	/// Returns the _all instance itself, not a copy, in declaration order: Access first,
	/// Integrations last. List&lt;T&gt; is mutable, so adding, removing or reordering through the
	/// returned list changes what every later List and FromCode call sees. Callers that need to
	/// modify a list should copy this one first.
	/// </summary>
	public static List<Permission> List() => _all;

	/// <summary>
	/// Filters the shared list by exact enum equality, then sorts ascending by SortOrder. OrderBy
	/// is stable, so entries with equal SortOrder keep their declaration order. Each call builds a
	/// new list, so changing the result leaves the catalog untouched, and an area with no entries
	/// gives an empty list. For PermissionAreaCode.Reports it yields reports.view (10),
	/// reports.export (20), reports.print (30) and so on, up to reports.templates.manage (70).
	/// </summary>
	public static List<Permission> List(PermissionAreaCode areaCode) =>
		List()
			.Where(x => x.AreaCode == areaCode)
			.OrderBy(x => x.SortOrder)
			.ToList();

	/// <summary>
	/// Does a linear search of the shared list with ordinal, case-sensitive matching. The first
	/// match wins, which would matter only if two entries shared a code. No entry has a null code,
	/// so null, empty or unknown input reaches the ?? branch and throws an ArgumentException that
	/// quotes the input. For example, "sales.orders.confirm" returns SalesOrdersConfirm, while
	/// "sales.order.confirm" throws.
	/// </summary>
	public static Permission FromCode(string code) =>
		List().FirstOrDefault(x => x.Code == code)
		?? throw new ArgumentException($"Invalid code: {code}");

	/// <summary>
	/// Access entries cover entry points rather than business records: back office, touch terminal,
	/// handheld terminal, print service and API, sorted 10 to 50. This is the only group whose
	/// Action differs from the last segment of its code.
	/// </summary>
	public static readonly Permission AccessBackoffice =
		new("access.backoffice", PermissionAreaCode.Access, "Aceder ao Backoffice", "Permite iniciar sessão e utilizar a interface de Backoffice.", "access", 10);

	public static readonly Permission AccessTerminalTouch =
		new("access.terminal.touch", PermissionAreaCode.Access, "Aceder ao terminal touch", "Permite iniciar sessão e operar terminais touch fixos.", "access", 20);

	public static readonly Permission AccessTerminalHandheld =
		new("access.terminal.handheld", PermissionAreaCode.Access, "Aceder ao terminal móvel", "Permite iniciar sessão e operar terminais móveis/handheld.", "access", 30);

	public static readonly Permission AccessPrintServer =
		new("access.printserver", PermissionAreaCode.Access, "Aceder ao serviço de impressão", "Permite utilizar o serviço de impressão associado ao sistema.", "access", 40);

	public static readonly Permission AccessApi =
		new("access.api", PermissionAreaCode.Access, "Aceder à API/integrações", "Permite autenticação e utilização de endpoints de integração.", "access", 50);



	/// <summary>
	/// Security pairs view and manage for users (10, 20) and roles (30, 40), then adds a separate
	/// revoke at 50. Nothing in this type links a manage entry to its view entry; each is
	/// independent data.
	/// </summary>
	public static readonly Permission SecurityUsersView =
		new("security.users.view", PermissionAreaCode.Security, "Consultar utilizadores", "Permite consultar utilizadores e respetivo estado.", "view", 10);

	public static readonly Permission SecurityUsersManage =
		new("security.users.manage", PermissionAreaCode.Security, "Gerir utilizadores", "Permite criar, alterar, desativar utilizadores, palavras-passe e PINs.", "manage", 20);

	public static readonly Permission SecurityRolesView =
		new("security.roles.view", PermissionAreaCode.Security, "Consultar funções", "Permite consultar funções e permissões atribuídas.", "view", 30);

	public static readonly Permission SecurityRolesManage =
		new("security.roles.manage", PermissionAreaCode.Security, "Gerir funções e permissões", "Permite criar, alterar e desativar funções, incluindo permissões atribuídas.", "manage", 40);

	public static readonly Permission SecuritySessionsRevoke =
		new("security.sessions.revoke", PermissionAreaCode.Security, "Terminar sessões de utilizador", "Permite revogar sessões ativas de utilizadores.", "revoke", 50);



	/// <summary>
	/// System has nine entries, sorted 10 to 90. Besides its view/manage pairs it has single-action
	/// entries such as clear and check, whose Action equals the code's last segment, as in
	/// system.cache.clear.
	/// </summary>
	public static readonly Permission SystemSettingsView =
		new("system.settings.view", PermissionAreaCode.System, "Consultar configurações do sistema", "Permite consultar configurações técnicas do sistema.", "view", 10);

	public static readonly Permission SystemSettingsManage =
		new("system.settings.manage", PermissionAreaCode.System, "Alterar configurações do sistema", "Permite alterar parâmetros técnicos do sistema.", "manage", 20);

	public static readonly Permission SystemTerminalsView =
		new("system.terminals.view", PermissionAreaCode.System, "Consultar terminais", "Permite consultar terminais configurados.", "view", 30);

	public static readonly Permission SystemTerminalsManage =
		new("system.terminals.manage", PermissionAreaCode.System, "Gerir terminais", "Permite criar, alterar e desativar terminais.", "manage", 40);

	/// <summary>
	/// The code segment terminaltemplates is one lowercase word with no separator, unlike the field
	/// name. FromCode needs that exact spelling.
	/// </summary>
	public static readonly Permission SystemTerminalTemplatesManage =
		new("system.terminaltemplates.manage", PermissionAreaCode.System, "Gerir modelos de terminal", "Permite gerir modelos, ecrãs e configuração funcional de terminais.", "manage", 50);

	public static readonly Permission SystemPrintersManage =
		new("system.printers.manage", PermissionAreaCode.System, "Gerir impressoras", "Permite configurar impressoras e mapeamentos de impressão.", "manage", 60);

	public static readonly Permission SystemCacheClear =
		new("system.cache.clear", PermissionAreaCode.System, "Limpar cache do servidor", "Permite limpar a cache operacional do servidor.", "clear", 70);

	public static readonly Permission SystemUpdatesCheck =
		new("system.updates.check", PermissionAreaCode.System, "Verificar atualizações", "Permite verificar atualizações disponíveis.", "check", 80);

	public static readonly Permission SystemDiagnosticsView =
		new("system.diagnostics.view", PermissionAreaCode.System, "Consultar diagnóstico técnico", "Permite consultar informação de diagnóstico técnico.", "view", 90);



	/// <summary>
	/// Configuration has eight entries, sorted 10 to 80. Series and egg classes have only a manage
	/// entry with no view counterpart, so List(Configuration) shows uneven pairs.
	/// </summary>
	public static readonly Permission ConfigurationCompanyView =
		new("configuration.company.view", PermissionAreaCode.Configuration, "Consultar dados da empresa", "Permite consultar os dados da empresa configurada.", "view", 10);

	public static readonly Permission ConfigurationCompanyManage =
		new("configuration.company.manage", PermissionAreaCode.Configuration, "Gerir dados da empresa", "Permite alterar os dados da empresa configurada.", "manage", 20);

	public static readonly Permission ConfigurationSeriesManage =
		new("configuration.series.manage", PermissionAreaCode.Configuration, "Gerir séries", "Permite gerir séries documentais.", "manage", 30);

	public static readonly Permission ConfigurationLocationsView =
		new("configuration.locations.view", PermissionAreaCode.Configuration, "Consultar locais", "Permite consultar locais, armazéns e localizações.", "view", 40);

	public static readonly Permission ConfigurationLocationsManage =
		new("configuration.locations.manage", PermissionAreaCode.Configuration, "Gerir locais", "Permite criar, alterar e desativar locais, armazéns e localizações.", "manage", 50);

	public static readonly Permission ConfigurationUomsView =
		new("configuration.uoms.view", PermissionAreaCode.Configuration, "Consultar unidades", "Permite consultar unidades globais e unidades de produto.", "view", 60);

	public static readonly Permission ConfigurationUomsManage =
		new("configuration.uoms.manage", PermissionAreaCode.Configuration, "Gerir unidades", "Permite gerir unidades globais e unidades de produto.", "manage", 70);

	/// <summary>
	/// Here the code segment is written eggclasses as a single word, just as Production uses
	/// egggraders. Both must be spelled exactly that way for FromCode.
	/// </summary>
	public static readonly Permission ConfigurationEggClassesManage =
		new("configuration.eggclasses.manage", PermissionAreaCode.Configuration, "Gerir tamanhos/classes de ovos", "Permite gerir tamanhos, classes e dados base de classificação de ovos.", "manage", 80);



	/// <summary>
	/// Collection has nine entries. The guides follow the lifecycle view, create, update, confirm
	/// and cancel at 10 to 50, then drivers and vehicles take view/manage pairs at 60 to 90. The
	/// same five-step lifecycle recurs for sales orders, purchasing requests, stock receiving,
	/// production runs and shipments.
	/// </summary>
	public static readonly Permission CollectionGuidesView =
		new("collection.guides.view", PermissionAreaCode.Collection, "Consultar guias de recolha", "Permite consultar guias de recolha.", "view", 10);

	public static readonly Permission CollectionGuidesCreate =
		new("collection.guides.create", PermissionAreaCode.Collection, "Criar guias de recolha", "Permite criar guias de recolha.", "create", 20);

	public static readonly Permission CollectionGuidesUpdate =
		new("collection.guides.update", PermissionAreaCode.Collection, "Alterar guias de recolha", "Permite alterar guias de recolha.", "update", 30);

	public static readonly Permission CollectionGuidesConfirm =
		new("collection.guides.confirm", PermissionAreaCode.Collection, "Confirmar guias de recolha", "Permite confirmar guias de recolha.", "confirm", 40);

	public static readonly Permission CollectionGuidesCancel =
		new("collection.guides.cancel", PermissionAreaCode.Collection, "Anular guias de recolha", "Permite anular guias de recolha.", "cancel", 50);

	public static readonly Permission CollectionDriversView =
		new("collection.drivers.view", PermissionAreaCode.Collection, "Consultar motoristas", "Permite consultar motoristas associados a recolhas.", "view", 60);

	public static readonly Permission CollectionDriversManage =
		new("collection.drivers.manage", PermissionAreaCode.Collection, "Gerir motoristas", "Permite criar, alterar e desativar motoristas associados a recolhas.", "manage", 70);

	public static readonly Permission CollectionVehiclesView =
		new("collection.vehicles.view", PermissionAreaCode.Collection, "Consultar viaturas", "Permite consultar viaturas associadas a recolhas.", "view", 80);

	public static readonly Permission CollectionVehiclesManage =
		new("collection.vehicles.manage", PermissionAreaCode.Collection, "Gerir viaturas", "Permite criar, alterar e desativar viaturas associadas a recolhas.", "manage", 90);



	/// <summary>
	/// Sales has seven entries: a customers view/manage pair at 10 and 20, then the orders
	/// lifecycle at 30 to 70.
	/// </summary>
	public static readonly Permission SalesCustomersView =
		new("sales.customers.view", PermissionAreaCode.Sales, "Consultar clientes", "Permite consultar clientes.", "view", 10);

	public static readonly Permission SalesCustomersManage =
		new("sales.customers.manage", PermissionAreaCode.Sales, "Gerir clientes", "Permite criar, alterar e desativar clientes.", "manage", 20);

	public static readonly Permission SalesOrdersView =
		new("sales.orders.view", PermissionAreaCode.Sales, "Consultar encomendas de cliente", "Permite consultar encomendas de cliente.", "view", 30);

	public static readonly Permission SalesOrdersCreate =
		new("sales.orders.create", PermissionAreaCode.Sales, "Criar encomendas de cliente", "Permite criar encomendas de cliente.", "create", 40);

	public static readonly Permission SalesOrdersUpdate =
		new("sales.orders.update", PermissionAreaCode.Sales, "Alterar encomendas de cliente", "Permite alterar encomendas de cliente.", "update", 50);

	public static readonly Permission SalesOrdersConfirm =
		new("sales.orders.confirm", PermissionAreaCode.Sales, "Confirmar encomendas de cliente", "Permite confirmar encomendas de cliente.", "confirm", 60);

	public static readonly Permission SalesOrdersCancel =
		new("sales.orders.cancel", PermissionAreaCode.Sales, "Anular encomendas de cliente", "Permite anular encomendas de cliente.", "cancel", 70);



	/// <summary>
	/// Purchasing mirrors the layout of Sales with suppliers and requests. Both areas therefore
	/// hold seven entries at 10 to 70, and List(Sales) and List(Purchasing) line up action by
	/// action.
	/// </summary>
	public static readonly Permission PurchasingSuppliersView =
		new("purchasing.suppliers.view", PermissionAreaCode.Purchasing, "Consultar fornecedores", "Permite consultar fornecedores.", "view", 10);

	public static readonly Permission PurchasingSuppliersManage =
		new("purchasing.suppliers.manage", PermissionAreaCode.Purchasing, "Gerir fornecedores", "Permite criar, alterar e desativar fornecedores.", "manage", 20);

	public static readonly Permission PurchasingRequestsView =
		new("purchasing.requests.view", PermissionAreaCode.Purchasing, "Consultar requisições a fornecedor", "Permite consultar requisições a fornecedor.", "view", 30);

	public static readonly Permission PurchasingRequestsCreate =
		new("purchasing.requests.create", PermissionAreaCode.Purchasing, "Criar requisições a fornecedor", "Permite criar requisições a fornecedor.", "create", 40);

	public static readonly Permission PurchasingRequestsUpdate =
		new("purchasing.requests.update", PermissionAreaCode.Purchasing, "Alterar requisições a fornecedor", "Permite alterar requisições a fornecedor.", "update", 50);

	public static readonly Permission PurchasingRequestsConfirm =
		new("purchasing.requests.confirm", PermissionAreaCode.Purchasing, "Confirmar requisições a fornecedor", "Permite confirmar requisições a fornecedor.", "confirm", 60);

	public static readonly Permission PurchasingRequestsCancel =
		new("purchasing.requests.cancel", PermissionAreaCode.Purchasing, "Anular requisições a fornecedor", "Permite anular requisições a fornecedor.", "cancel", 70);



	/// <summary>
	/// Stocks has fifteen entries, sorted 10 to 150. Products and lots have view/manage pairs, and
	/// movements, adjustments and initial stock each have only create. Receiving runs its lifecycle
	/// at 90 to 130 and then print at 140.
	/// </summary>
	public static readonly Permission StocksProductsView =
		new("stocks.products.view", PermissionAreaCode.Stocks, "Consultar produtos", "Permite consultar produtos.", "view", 10);

	public static readonly Permission StocksProductsManage =
		new("stocks.products.manage", PermissionAreaCode.Stocks, "Gerir produtos", "Permite criar, alterar e desativar produtos.", "manage", 20);

	/// <summary>
	/// This code has only two segments, stocks.view, while stocks.receiving.labels.print below has
	/// four. Any code that splits these keys on dots must accept two to four parts.
	/// </summary>
	public static readonly Permission StocksView =
		new("stocks.view", PermissionAreaCode.Stocks, "Consultar stocks", "Permite consultar existências em stock.", "view", 30);

	public static readonly Permission StocksMovementsCreate =
		new("stocks.movements.create", PermissionAreaCode.Stocks, "Criar movimentos internos", "Permite criar movimentos internos de stock.", "create", 40);

	public static readonly Permission StocksAdjustmentsCreate =
		new("stocks.adjustments.create", PermissionAreaCode.Stocks, "Criar ajustes de stock", "Permite criar ajustes de stock.", "create", 50);

	public static readonly Permission StocksInitialCreate =
		new("stocks.initial.create", PermissionAreaCode.Stocks, "Criar stock inicial", "Permite criar documentos de stock inicial.", "create", 60);

	public static readonly Permission StocksLotsView =
		new("stocks.lots.view", PermissionAreaCode.Stocks, "Consultar lotes", "Permite consultar lotes.", "view", 70);

	public static readonly Permission StocksLotsManage =
		new("stocks.lots.manage", PermissionAreaCode.Stocks, "Gerir lotes", "Permite gerir lotes.", "manage", 80);

	public static readonly Permission StocksReceivingView =
		new("stocks.receiving.view", PermissionAreaCode.Stocks, "Consultar receções", "Permite consultar receções de mercadorias.", "view", 90);

	public static readonly Permission StocksReceivingCreate =
		new("stocks.receiving.create", PermissionAreaCode.Stocks, "Criar receções", "Permite criar receções de mercadorias.", "create", 100);

	public static readonly Permission StocksReceivingUpdate =
		new("stocks.receiving.update", PermissionAreaCode.Stocks, "Alterar receções", "Permite alterar receções de mercadorias.", "update", 110);

	public static readonly Permission StocksReceivingConfirm =
		new("stocks.receiving.confirm", PermissionAreaCode.Stocks, "Confirmar receções", "Permite confirmar receções de mercadorias.", "confirm", 120);

	public static readonly Permission StocksReceivingCancel =
		new("stocks.receiving.cancel", PermissionAreaCode.Stocks, "Anular receções", "Permite anular receções de mercadorias.", "cancel", 130);

	/// <summary>
	/// The only four-segment code in the catalog. Its Action "print" comes from the last segment,
	/// not from the subject segments before it.
	/// </summary>
	public static readonly Permission StocksReceivingLabelsPrint =
		new("stocks.receiving.labels.print", PermissionAreaCode.Stocks, "Imprimir etiquetas de receção", "Permite imprimir etiquetas associadas a receções.", "print", 140);

	public static readonly Permission StocksInventoryManage =
		new("stocks.inventory.manage", PermissionAreaCode.Stocks, "Gerir inventário", "Permite gerir inventário e contagens de stock.", "manage", 150);



	/// <summary>
	/// Production is the largest area, with sixteen entries sorted 10 to 160. Runs extend the usual
	/// lifecycle with start at 40 and close at 60, placed around confirm at 50.
	/// </summary>
	public static readonly Permission ProductionRunsView =
		new("production.runs.view", PermissionAreaCode.Production, "Consultar produções", "Permite consultar produções.", "view", 10);

	public static readonly Permission ProductionRunsCreate =
		new("production.runs.create", PermissionAreaCode.Production, "Criar/planear produções", "Permite criar e planear produções.", "create", 20);

	public static readonly Permission ProductionRunsUpdate =
		new("production.runs.update", PermissionAreaCode.Production, "Alterar produções", "Permite alterar produções.", "update", 30);

	public static readonly Permission ProductionRunsStart =
		new("production.runs.start", PermissionAreaCode.Production, "Iniciar produção", "Permite iniciar uma produção no chão de fábrica.", "start", 40);

	public static readonly Permission ProductionRunsConfirm =
		new("production.runs.confirm", PermissionAreaCode.Production, "Confirmar produção", "Permite confirmar produção.", "confirm", 50);

	public static readonly Permission ProductionRunsClose =
		new("production.runs.close", PermissionAreaCode.Production, "Fechar produção", "Permite fechar uma produção.", "close", 60);

	public static readonly Permission ProductionRunsCancel =
		new("production.runs.cancel", PermissionAreaCode.Production, "Anular produção", "Permite anular uma produção.", "cancel", 70);

	public static readonly Permission ProductionReplenishmentView =
		new("production.replenishment.view", PermissionAreaCode.Production, "Consultar reposições de produção", "Permite consultar reposições de produção.", "view", 80);

	public static readonly Permission ProductionReplenishmentExecute =
		new("production.replenishment.execute", PermissionAreaCode.Production, "Executar reposições de produção", "Permite executar reposições de produção em terminal.", "execute", 90);

	public static readonly Permission ProductionLotsView =
		new("production.lots.view", PermissionAreaCode.Production, "Consultar lotes de produção", "Permite consultar lotes de produção.", "view", 100);

	public static readonly Permission ProductionLotsManage =
		new("production.lots.manage", PermissionAreaCode.Production, "Gerir lotes de produção", "Permite gerir lotes de produção.", "manage", 110);

	public static readonly Permission ProductionEggGradersView =
		new("production.egggraders.view", PermissionAreaCode.Production, "Consultar classificadoras", "Permite consultar classificadoras.", "view", 120);

	public static readonly Permission ProductionEggGradersManage =
		new("production.egggraders.manage", PermissionAreaCode.Production, "Gerir classificadoras", "Permite criar, alterar e desativar classificadoras.", "manage", 130);

	/// <summary>
	/// Configure is a third action for egg graders beyond view and manage. At 140 it falls between
	/// the graders' manage (130) and packaging view (150), so List(Production) keeps the three
	/// grader entries together.
	/// </summary>
	public static readonly Permission ProductionEggGradersConfigure =
		new("production.egggraders.configure", PermissionAreaCode.Production, "Configurar classificadoras", "Permite alterar ligações, pistas e parâmetros técnicos de classificadoras.", "configure", 140);

	public static readonly Permission ProductionPackagingView =
		new("production.packaging.view", PermissionAreaCode.Production, "Consultar especificações de embalamento", "Permite consultar especificações de embalamento.", "view", 150);

	public static readonly Permission ProductionPackagingManage =
		new("production.packaging.manage", PermissionAreaCode.Production, "Gerir especificações de embalamento", "Permite criar, alterar e desativar especificações de embalamento.", "manage", 160);



	/// <summary>
	/// Shipping has nine entries. Carriers take a view/manage pair at 10 and 20. Shipments run
	/// view, create and update at 30 to 50, then prepare at 60 before confirm at 70 and cancel at
	/// 80. Document printing comes last at 90.
	/// </summary>
	public static readonly Permission ShippingCarriersView =
		new("shipping.carriers.view", PermissionAreaCode.Shipping, "Consultar transportadoras", "Permite consultar transportadoras.", "view", 10);

	public static readonly Permission ShippingCarriersManage =
		new("shipping.carriers.manage", PermissionAreaCode.Shipping, "Gerir transportadoras", "Permite criar, alterar e desativar transportadoras.", "manage", 20);

	public static readonly Permission ShippingShipmentsView =
		new("shipping.shipments.view", PermissionAreaCode.Shipping, "Consultar expedições", "Permite consultar expedições.", "view", 30);

	public static readonly Permission ShippingShipmentsCreate =
		new("shipping.shipments.create", PermissionAreaCode.Shipping, "Criar expedições", "Permite criar expedições.", "create", 40);

	public static readonly Permission ShippingShipmentsUpdate =
		new("shipping.shipments.update", PermissionAreaCode.Shipping, "Alterar expedições", "Permite alterar expedições.", "update", 50);

	public static readonly Permission ShippingShipmentsPrepare =
		new("shipping.shipments.prepare", PermissionAreaCode.Shipping, "Preparar expedições", "Permite preparar expedições.", "prepare", 60);

	public static readonly Permission ShippingShipmentsConfirm =
		new("shipping.shipments.confirm", PermissionAreaCode.Shipping, "Confirmar expedições", "Permite confirmar expedições.", "confirm", 70);

	public static readonly Permission ShippingShipmentsCancel =
		new("shipping.shipments.cancel", PermissionAreaCode.Shipping, "Anular expedições", "Permite anular expedições.", "cancel", 80);

	public static readonly Permission ShippingDocumentsPrint =
		new("shipping.documents.print", PermissionAreaCode.Shipping, "Imprimir documentos de expedição", "Permite imprimir documentos de expedição.", "print", 90);



	/// <summary>
	/// Traceability has five entries: four views and an export, sorted 10 to 50, with no manage
	/// entry. Its first code, traceability.view, has only two segments, like stocks.view.
	/// </summary>
	public static readonly Permission TraceabilityView =
		new("traceability.view", PermissionAreaCode.Traceability, "Consultar rastreabilidade", "Permite consultar rastreabilidade.", "view", 10);

	public static readonly Permission TraceabilityLotsView =
		new("traceability.lots.view", PermissionAreaCode.Traceability, "Consultar rastreabilidade por lote", "Permite consultar rastreabilidade por lote.", "view", 20);

	public static readonly Permission TraceabilityDocumentsView =
		new("traceability.documents.view", PermissionAreaCode.Traceability, "Consultar rastreabilidade por documento", "Permite consultar rastreabilidade por documento.", "view", 30);

	public static readonly Permission TraceabilityProductionView =
		new("traceability.production.view", PermissionAreaCode.Traceability, "Consultar rastreabilidade de produção", "Permite consultar rastreabilidade de produção.", "view", 40);

	public static readonly Permission TraceabilityExport =
		new("traceability.export", PermissionAreaCode.Traceability, "Exportar evidência de rastreabilidade", "Permite exportar evidência de rastreabilidade.", "export", 50);

	/// <summary>
	/// Reports has seven entries, sorted 10 to 70. Three of them, reports.print,
	/// reports.documents.print and reports.labels.print, share the Action "print" and differ only
	/// in Code, so Action alone cannot identify an entry.
	/// </summary>
	public static readonly Permission ReportsView =
		new("reports.view", PermissionAreaCode.Reports, "Consultar relatórios", "Permite consultar relatórios.", "view", 10);

	public static readonly Permission ReportsExport =
		new("reports.export", PermissionAreaCode.Reports, "Exportar relatórios", "Permite exportar relatórios.", "export", 20);

	public static readonly Permission ReportsPrint =
		new("reports.print", PermissionAreaCode.Reports, "Imprimir relatórios", "Permite imprimir relatórios.", "print", 30);

	public static readonly Permission ReportsDocumentsPrint =
		new("reports.documents.print", PermissionAreaCode.Reports, "Imprimir documentos", "Permite imprimir documentos.", "print", 40);

	public static readonly Permission ReportsLabelsPrint =
		new("reports.labels.print", PermissionAreaCode.Reports, "Imprimir etiquetas", "Permite imprimir etiquetas.", "print", 50);

	public static readonly Permission ReportsLabelsReprint =
		new("reports.labels.reprint", PermissionAreaCode.Reports, "Reimprimir etiquetas", "Permite reimprimir etiquetas.", "reprint", 60);

	public static readonly Permission ReportsTemplatesManage =
		new("reports.templates.manage", PermissionAreaCode.Reports, "Gerir modelos de impressão", "Permite gerir modelos de impressão.", "manage", 70);

	/// <summary>
	/// Integrations has five entries, sorted 10 to 50. In the third one the code segment jalmerel
	/// is lowercase while the field spells JalmeRel; FromCode uses only the code string.
	/// </summary>
	public static readonly Permission IntegrationsView =
		new("integrations.view", PermissionAreaCode.Integrations, "Consultar integrações", "Permite consultar integrações configuradas.", "view", 10);

	public static readonly Permission IntegrationsManage =
		new("integrations.manage", PermissionAreaCode.Integrations, "Configurar integrações", "Permite configurar integrações.", "manage", 20);

	public static readonly Permission IntegrationsJalmeRelManage =
		new("integrations.jalmerel.manage", PermissionAreaCode.Integrations, "Gerir integração Coelho & Lorriren", "Permite gerir a integração Coelho & Lorriren.", "manage", 30);

	public static readonly Permission IntegrationsApiManage =
		new("integrations.api.manage", PermissionAreaCode.Integrations, "Gerir configuração da API", "Permite gerir configuração de API e integrações técnicas.", "manage", 40);

	/// <summary>
	/// This is the last entry in _all. List() returns it at the end, and a FromCode search that
	/// finds nothing earlier reaches it last.
	/// </summary>
	public static readonly Permission IntegrationsSyncRetry =
		new("integrations.sync.retry", PermissionAreaCode.Integrations, "Reprocessar sincronizações", "Permite reprocessar sincronizações e operações de integração falhadas.", "retry", 50);



	/// <summary>
	/// Declared after every field it references, because static field initializers run in textual
	/// order. If this list came first, each element would still be null when it was built. Its
	/// grouping by area, in the same order as the fields, is the order List() returns and FromCode
	/// searches. A new permission needs both a field above and an entry here. A field missing from
	/// this list is reachable by name but invisible to List and FromCode.
	/// </summary>
	private static readonly List<Permission> _all =
	[
		AccessBackoffice,
		AccessTerminalTouch,
		AccessTerminalHandheld,
		AccessPrintServer,
		AccessApi,

		SecurityUsersView,
		SecurityUsersManage,
		SecurityRolesView,
		SecurityRolesManage,
		SecuritySessionsRevoke,

		SystemSettingsView,
		SystemSettingsManage,
		SystemTerminalsView,
		SystemTerminalsManage,
		SystemTerminalTemplatesManage,
		SystemPrintersManage,
		SystemCacheClear,
		SystemUpdatesCheck,
		SystemDiagnosticsView,

		ConfigurationCompanyView,
		ConfigurationCompanyManage,
		ConfigurationSeriesManage,
		ConfigurationLocationsView,
		ConfigurationLocationsManage,
		ConfigurationUomsView,
		ConfigurationUomsManage,
		ConfigurationEggClassesManage,

		CollectionGuidesView,
		CollectionGuidesCreate,
		CollectionGuidesUpdate,
		CollectionGuidesConfirm,
		CollectionGuidesCancel,
		CollectionDriversView,
		CollectionDriversManage,
		CollectionVehiclesView,
		CollectionVehiclesManage,

		SalesCustomersView,
		SalesCustomersManage,
		SalesOrdersView,
		SalesOrdersCreate,
		SalesOrdersUpdate,
		SalesOrdersConfirm,
		SalesOrdersCancel,

		PurchasingSuppliersView,
		PurchasingSuppliersManage,
		PurchasingRequestsView,
		PurchasingRequestsCreate,
		PurchasingRequestsUpdate,
		PurchasingRequestsConfirm,
		PurchasingRequestsCancel,

		StocksProductsView,
		StocksProductsManage,
		StocksView,
		StocksMovementsCreate,
		StocksAdjustmentsCreate,
		StocksInitialCreate,
		StocksLotsView,
		StocksLotsManage,
		StocksReceivingView,
		StocksReceivingCreate,
		StocksReceivingUpdate,
		StocksReceivingConfirm,
		StocksReceivingCancel,
		StocksReceivingLabelsPrint,
		StocksInventoryManage,

		ProductionRunsView,
		ProductionRunsCreate,
		ProductionRunsUpdate,
		ProductionRunsStart,
		ProductionRunsConfirm,
		ProductionRunsClose,
		ProductionRunsCancel,
		ProductionReplenishmentView,
		ProductionReplenishmentExecute,
		ProductionLotsView,
		ProductionLotsManage,
		ProductionEggGradersView,
		ProductionEggGradersManage,
		ProductionEggGradersConfigure,
		ProductionPackagingView,
		ProductionPackagingManage,

		ShippingCarriersView,
		ShippingCarriersManage,
		ShippingShipmentsView,
		ShippingShipmentsCreate,
		ShippingShipmentsUpdate,
		ShippingShipmentsPrepare,
		ShippingShipmentsConfirm,
		ShippingShipmentsCancel,
		ShippingDocumentsPrint,

		TraceabilityView,
		TraceabilityLotsView,
		TraceabilityDocumentsView,
		TraceabilityProductionView,
		TraceabilityExport,

		ReportsView,
		ReportsExport,
		ReportsPrint,
		ReportsDocumentsPrint,
		ReportsLabelsPrint,
		ReportsLabelsReprint,
		ReportsTemplatesManage,

		IntegrationsView,
		IntegrationsManage,
		IntegrationsJalmeRelManage,
		IntegrationsApiManage,
		IntegrationsSyncRetry,
	];
}
