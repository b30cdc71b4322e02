using System;


namespace Northwind.Domain.Entities.Validation
{
    /// <summary>
    /// Generic validation class.
    /// </summary>
    /// <remarks>
    /// This generic validation class does not do anything itself but allow for validation messages
    /// and error status to be defined as an abstract base class for decendants to implement.  Also 
    /// provides the property to allow the basic properties to be overriden by secondary attributes
    /// which inherit it.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property)]
	public abstract class ValidationBaseAttribute : Attribute
    {
		/// <summary>
		/// AttributeUsage is inherited by derived attributes. With AllowMultiple left false, each
		/// concrete rule type can appear once per property, but different rule types can be
		/// stacked.
		/// </summary>
		private string _errorMessage;
		private bool   _isError;
		
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isError">Error flag to indicate this should be recorded as an error and not a warning.  Some errors
		/// are not existance based such as max items or command options allowed.</param>
        /// <param name="errorMessage">Message of type string for tracking and traceability.</param>
		public ValidationBaseAttribute(bool isError, string errorMessage)
		{
			this._isError = isError;
			this._errorMessage = errorMessage;
		}
		
        /// <summary>
        /// Storage for original error message.  Overridden by decendants to implement tokens on string.
        /// </summary>
        public virtual string ErrorMessage
        {
            // Derived classes may treat this as a format string. MaxLengthAttribute substitutes
            // its length for {0}.
            get { return this._errorMessage; }
        }
		
        /// <summary>
        /// Read-only flag indicate whether entity is an error or warning.  Should only be used to check Error stuff - Warnings will be considered
        /// successful in all else except displaying messages.
        /// </summary>
		public bool IsError
		{
			// This flag is copied into each ValidationFailure, and only true failures block Save
			// and Update. ValidateValue below receives the raw property value, which may be null,
			// and returns true when the rule is met.
			get { return this._isError; }
		}
		
        /// <summary>
        /// Abstract inherited method.  Encapsulates validation error check scheme.
        /// </summary>
        /// <param name="inputValue">An object which the class will conduct its validation rule against.</param>
        /// <returns>boolean</returns>
		public abstract bool ValidateValue(object inputValue);
	}
}
