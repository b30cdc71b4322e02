/*
 * Checks the two web controls without a page: ValidationTextBox taking its length limit and value
 * from a named entity property, and EntityValidationSummary turning an entity's validation
 * failures into a list. Render gives each control's markup as a string, so it can be compared
 * exactly.
 */
using System;
using System.IO;
using System.Web.UI;

namespace Northwind.Tests
{
    using NUnit.Framework;
    using Northwind.Controls;
    using Northwind.Domain.Entities;
    using Northwind.Domain.Entities.Errors;
    using Valdeto.Manager.Controls;

    [TestFixture]
    public class ControlTests
    {
        [Test]
        public void SetTextTakesMaxLengthAndText()
        {
            ValidationTextBox textBox = new ValidationTextBox();
            // The property is named as a string; the test expects 15 as MaxLength and the
            // property's value as Text.
            textBox.SetText(new Category(0, "Beverages", 0), "CategoryName");
            Assert.AreEqual(15, textBox.MaxLength);
            Assert.AreEqual("Beverages", textBox.Text);
        }

        [Test]
        public void SetTextThrowsForUnknownProperty()
        {
            ValidationTextBox textBox = new ValidationTextBox();
            // Assert.Throws matches the exact type, so SetText must throw Exception itself, not a
            // subclass, for a name the entity lacks.
            Assert.Throws<Exception>(delegate { textBox.SetText(new Category(), "Name"); });
        }

        [Test]
        public void SummaryListsFailuresInOrderAndNothingWithoutErrors()
        {
            Category category = new Category(0, "valid", 0);
            EntityValidationSummary summary = new EntityValidationSummary();
            summary.CssClass = "errors";
            summary.Entity = category;
            Assert.IsTrue(category.IsValid);
            Assert.AreEqual("", Render(summary));

            // Each prefix is written straight before its message with no separator, failures keep
            // the order they were added in, and the warning (false) is listed too.
            category.ValidationErrors.Add(new ValidationFailure("Products[0]:", true, "first"));
            category.ValidationErrors.Add(new ValidationFailure(false, "second"));
            Assert.AreEqual("<ul class=\"errors\"><li>Products[0]:first</li><li>second</li></ul>", Render(summary));
        }

        private static string Render(Control control)
        {
            StringWriter text = new StringWriter();
            control.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }
    }
}
