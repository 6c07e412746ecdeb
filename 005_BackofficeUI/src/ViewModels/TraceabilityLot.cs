using Shared.Common.Entities;
using Shared.Common.Enums;
using System;
using System.Collections.Generic;
namespace Backoffice.UI.ViewModels;

public partial class TraceabilityLot
{
    public required string Name { get; set; }
    public Document? Document { get; set; }
    public Product? Product { get; set; }
    public DateTime? Date { get; set; }
    public Lot? Lot { get; set; }
    public Customer? Customer { get; set; }
    public Supplier? Supplier { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
    public decimal Quantity { get; set; }
    public UOM? UOM { get; set; }
    public StockMovementDirection? MovementDirection { get; set; }

    // Propriétés pour l'affichage
    public string DocumentCode => Document?.Barcode ?? string.Empty;
    public string ProductName => Product?.Name ?? string.Empty;
    public string LotCode => Lot?.Code ?? string.Empty;
    public string OriginName => Supplier?.Name ?? string.Empty;
    public string DestinationName => Customer?.Name ?? string.Empty;
    public string Kind { get; set; } = "";
    public string Reference => Kind switch
    {
        "Componente" => ProductName,
        "Lote" => LotCode,
        _ => string.IsNullOrWhiteSpace(DocumentCode) ? Name : DocumentCode
    };

    public decimal SignedQuantity => MovementDirection == StockMovementDirection.Output
        ? -Math.Abs(Quantity)
        : Math.Abs(Quantity);
    
    // enfants (sous-produits)
    public List<TraceabilityLot> Children { get; set; } = new();
    
    /// <summary>Vrai si un lot est rattaché à ce mouvement de traçabilité.</summary>
    public bool HasLot => Lot is not null;

    /// <summary>Numéro de lot fournisseur.</summary>
    public string SupplierLotCode => Lot?.SupplierLotCode ?? string.Empty;

    /// <summary>Vrai si un système de production est rattaché au lot.</summary>
    public bool HasEggProductionSystem => Lot?.EggProductionSystem is not null;

    /// <summary>Nom du système de production.</summary>
    public string EggProductionSystemName => Lot?.EggProductionSystem?.Name ?? string.Empty;

    /// <summary>Vrai si un code producteur est renseigné.</summary>
    public bool HasEggProducerCode => !string.IsNullOrWhiteSpace(Lot?.EggProducerCode);

    /// <summary>Code producteur.</summary>
    public string EggProducerCode => Lot?.EggProducerCode ?? string.Empty;

    /// <summary>Date de ponte (oeufs).</summary>
    public DateTime? LayDate => Lot?.LayDate;

    /// <summary>Date de production.</summary>
    public DateTime? ProductionDate => Lot?.ProductionDate;

    /// <summary>Date de durabilité minimale (best before).</summary>
    public DateTime? BestBeforeDate => Lot?.BestBeforeDate;

    public bool HasLayDate => LayDate.HasValue;

    public bool HasProductionDate => ProductionDate.HasValue;

    public bool HasBestBeforeDate => BestBeforeDate.HasValue;

    /// <summary>Vrai si au moins un paramètre de traçabilité (lot) est renseigné.</summary>
    public bool HasAnyParameters =>
        HasLot &&
        (HasEggProductionSystem || HasEggProducerCode ||
         HasLayDate || HasProductionDate || HasBestBeforeDate);


    public string FormatedQuantity
    {
        get
        {
            // Vérifie si la quantité est non nulle
            if (Quantity == 0)
                return string.Empty;

            // Format d'affichage basé sur la valeur
            string displayText = Math.Abs(Quantity).ToString("0.######"); // Permet jusqu'à 6 décimales

            // Ajoute les parenthèses si la quantité est négative
            if (Quantity < 0)
            {
                displayText = $"({displayText})";
            }

            // Ajout de l'unité (UOM)
            if (UOM != null)
            {
                displayText += " " + UOM.Abbreviation;
            }

            return displayText;
        }
    }

}
