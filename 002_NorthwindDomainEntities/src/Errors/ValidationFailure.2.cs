using System.Collections.Generic;
using System.Reflection;

namespace Northwind.Domain.Entities.Errors
{
    public class ValidationFailureCollection : System.Collections.CollectionBase
    {
        #region Indexer
        /// <summary>
        /// Read-only indexer; entries can only be added through Add.
        /// </summary>
        public ValidationFailure this[int index]
        {
            get 
            {
                return (ValidationFailure)this.List[index];
            }
        }
        #endregion

        #region Public Methods
        public int Add(ValidationFailure value)
        {
            // Null entries are refused and reported by returning -1 in place of an index, so the
            // indexer's cast never meets null.
            if (null != value)
            {
                // Returns the zero-based position of the new failure.
                return this.InnerList.Add(value);
            }
            return -1;
        }
        #endregion
    }

    public class ValidationFailure
    { 
        #region Fields
        private string _errorMessage;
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
        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
            set { _propertyInfo = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
        #endregion 
    }
}
