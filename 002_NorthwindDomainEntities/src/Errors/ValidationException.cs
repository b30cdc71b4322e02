/*
 * Carries a collection of validation failures and reports only the first one's message.
 */
using System;

namespace Northwind.Domain.Entities.Errors
{
    public class ValidationException : Exception
    {
        #region fields
        ValidationFailureCollection _validationFailures;
        #endregion
 
        #region constructors
        public ValidationException(ValidationFailureCollection validationFailures)
        {
            _validationFailures = validationFailures;
        }
        #endregion

        #region overridden methods
        public override string Message
        {
            get
            {
                // With an empty collection, Message returns a fixed fallback text instead of
                // indexing.
                if (_validationFailures.Count > 0)
                {
                    return _validationFailures[0].ErrorMessage;
                }
                else
                    return "No Validation Failures";
            }
        }
        #endregion

        #region properties
        public ValidationFailureCollection ValidationFailures
        {
            get { return _validationFailures; }
            set { _validationFailures = value; }
        }
        #endregion

    }
}
