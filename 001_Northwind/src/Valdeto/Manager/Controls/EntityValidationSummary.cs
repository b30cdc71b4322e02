using System.Web.UI.WebControls;
using System.Web.UI;
using Northwind.Domain.Entities.Errors;

namespace Valdeto.Manager.Controls
{
    public class EntityValidationSummary : WebControl
    {

        private Northwind.Domain.Entities.EntityBase _entity;
        public Northwind.Domain.Entities.EntityBase Entity
        {
            set
            {
                _entity = value;
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {
            // Outside the designer nothing is written, not even an empty list, when no entity is
            // set or it has no errors. The designer always gets the sample markup.
            if (!this.DesignMode && (_entity == null || _entity.ValidationErrors.Count == 0))
                return;

            if (this.DesignMode)
            {
                // Render sample markup. This text shows when you add the
                // control to a page in Visual Studio Designer.

                writer.WriteBeginTag("ul");
                // An empty CssClass still emits a class attribute with no value.
                writer.WriteAttribute("class", this.CssClass);
                writer.Write(HtmlTextWriter.TagRightChar);
                writer.WriteFullBeginTag("li");
                writer.Write(string.Format("Entity Validiton Errors"));
                writer.WriteEndTag("li");
                writer.WriteEndTag("ul");
            }
            else
            {
                // Render the validation summary.
                writer.WriteBeginTag("ul");
                writer.WriteAttribute("class", this.CssClass);
                writer.Write(HtmlTextWriter.TagRightChar);
                // Errors render in the collection's own order, one list item each.
                foreach (ValidationFailure vf in _entity.ValidationErrors)
                {
                    writer.WriteFullBeginTag("li");
                    // Prefix and message are written unencoded, so any markup in them reaches the
                    // page as HTML.
                    writer.Write(string.Format("{0}{1}", vf.Prefix, vf.ErrorMessage));
                    writer.WriteEndTag("li");
                            
                }

                writer.WriteEndTag("ul");
            }
        }
    }
}
