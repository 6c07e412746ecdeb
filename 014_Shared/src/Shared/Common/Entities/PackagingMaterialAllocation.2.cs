/*
 * Adds the allocation-side data to PackagingMaterialAllocation: a collection of withdrawn stock
 * entries with a back-link to the allocation, plus percentage, quantity, reservation and stock
 * figures. The constructor initializes nothing, so Withdrawal stays null until assigned.
 */
using Shared;
using Shared.Mediator.Attributes;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

using Shared.Domain;
using Shared.Common.ValueObjects.ApplicationSettings;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

using Shared.Common.API.v1.CRUD.Query;

public partial class PackagingMaterialAllocation
{
    public PackagingMaterialAllocation() { }

    public class Withdrawals : ObservableCollection<ValueObjects.PackagingMaterialStockModel>
    {       
        /// <summary>
        /// Parent is not set by the collection itself; whoever creates a Withdrawals must link it
        /// to its allocation.
        /// </summary>
        public PackagingMaterialAllocation Parent { get;  set; }
    }

    public Withdrawals Withdrawal { get; set; }

    public double AllocationRequiredPercentage { get; set; }
    public double AllocationRequiredQuantity { get; set; }

    public bool ReserveRequiredAmount { get; set; }

    public double ConsumptionStockSumAmount { get; set; }

    public int RequiredStock { get; set; }

}
