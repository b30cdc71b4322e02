using System;
namespace Northwind.Domain.Entities.Validation
{
	/// <summary>
	/// Validation class to enforce maximum length validation.
	/// </summary>
	public class MaxLengthAttribute : ValidationBaseAttribute
	{
		private int _length;
		
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Length">Amount of item length to check for.</param>
        /// <param name="isError">Whether or not the error is an actual 'BreakConditionError or just a WarningError.</param>
        /// <param name="errorMessage">The actual message to store in the ValidationErrorCollection.</param>
		public MaxLengthAttribute (int Length, bool isError, string errorMessage) : base(isError, errorMessage)
		{
			this._length = Length;
		}
		
        /// <summary>
        /// The maximum length
        /// </summary>
        public int Length
        {
			get { return this._length; }
		}
		
        /// <summary>
        /// Confriming attribute validation to determine if string does not have greater maxlength
        /// </summary>
        /// <param name="inputValue">Value on which to conduct MaxChar check.</param>
		public override bool ValidateValue(object inputValue)
		{
			string val;
			// null always passes.
			if (inputValue != null)
			{
				// Non-strings are measured by their ToString text: the int 12345 counts as 5.
				val = inputValue.ToString();
				
				// The limit is inclusive. With Length 10, a 10-character value passes and an
				// 11-character value fails.
				if (val.Length <= this._length)
					return true;
				else
					return false;
			}
			else
			{
				return true;
            }
        }

        /// <summary>
        /// ErrorMessage
        /// </summary>
        /// <remarks>In ValidationBase we set _errorMessage, now we let our validation actually format its own message
        /// with the maximum length as token. If no message is given we provide a default error message. 
        /// </remarks>
        public override string ErrorMessage
        {
			get { 
					// A null or empty message gets the default text. A supplied message is
					// used as a format string with {0} as the length, so "Name over {0}" with 40
					// gives "Name over 40". Literal braces must be doubled.
					if (!string.IsNullOrEmpty(base.ErrorMessage))
						return string.Format(base.ErrorMessage, this._length);
					else
					    return string.Format("String length cannot exceed {0}", this._length);
				}
		}
	}
}
