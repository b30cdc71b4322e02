using System;

namespace Northwind.Domain.Entities.Errors
{
	/// <summary>
	/// Type for validation failures
	/// </summary>
	public partial class ValidationFailure
	{
		private bool   _isError;
		private string _errorMessage;
		private string _prefix;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isError">Whether or not its an error or just a warning</param>
        /// <param name="errorMessage">Error message in case you didn't guess that by the constructor already.</param>
		public ValidationFailure (bool isError, string errorMessage)
		{
			// The prefix starts empty rather than null, so a failure with no parent shows no
			// location. AddChildFailures builds "Parent:" on top of it.
			this._prefix = String.Empty;
			this._isError = isError;
			this._errorMessage = errorMessage;
		}
		
        /// <summary>
        /// Sometimes you wanna use this when messages come back from child entites
        /// </summary>
        /// <param name="prefix">The prefix appended by the <see cref="ValidationFailureCollection"/> to indicate where the error is coming from.
		/// </param>
        /// <param name="isError">Whether its an error or just a warning</param>
        /// <param name="errorMessage">Error message to add</param>
		public ValidationFailure(string prefix, bool isError, string errorMessage)
		{
			this._prefix = prefix;
			this._isError = isError;
			this._errorMessage = errorMessage;
		}

        /// <summary>
        /// Prefix for appending errors from childen
        /// </summary>
        public string Prefix
        {
            // Prefix is the only mutable member. AddChildFailures rewrites it in place on the
            // shared object.
            get { return _prefix; }
            set { _prefix = value;}
        }

        /// <summary>
        /// Error message back
        /// </summary>
		public string ErrorMessage
		{
			get { return this._errorMessage; }
		}
		
        /// <summary>
        /// Error check to seeif it is an error or not.
        /// </summary>
		public bool IsError
		{
			// False marks a warning, which does not make ValidationFailureCollection.ContainsError
			// true.
			get { return this._isError; }
		}
	}
}
