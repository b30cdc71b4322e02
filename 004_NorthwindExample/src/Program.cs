/*
 * Walks through Category against the database. It saves two categories and a product, then prints
 * three category lists by joining their names. Next it tries two saves that validation refuses,
 * printing each message. Last it writes a text box and a validation summary as HTML to the
 * console. The finally block deletes the saved rows even if a step between fails.
 */
using System;
using System.Collections;
using System.Web.UI;
using Northwind.Controls;
using Northwind.Domain.Entities;
using Northwind.Domain.Entities.Errors;
using Valdeto.Manager.Controls;

namespace Northwind.Example
{
    /// <summary>
    /// Does a host page's part: saves categories and a product, lists and validates categories, renders
    /// the two controls to standard output, and deletes what it saved.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Category beverages = new Category(0, "Beverages", 0);
            beverages.Save();
            Category produce = new Category(0, "Produce", 0);
            produce.Save();
            Product chai = new Product("Chai", "10 boxes x 20 bags", 18m, 39, 0, 10, false, beverages, null);
            chai.Save();
            try
            {
                Console.WriteLine("All categories: " + Names(Category.GetAllCategories()));
                Console.WriteLine("Categories without products: " + Names(Category.GetTopCategories()));
                Console.WriteLine("Search for Produce: " + Names(Category.SearchCategories("Produce")));

                // This name has 22 characters, over the 15 a category name may have, so its save
                // is refused; the same object is given to the summary below.
                Category tooLong = new Category(0, "Confections and sweets", 0);
                TrySave(tooLong);
                TrySave(new Category(0, "", 0));

                HtmlTextWriter writer = new HtmlTextWriter(Console.Out);
                ValidationTextBox textBox = new ValidationTextBox();
                textBox.ID = "categoryName";
                textBox.SetText(beverages, "CategoryName");
                textBox.RenderControl(writer);
                writer.WriteLine();
                EntityValidationSummary summary = new EntityValidationSummary();
                summary.Entity = tooLong;
                summary.CssClass = "errors";
                summary.RenderControl(writer);
                writer.WriteLine();
                // Flush pushes what the HtmlTextWriter still holds out to the console before the
                // deletes run.
                writer.Flush();
            }
            finally
            {
                // The product is deleted first because it refers to beverages.
                chai.Delete();
                produce.Delete();
                beverages.Delete();
            }
        }

        static void TrySave(Category category)
        {
            try
            {
                category.Save();
            }
            catch (ValidationException ex)
            {
                Console.WriteLine("Save of \"" + category.CategoryName + "\" refused: " + ex.Message);
            }
        }

        static string Names(IEnumerable categories)
        {
            ArrayList names = new ArrayList();
            // The foreach casts each item to Category, so the list must hold only categories.
            foreach (Category category in categories)
                names.Add(category.CategoryName);
            // ToArray(typeof(string)) gives the string[] that string.Join takes; no categories
            // give an empty string.
            return string.Join(", ", (string[])names.ToArray(typeof(string)));
        }
    }
}
