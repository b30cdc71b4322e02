using System.Collections.Generic;

namespace Northwind.Domain.Entities.Errors
{
	/// <summary>
	/// This is an easy-peasy class to collect errors
	/// </summary>
	public class ValidationFailureCollection : List<ValidationFailure>
	{
		/// <summary>
		/// Set once any error-level failure is added through this class, and reset only by Clear.
		/// Warnings leave it false.
		/// </summary>
		private bool _containsError;

        /// <summary>
        /// Constructor
        /// </summary>
		public ValidationFailureCollection()
		{
			_containsError = false;
		}

        /// <summary>
        /// Add error - checks to see if just added error is of type Error
        /// </summary>
        /// <param name="failure"></param>
		public new void Add(ValidationFailure failure)
		{
			// "new" hides List.Add rather than overriding it. Failures added through a
			// List<ValidationFailure> reference, or through AddRange, skip this flag update.
			base.Add(failure);
			if (failure.IsError)
				_containsError = true;
		}

        /// <summary>
        /// Clears the erros
        /// </summary>
		public new void Clear()
		{
			_containsError = false;
			base.Clear();
		}

        /// <summary>
        /// Adds all failures of a child collection, errors and warnings alike.  If part of a <see cref="EntityBase"/> object collection
		/// the prefix indicates the parent collection type and index such as Employees[2].Orders[0]
        /// </summary>
        /// <param name="childCollection">Child collection where errors are left to be bubbled up.</param>
        /// <param name="prefix">Prefix for possible error collection errors</param>
		public void AddChildFailures( ValidationFailureCollection childCollection, string prefix)
		{
			// Each child failure object is rewritten in place and then shared by both collections,
			// so adding the same child twice prefixes it twice. Example: prefix "Employees[2]" on
			// a failure with an empty prefix gives "Employees[2]:".
			foreach (ValidationFailure fail in childCollection)
			{
				fail.Prefix = prefix + ":" + fail.Prefix;
				if (fail.IsError)
					_containsError = true;
			}
			//Add entire collection anyway, errors and warning are both included
			base.AddRange(childCollection);
		}

        /// <summary>
        /// Validate whether or not the collection contains at least 1 error.  Only errors are checked 1 way or another during save
        /// and run-time validation comparison.
        /// </summary>
		public bool ContainsError
		{
			get { return _containsError; }
		}

	}
}
