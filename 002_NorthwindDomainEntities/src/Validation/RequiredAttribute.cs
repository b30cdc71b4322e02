using System;

namespace Northwind.Domain.Entities.Validation
{
    /// <summary>
    /// A Validation Rule that ensures that a property's value
    /// has been supplied.
    /// </summary>
    [Serializable, AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class RequiredAttribute : ValidationBaseAttribute
    {
        #region Constructors
        public RequiredAttribute(bool isError, string errorMessage)
            : base(isError, errorMessage)
        {
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Verifies that the value supplied is not null and that its
        /// string form has a length greater then zero
        /// </summary>
        /// <param name="inputValue">The value to validate.</param>
        /// <returns>True if the value is valid, false otherwise.</returns>
        public override bool ValidateValue(object inputValue)
        {
            // Null fails the rule before ToString is called on it.
            if (inputValue != null)
            {
                // Any type is accepted; only its string form counts, so an empty string fails
                // while 0 or false pass because their text is non-empty.
                string str = inputValue.ToString();
                if (str.Length > 0) return true;
                else return false;
            }
            else
            {
                return false;
            }
        }
        #endregion

    }
}
