/*
 * Tests the validation attributes and the failure collection on their own, then shows through
 * Category that an invalid Save or Update throws ValidationException and leaves the stored row as
 * it was.
 */
using System;

namespace Northwind.Tests
{
    using NUnit.Framework;
    using Northwind.Domain.Entities;
    using Northwind.Domain.Entities.Errors;
    using Northwind.Domain.Entities.Validation;

    /// <summary>
    /// The validation rules that Save and Update rest on.
    /// </summary>
    [TestFixture]
    public class ValidationTests
    {
        [Test]
        public void RequiredFailsOnNullAndEmptyString()
        {
            RequiredAttribute required = new RequiredAttribute(true, "required");
            Assert.IsFalse(required.ValidateValue(null));
            // An empty string fails just as null does.
            Assert.IsFalse(required.ValidateValue(""));
            Assert.IsTrue(required.ValidateValue("x"));
        }

        [Test]
        public void MaxLengthFailsPastItsLengthAndFormatsItsMessage()
        {
            MaxLengthAttribute maxLength = new MaxLengthAttribute(3, true, "at most {0}");
            Assert.IsTrue(maxLength.ValidateValue("abc"));
            Assert.IsFalse(maxLength.ValidateValue("abcd"));
            // The message's {0} is filled with the length limit, 3; an empty message falls back to
            // a built-in text with the limit.
            Assert.AreEqual("at most 3", maxLength.ErrorMessage);
            Assert.AreEqual("String length cannot exceed 3", new MaxLengthAttribute(3, true, "").ErrorMessage);
        }

        [Test]
        public void OnlyErrorsSetContainsError()
        {
            ValidationFailureCollection failures = new ValidationFailureCollection();
            // The bool marks a failure as an error; a collection holding only false ones leaves
            // ContainsError false.
            failures.Add(new ValidationFailure(false, "warning"));
            Assert.IsFalse(failures.ContainsError);
            failures.Add(new ValidationFailure(true, "error"));
            Assert.IsTrue(failures.ContainsError);
        }

        [Test]
        public void AddChildFailuresPrefixesAndCarriesContainsError()
        {
            ValidationFailureCollection child = new ValidationFailureCollection();
            child.Add(new ValidationFailure(true, "error"));
            ValidationFailureCollection parent = new ValidationFailureCollection();
            parent.AddChildFailures(child, "Products[0]");
            // AddChildFailures adds a colon to the given prefix, and an error among the child's
            // failures makes the parent report ContainsError.
            Assert.AreEqual("Products[0]:", parent[0].Prefix);
            Assert.IsTrue(parent.ContainsError);
        }

        [Test]
        public void MessageWithoutFailures()
        {
            Assert.AreEqual("No Validation Failures", new ValidationException(new ValidationFailureCollection()).Message);
        }

        [Test]
        public void SaveAndUpdateOfInvalidEntityThrowAndWriteNothing()
        {
            string name = Guid.NewGuid().ToString("N");
            // A Guid in "N" format is 32 characters, over the 15 allowed, and unique, so the
            // search below can find it only if it was written.
            Category tooLong = new Category(0, name, 0);
            ValidationException ex = Assert.Throws<ValidationException>(tooLong.Save);
            Assert.AreEqual("Category Name cannot be longer than 15 characters", ex.Message);
            Assert.AreEqual(0, Category.SearchCategories(name).Count, "Invalid category was saved");

            Category category = new Category(0, "valid", 0);
            category.Save();
            try
            {
                category.CategoryName = "";
                // Clearing the name is expected to fail validation; fetching by id then shows the
                // stored name is still "valid".
                Assert.Throws<ValidationException>(category.Update);
                Assert.AreEqual("valid", EntityBase.Get<Category>(category.Id).CategoryName, "Invalid category was updated");
            }
            finally
            {
                category.Delete();
            }
        }
    }
}
