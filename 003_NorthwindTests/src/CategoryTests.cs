/*
 * Checks Category persistence against the data store through its own save, get, update, delete and
 * query methods. NUnit runs Initialize before each test to save a fresh category held in
 * _category, and DeleteCategoryTest after each test to remove it and confirm it is gone. Tests
 * that create further rows delete them in finally blocks, so a failed assertion leaves nothing
 * behind.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Northwind.Tests
{
    using NUnit.Framework;
    using Northwind.Domain.Entities;
    [TestFixture]
    public class CategoryTests
    {
        /// <summary>
        /// Saved anew for every test by Initialize; its Id is the key that each test and the
        /// teardown look up.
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
                // Assert.Fail throws, so no test body runs without a saved category.
                Assert.Fail("Could not create test BE, Exception:" + ex.ToString());
            }
        }

        [Test]
        public void RetrieveAndUpdateCategory()
        {
            Category category = EntityBase.Get<Category>(_category.Id);
            category.Description = "NewText";
            category.Update();
            // Reloads by Id so the assertion checks the stored value, not the edited in-memory
            // object.
            category = EntityBase.Get<Category>(_category.Id);
            Assert.AreEqual(category.Description, "NewText", "Value not updated");

        }

        [Test]
        public void GetAllCategories()
        {
            Assert.IsTrue(Category.GetAllCategories().Exists(delegate(Category c) { return c.Id == _category.Id; }), "Saved category not listed");
        }

        [Test]
        public void GetTopCategoriesLeavesOutCategoriesWithProducts()
        {
            Category withProduct = new Category();
            withProduct.CategoryName = "with product";
            withProduct.Save();
            Product product = new Product("test", "1", 1m, 1, 0, 0, false, withProduct, null);
            product.Save();
            try
            {
                // The category saved in setup has no products, so it must be listed while
                // withProduct must not.
                List<Category> top = Category.GetTopCategories();
                Assert.IsTrue(top.Exists(delegate(Category c) { return c.Id == _category.Id; }), "Category without products missing");
                Assert.IsFalse(top.Exists(delegate(Category c) { return c.Id == withProduct.Id; }), "Category with a product listed");
            }
            finally
            {
                // The product is removed first because it references withProduct.
                product.Delete();
                withProduct.Delete();
            }
        }

        [Test]
        public void SearchCategoriesMatchesExactNameOrderedById()
        {
            // Fifteen characters of a fresh GUID give a name no other row should share, so exactly
            // the two saved categories are expected to match.
            string name = Guid.NewGuid().ToString("N").Substring(0, 15);
            Category first = new Category(0, name, 0);
            first.Save();
            Category second = new Category(0, name, 0);
            second.Save();
            try
            {
                IList found = Category.SearchCategories(name);
                Assert.AreEqual(2, found.Count);
                Assert.AreEqual(first.Id, ((Category)found[0]).Id);
                Assert.AreEqual(second.Id, ((Category)found[1]).Id);
                // Dropping the first character shows that a substring of the name does not match.
                Assert.AreEqual(0, Category.SearchCategories(name.Substring(1)).Count, "Partial name matched");
            }
            finally
            {
                first.Delete();
                second.Delete();
            }
        }

        [TearDown]
        public void DeleteCategoryTest()
        {
            Category category = EntityBase.Get<Category>(_category.Id);
            category.Delete();
            // The teardown expects Get to return null for a deleted Id.
            category = EntityBase.Get<Category>(_category.Id);
            Assert.IsNull(category, "Entity was not deleted");
        }
    }
}
