using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using System.Reflection;
using Northwind.Domain;
using Northwind.Domain.Entities.Validation;
using Northwind.Domain.Entities.Errors;

namespace Northwind.Domain.Entities
{
	/// <summary>
	/// NHibernate Entity base class.
    /// </summary>
    /// <remarks>
    /// EntityBase provides all the base functionality we want all generated NHibernate entities to share.  In order to provide full Validation
    /// within our domain model we must overload the Save, Delete, and Update methods in the <see cref="Repository"/> class.  All
    /// generated <see cref="T:Entities"/> should have access to all of the basics listed plus back-end individual entity Validation.
    /// </remarks>
	[Serializable()]
	public abstract class EntityBase
	{
        //NHibernate Entity base class who provides all the basic functionality we want all 
        //generated NHibernate entities to share. Including making our entities validatable
        //for business rules that are not checked during NHibernate session transactions
        //or maintained within our database due their complexity.

        //Used to mark entity as changed.
        private bool _isModified = false;

        //Collection to hold validation error results
		private ValidationFailureCollection _validationErrorCollection = new ValidationFailureCollection();
		
		//Ensures only entities can instantiate - fake out abstract constructor
		protected EntityBase()
		{ }
		
		/// <summary>
        /// Flag showing whether the entity's data has been changed
        /// </summary>
        /// <remarks>
        /// Set by the property setters of the entities when a value changes.
        /// </remarks>
        public bool IsModified
        {
			get { return _isModified; }
			protected set { _isModified = value; }
		}
		
		/// <summary>
        /// Marks the object as modified.
        /// </summary>
        public void SetModified()
        {
			IsModified = true;
		}
		
        /// <summary>
        /// Static method to call Repository object and gets stuff
        /// </summary>
		public static T Get<T>(object id)
		{
			// The repository is disposed as soon as the result is returned. The cast throws if the
			// stored object is not a T.
			Repository rep = new Repository();
			using(rep)
			{
				rep.Open();
				rep.BeginTransaction();
				return (T)rep.Get(typeof(T), id);
			}
		}
		
		public static List<T> Find<T>(string hql)
		{
			List<T> results = new List<T>();
			// Every row is cast to T, so a query returning other types or projections throws
			// InvalidCastException. No rows gives an empty list.
			IList ents = Repository.Find(hql);
			foreach (T ent in ents)
			{
				results.Add(ent);
			}
            return results;
        }	
		
		public static List<T> Find<T>(string hql, int maxResults)
		{
			List<T> results = new List<T>();
			// Same as the overload above, with maxResults passed through to the repository.
			IList ents = Repository.Find(hql, maxResults);
			foreach (T ent in ents)
			{
				results.Add(ent);
			}
            return results;
        }

        public static List<T> Find<T>(string hql, object val, NHibernate.Type.IType type)
        {
            List<T> results = new List<T>();
            IList ents = Repository.Find(hql, val, type);
            foreach (T ent in ents)
            {
                results.Add(ent);
            }
            return results;
        }

        public static List<T> Find<T>(string hql, object[] vals, NHibernate.Type.IType[] types)
        {
            List<T> results = new List<T>();
            // vals and types are matched by position.
            IList ents = Repository.Find(hql, vals, types);
            foreach (T ent in ents)
            {
                results.Add(ent);
            }
            return results;
        }

        /// <summary>
        /// Saves an Object
        /// </summary>
		public virtual void Save()
		{
			//Check to see if entity is valid, if not throw pre-populated Exception to 
			//wrap up state of the current object
			if (!this.IsValid)
				throw new Northwind.Domain.Entities.Errors.ValidationException(this.ValidationErrors);
			
            //If we get past the check then run the save...save
			using(Repository rep = new Repository())
			{
				// Validation has already run before the repository is opened, so an invalid entity
				// never reaches the database. The thrown exception carries the same collection
				// that ValidationErrors returns.
				rep.Open();
				rep.BeginTransaction();
				rep.Save(this);
				rep.CommitTransaction();
			}
		}
		
		/// <summary>
        /// Deletes an Object
		/// </summary>
        public void Delete()
		{
			// Delete runs no validation.
			using(Repository rep = new Repository())
			{
				rep.Open();
				rep.BeginTransaction();
				rep.Delete(this);
				rep.CommitTransaction();
			}
		}
		
		/// <summary>
        /// Updates an Object
        /// </summary>
		public virtual void Update()
		{
			//Check to see if entity is valid, if not throw pre-populated Exception to 
			//wrap up state of the current object
			if (!this.IsValid)
				throw new Northwind.Domain.Entities.Errors.ValidationException(this.ValidationErrors);

            //If we get past the check then run the Update...
            using (Repository rep = new Repository())
			{
				// Same order as Save: validate first, then open, update and commit.
				rep.Open();
				rep.BeginTransaction();
				rep.Update(this);
				rep.CommitTransaction();
			}
		}
		
		/// <summary>
        /// Saves or updates an Object without validation
        /// </summary>
		public void SaveOrUpdate()
		{
            //Save or Update the object, lets not judge the data
            using (Repository rep = new Repository())
			{
				// No validation here, so neither errors nor warnings stop the write.
				rep.Open();
				rep.BeginTransaction();
				rep.SaveOrUpdate(this);
				rep.CommitTransaction();
			}
		}
		
		/// <summary>
        /// Gets a list of validation errors.
        /// </summary>
		public ValidationFailureCollection ValidationErrors
		{
			// The same collection object is reused and cleared by every Validate or IsValid call,
			// so a held reference changes under the caller.
			get { return _validationErrorCollection; }
		}
		
		/// <summary>
        /// Validates the object property and object data
        /// </summary>
		public virtual void Validate()
		{
			// Clearing also resets ContainsError, so errors from an earlier run cannot leak into
			// this one.
			if (this._validationErrorCollection == null)
				this._validationErrorCollection = new ValidationFailureCollection();
			else
				this._validationErrorCollection.Clear();
			
			this.ValidateProperties();
		}

        protected bool ValidateProperties()
		{
			//Get properties and run each one through the validation process
			PropertyInfo[] props = this.GetType().GetProperties();

			// GetProperties returns public properties only, so private mapping properties such as
			// Product.CategoryID are never validated.
			foreach(PropertyInfo prop in props)
			{
				// With inherit set to true, attributes declared on an overridden base property are
				// also picked up.
				ValidationBaseAttribute[] validationAttrArr = (ValidationBaseAttribute[])prop.GetCustomAttributes(typeof(ValidationBaseAttribute), true);
				object inputValue = null;
				
				// The value is read only when a rule exists, so lazy getters such as
				// Product.Category, which open a repository, are not triggered by validation.
				if (validationAttrArr.Length > 0)
					inputValue = prop.GetValue(this, null);

				foreach(ValidationBaseAttribute validationAttr in validationAttrArr)
				{
					// Each failing rule adds its own failure. Warnings are recorded but do not
					// affect the result.
					if (!validationAttr.ValidateValue(inputValue))
					{
						this._validationErrorCollection.Add(new ValidationFailure(validationAttr.IsError, validationAttr.ErrorMessage));
					}
				}
			}

			// True when no error-level failure exists. Validate discards this value.
			return !this._validationErrorCollection.ContainsError;
		}


		/// <summary>
        /// 	Checks to see if Entity has errors after validation has occurred.
        /// </summary>
		public bool IsValid
		{
			get {
				// Every read revalidates and replaces the contents of ValidationErrors.
				this.Validate();
				return !this._validationErrorCollection.ContainsError;
			}
		}
		
	}
}
