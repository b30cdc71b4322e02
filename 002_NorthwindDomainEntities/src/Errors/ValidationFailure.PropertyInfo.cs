/*
 * Ties a validation failure to the reflected property it concerns, alongside its error message,
 * set at construction and replaceable later.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Northwind.Domain.Entities.Errors
{
    public partial class ValidationFailure
    { 
        #region Fields
        /// <summary>
        /// Stays null when the failure is not tied to any property.
        /// </summary>
        private PropertyInfo _propertyInfo;
        #endregion 

        #region Constructors
        /// <summary>
        /// The property may be null; the failure then only carries its message.
        /// </summary>
        public ValidationFailure(PropertyInfo pInfo, string error)
        {
            _propertyInfo = pInfo;
            _errorMessage = error;
        }
        #endregion 

        #region Public Properties
        /// <summary>
        /// The setter can replace or clear the property after construction, including setting it to
        /// null.
        /// </summary>
        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
            set { _propertyInfo = value; }
        }
        #endregion 
    }
}
