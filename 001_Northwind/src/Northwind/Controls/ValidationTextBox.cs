/*
 * Fills a TextBox from a named property of any object by reflection, first copying the Length of
 * any MaxLength validation attribute on that property into the box's MaxLength, then setting Text
 * to the property's value.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using Northwind.Domain.Entities;
using System.Reflection;
using Northwind.Domain.Entities.Validation;
using Northwind.Domain.Entities.Errors;

namespace Northwind.Controls
{
    [ToolboxData("<{0}:ValidationTextBox runat=\"server\"></{0}:ValidationTextBox>")]
    public class ValidationTextBox : TextBox
    {
        private EntityBase _entity;
        public EntityBase Entity
        {
            set
            {
                _entity = value;
            }
        }

        public void SetText(object entity, string propertyName)
        {
            this.EnsureChildControls();
            // The lookup is by exact name; a missing property gives null and so the exception
            // below.
            PropertyInfo pi = entity.GetType().GetProperty(propertyName);
            if (pi == null)
            {
                throw new Exception(string.Format("Property {0} does not exist on object.", propertyName));
            }
            ValidationBaseAttribute[] validationAttributes = (ValidationBaseAttribute[]) pi.GetCustomAttributes(typeof (ValidationBaseAttribute), true);
            foreach (ValidationBaseAttribute vba in validationAttributes)
            {
                // Only MaxLength attributes change the box; if several are found, the last one
                // read sets MaxLength.
                if (vba is MaxLengthAttribute)
                {
                    MaxLengthAttribute mla = (MaxLengthAttribute) vba;
                    this.MaxLength = mla.Length;
                }
                
            }
            // The value is cast to string, so a property of another type throws here, after
            // MaxLength is already set.
            this.Text = (string)pi.GetValue(entity, null);   
        }
    }
}
