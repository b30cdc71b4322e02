using System;

namespace Northwind.Tests
{
    using NUnit.Framework;
    using Northwind.Domain.Entities;
    [TestFixture]
    public class CategoryTests
    {
        /// <summary>
        /// Recreated by Initialize before every test, so each test works on its own freshly saved
        /// category and never sees another test's record.
        /// </summary>
        private Category _category;

        public CategoryTests()
        {
        }

        [SetUp]
        public void Initialize()
        {
            try
            {
                _category = new Category();
                _category.CategoryName = "test";
                _category.Description = "test";
                _category.Save();
            }
            catch (Exception ex)
            {
                // Failing here stops the test before it runs against a category that was never
                // stored.
                Assert.Fail("Could not create test BE, Exception:" + ex.ToString());
            }
        }

        [Test]
        public void RetrieveAndUpdateCategory()
        {
            Category category = EntityBase.Get<Category>(_category.Id);
            category.Description = "NewText";
            category.Update();
            // Read again from the store so the check covers what Update persisted, not the
            // in-memory object.
            category = EntityBase.Get<Category>(_category.Id);
            Assert.AreEqual(category.Description, "NewText", "Value not updated");

        }

        [TearDown]
        public void DeleteCategoryTest()
        {
            Category customer = EntityBase.Get<Category>(_category.Id);
            customer.Delete();
            customer = EntityBase.Get<Category>(_category.Id);
            // After Delete, Get is expected to return null for the removed Id.
            Assert.IsNull(customer, "Entity was not deleted");
        }
    }
}
