/*
 * Runs the entity save, update, save-or-update, delete, get and find operations as round trips
 * against the database. Each test builds a small graph of related entities, saving the referenced
 * ones before those that refer to them, fetches objects again to compare ids and fields, and
 * deletes in the reverse order. Two tests wrap their checks in try/finally, so their rows are
 * deleted even when an assertion fails.
 */
using System;
using System.Collections.Generic;

namespace Northwind.Tests
{
    using NHibernate;
    using NHibernate.Type;
    using NUnit.Framework;
    using Northwind.Domain.Entities;

    /// <summary>
    /// Runs the persistence jobs of EntityBase against the real database; each test deletes what it saves.
    /// </summary>
    [TestFixture]
    public class EntityBaseTests
    {
        [Test]
        public void OrderKeepsCustomerEmployeeAndShipper()
        {
            Customer customer = new Customer("Test Co", "Ann", null, null, null, null, null, null, null, null);
            // The customer gets its id from the test before Save: a fresh 32-hex-digit string from
            // Guid format "N".
            customer.Id = Guid.NewGuid().ToString("N");
            customer.Save();
            Employee employee = new Employee();
            employee.LastName = "Test";
            employee.Save();
            Shipper shipper = new Shipper("Test Ship", "555");
            // SaveOrUpdate on a new shipper is expected to insert it, since its Id is compared
            // against the order's shipper after reloading.
            shipper.SaveOrUpdate();
            Order order = new Order();
            order.Customer = customer;
            order.Employee = employee;
            order.ShipVia = shipper;
            order.ShipName = "first";
            order.Save();

            Order loaded = EntityBase.Get<Order>(order.Id);
            Assert.AreEqual(customer.Id, loaded.Customer.Id);
            Assert.AreEqual(employee.Id, loaded.Employee.Id);
            Assert.AreEqual(shipper.Id, loaded.ShipVia.Id);
            loaded.ShipName = "second";
            loaded.Update();
            loaded = EntityBase.Get<Order>(order.Id);
            Assert.AreEqual("second", loaded.ShipName, "Value not updated");
            loaded.ShipCity = "third";
            loaded.SaveOrUpdate();
            Assert.AreEqual("third", EntityBase.Get<Order>(order.Id).ShipCity, "Value not saved or updated");

            // The order goes first because it refers to the shipper, employee and customer; Get
            // returning null afterwards is how the deletion is checked.
            loaded.Delete();
            shipper.Delete();
            employee.Delete();
            customer.Delete();
            Assert.IsNull(EntityBase.Get<Order>(order.Id), "Order was not deleted");
            Assert.IsNull(EntityBase.Get<Customer>(customer.Id), "Customer was not deleted");
        }

        [Test]
        public void FindOverloads()
        {
            Region region = new Region("Test region");
            region.Save();
            Territory north = new Territory("North", region);
            north.Id = Guid.NewGuid().ToString("N");
            north.Save();
            Territory south = new Territory("South", region);
            south.Id = Guid.NewGuid().ToString("N");
            south.Save();
            try
            {
                // Exists looks for the saved region among every region, so rows already in the
                // table don't change the result.
                Assert.IsTrue(EntityBase.Find<Region>("from Region").Exists(delegate(Region r) { return r.Id == region.Id; }));
                // SetMaxResults caps the list, so with north and south saved the count is exactly
                // 1.
                Assert.AreEqual(1, EntityBase.Find<Territory>("from Territory", 1).Count);
                // The single value fills the one positional ?, typed as Int32; both territories of
                // the new region match, so the count is 2.
                List<Territory> inRegion = EntityBase.Find<Territory>("from Territory t where t.Region.Id = ?", region.Id, NHibernateUtil.Int32);
                Assert.AreEqual(2, inRegion.Count);
                Assert.AreEqual(region.Id, inRegion[0].Region.Id, "Territory lost its region");
                // Values and types go in parallel arrays, matched by position to the ?s in order:
                // the region id as Int32, then the description as String.
                List<Territory> named = EntityBase.Find<Territory>("from Territory t where t.Region.Id = ? and t.TerritoryDescription = ?",
                    new object[] { region.Id, "South" }, new IType[] { NHibernateUtil.Int32, NHibernateUtil.String });
                Assert.AreEqual(1, named.Count);
                Assert.AreEqual(south.Id, named[0].Id);
            }
            finally
            {
                // The territories go before the region they refer to.
                north.Delete();
                south.Delete();
                region.Delete();
            }
        }

        [Test]
        public void ProductGivesItsCategoryAndSupplier()
        {
            Category category = new Category(0, "product test", 0);
            category.Save();
            Supplier supplier = new Supplier();
            supplier.CompanyName = "Test Supplies";
            supplier.Save();
            Product product = new Product("test", "1", 1m, 1, 0, 0, false, category, supplier);
            product.Save();
            try
            {
                Product loaded = EntityBase.Get<Product>(product.Id);
                Assert.AreEqual(category.Id, loaded.Category.Id);
                Assert.AreEqual(supplier.Id, loaded.Supplier.Id);
            }
            finally
            {
                product.Delete();
                supplier.Delete();
                category.Delete();
            }
        }
    }
}
