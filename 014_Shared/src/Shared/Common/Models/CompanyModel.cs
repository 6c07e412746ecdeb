/*
 * Wraps a Company entity. Text properties such as GS1Prefix and Gln are written to the entity as
 * given, without any format check, and mark the model changed only when the value differs. The
 * country is chosen through Country, whose setter also updates the private CountryId.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class CompanyModel : BaseEntityModel<Company, CompanyModel>, IFactory<Company, CompanyModel>
{
    public CompanyModel() : this(new Company())
    {
    }

    public CompanyModel(Company company) : base(company)
    {
    }

    public static CompanyModel New(Company e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string VatNumber
    {
        get => _entity.VatNumber;
        set => SetProperty(_entity.VatNumber, value, _entity, (u, n) => u.VatNumber = n);
    }

    public string GS1Prefix
    {
        get => _entity.GS1Prefix;
        set => SetProperty(_entity.GS1Prefix, value, _entity, (u, n) => u.GS1Prefix = n);
    }

    public string Gln
    {
        get => _entity.Gln;
        set => SetProperty(_entity.Gln, value, _entity, (u, n) => u.Gln = n);
    }

    public string Address
    {
        get => _entity.Address;
        set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n);
    }

    public string City
    {
        get => _entity.City;
        set => SetProperty(_entity.City, value, _entity, (u, n) => u.City = n);
    }

    public string PostalCode
    {
        get => _entity.PostalCode;
        set => SetProperty(_entity.PostalCode, value, _entity, (u, n) => u.PostalCode = n);
    }

    public Guid? CountryId
    {
        get => _entity.CountryId;
        // Private, so the id follows Country and can't drift from it.
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n);
    }

    public Country? Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            // Assigning a value equal to the current Country leaves both the navigation and the id
            // unchanged, so IsChanged stays as it was. Assigning null clears both.
            CountryId = value?.Id;
        }
    }
}
