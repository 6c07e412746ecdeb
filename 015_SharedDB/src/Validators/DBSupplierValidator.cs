/*
 * Checks a supplier against stored rows through the supplier and egg producer site repositories.
 * It returns the first failure, checking the code, then the VAT number, then each site code in
 * order. A stored row matching the supplier's own Id never counts as a conflict, so saving an
 * existing supplier unchanged passes.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Validators;

/// <summary>
/// The supplier checks that need the database: the code and VAT number are not used by another
/// supplier, and the egg producer codes are not another supplier's.
/// </summary>
public class DBSupplierValidator
{
    private readonly ISupplierRepository _supplierRepository;
    private readonly IEggProducerSiteRepository _eggProducerSiteRepository;

    public DBSupplierValidator(ISupplierRepository supplierRepository, IEggProducerSiteRepository eggProducerSiteRepository)
    {
        _supplierRepository = supplierRepository;
        _eggProducerSiteRepository = eggProducerSiteRepository;
    }

    public async Task<ValidationResult> Validate(Supplier supplier)
    {
        // The code is always checked, even when it is blank. For a supplier without an Id, any
        // stored supplier with the same code is a conflict.
        var sameCode = await _supplierRepository.FindByAsync(s => s.Code, supplier.Code);
        if (sameCode != null && sameCode.Id != supplier.Id)
        {
            return ValidationResult.Fail($"Fornecedor - Código já utilizado ({sameCode.Name})");
        }

        // A blank VAT number is not checked, so several suppliers may leave it empty.
        if (!string.IsNullOrWhiteSpace(supplier.VatNumber))
        {
            var sameVat = await _supplierRepository.FindByAsync(s => s.VatNumber, supplier.VatNumber);
            if (sameVat != null && sameVat.Id != supplier.Id)
            {
                return ValidationResult.Fail($"Fornecedor - Nº Contribuinte já utilizado ({sameVat.Name})");
            }
        }

        // A null site list is treated as empty; sites without a code are skipped.
        foreach (var site in supplier.EggProducerSites ?? [])
        {
            if (string.IsNullOrWhiteSpace(site.Code)) continue;

            var stored = await _eggProducerSiteRepository.FindByAsync(s => s.Code, site.Code);
            // A stored site with the same code conflicts only if it is a different site that
            // belongs to some other supplier. A site with no supplier does not block the code.
            if (stored != null && stored.Id != site.Id && stored.SupplierId != null && stored.SupplierId != supplier.Id)
            {
                return ValidationResult.Fail($"Fornecedor - Código de Produtor {site.Code} pertence a outro fornecedor");
            }
        }

        return ValidationResult.Success();
    }
}
