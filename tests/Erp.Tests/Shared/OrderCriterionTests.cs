/*
 * Checks that an order criterion made from a lambda becomes a property path plus a direction and
 * comes back as a working key selector, and that a key that is not a plain member path is refused
 * with an ArgumentException.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Erp.Tests.Shared;

public class OrderCriterionTests
{
    [Fact]
    public void A_nested_order_key_survives_the_trip_through_its_serializable_form()
    {
        var serializable = SerializableOrderCriterion.FromOrderCriterion(new OrderCriterion<Customer>(c => c.Country!.Name, SortDirection.Descending));
        Assert.Equal(new SerializableOrderCriterion("Country.Name", SortDirection.Descending), serializable);

        var back = serializable.ToOrderCriterion<Customer>();
        var customers = new[] { "PT", "ES", "FR" }.Select(n => new Customer { Country = new Country { Name = n } }).AsQueryable();
        // Sorting the names PT, ES and FR in descending order gives PT, FR, ES, so the rebuilt
        // selector must sort on the nested name.
        Assert.Equal(["PT", "FR", "ES"], customers.OrderByDescending(back.KeySelector).Select(c => c.Country!.Name));
    }

    [Fact]
    public void An_order_key_that_is_no_property_path_is_refused()
    {
        Assert.Throws<ArgumentException>(() => SerializableOrderCriterion.FromOrderCriterion(new OrderCriterion<Customer>(c => c.Name.ToUpper())));
    }
}
