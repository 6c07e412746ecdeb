/*
 * Edits one supply of a run. The constructor fills the infeed types allowed by the grader, the lay
 * date, and one checkable row per grader zone from the supply model. Producer sites load
 * asynchronously once the window is loaded, narrowed to the given egg production system when it
 * has an Id. Confirm requires a site, an infeed type and at least one zone, then writes the
 * choices into the same model instance that was passed in and returns it. Cancelling leaves the
 * model untouched.
 */
using System.Windows;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Edits a supply of the run: producer (of the given egg production system when one is given),
/// infeed type, lay date and the grader zones it feeds. Result is the edited model; null when
/// cancelled.
/// </summary>
public partial class ProductionSupplyDetailDialog : TerminalDialog
{
    /// <summary>
    /// The caller's own model. Confirm_Click changes it in place, and Result then refers to this
    /// same instance.
    /// </summary>
    private readonly ProductionRunSupplyModel _productionRunSupply;
    private readonly EggProductionSystem? _eggProductionSystem;

    public ProductionRunSupplyModel? Result { get; private set; }

    public ProductionSupplyDetailDialog(ProductionRunSupplyModel productionRunSupply, EggGrader eggGrader, EggProductionSystem? eggProductionSystem)
    {
        InitializeComponent();

        _productionRunSupply = productionRunSupply;
        _eggProductionSystem = eggProductionSystem;

        // A grader without an accumulator is fed only by the external mechanism.
        var infeedTypes = InfeedType.List();
        // With no accumulator the list is cut to the external mechanism entry. A supply holding
        // any other infeed code then starts with nothing selected, and Confirm refuses until a
        // type is picked.
        if (!eggGrader.HasAccumulator)
            infeedTypes = infeedTypes.Where(x => x.Code == InfeedTypeCode.ExternalMechanism).ToList();
        InfeedTypeBox.ItemsSource = infeedTypes;
        InfeedTypeBox.SelectedItem = infeedTypes.FirstOrDefault(x => x.Code == productionRunSupply.InfeedTypeCode);

        LayDatePicker.SelectedDate = productionRunSupply.LayDate;

        // Each zone starts checked when its Id is already in the supply's ZoneIds. Confirm_Click
        // reads this list back by casting ItemsSource, so the list must stay a List<ZoneOption>.
        ZonesList.ItemsSource = eggGrader.GetZones()
            .Select(z => new ZoneOption { Zone = z, IsSelected = productionRunSupply.ZoneIds.Contains(z.Id) })
            .ToList();

        // The sites arrive only after the window has loaded, so the producer box stays empty until
        // the service call returns.
        Loaded += ProductionSupplyDetailDialog_Loaded;
    }

    private async void ProductionSupplyDetailDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // Unhooking makes the site load run once, even if WPF raises Loaded again.
        Loaded -= ProductionSupplyDetailDialog_Loaded;

        try
        {
            var eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
            // The includes ask the service to load each site's EggProductionSystem together with
            // the site.
            var sites = await eggProducerSiteService.GetAllAsync(includes: [nameof(EggProducerSite.EggProductionSystem)]);
            // Without a system, or with a system that has no Id, every site is offered.
            if (_eggProductionSystem?.Id != null)
                sites = sites.Where(s => s.EggProductionSystemId == _eggProductionSystem.Id).ToList();

            EggProducerSiteBox.ItemsSource = sites;
            // If the supply's current site is outside the filtered list, nothing is selected, and
            // the operator must pick one before confirming.
            EggProducerSiteBox.SelectedItem = sites.FirstOrDefault(s => s.Id == _productionRunSupply.EggProducerSiteId);
        }
        catch (Exception ex)
        {
            // The handler is async void, so a failure is caught and shown here rather than
            // escaping to the dispatcher. The box then stays empty.
            MessageBox.Show($"Erro: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private void Confirm_Click(object sender, RoutedEventArgs e)
    {
        if (EggProducerSiteBox.SelectedItem is not EggProducerSite eggProducerSite)
        {
            MessageBox.Show("Produtor não definido", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        if (InfeedTypeBox.SelectedItem is not InfeedType infeedType)
        {
            MessageBox.Show("Alimentação não definida", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        var zoneIds = ((List<ZoneOption>)ZonesList.ItemsSource).Where(z => z.IsSelected).Select(z => z.Zone.Id).ToList();
        if (zoneIds.Count == 0)
        {
            MessageBox.Show("Selecione pelo menos uma zona", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        _productionRunSupply.EggProducerSite = eggProducerSite;
        _productionRunSupply.InfeedType = infeedType;
        _productionRunSupply.LayDate = LayDatePicker.SelectedDate;
        // The collection is cleared and refilled instead of replaced, so the model keeps the same
        // ZoneIds instance; for example, {A, B} becomes {B, C} when only zones B and C are
        // checked.
        _productionRunSupply.ZoneIds.Clear();
        foreach (var zoneId in zoneIds)
            _productionRunSupply.ZoneIds.Add(zoneId);

        Result = _productionRunSupply;
        DialogResult = true;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;

    /// <summary>
    /// One row of the zone list: the zone and its checkbox state, bound two-way through IsSelected.
    /// </summary>
    public sealed class ZoneOption
    {
        public required EggGraderZone Zone { get; init; }
        public bool IsSelected { get; set; }
    }
}
