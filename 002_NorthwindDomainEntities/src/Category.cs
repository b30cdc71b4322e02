/*
 * Maps one category row (name, description, picture and rank) together with a product list that is
 * created on first use, and offers static queries that load categories. The CategoryName and
 * Description setters raise the inherited IsModified flag only when the new value differs, while
 * the Id, Picture and Rank setters leave it alone. The three static lookups differ in how they
 * query: GetAllCategories passes a fixed HQL string to Find, GetTopCategories passes the HQL built
 * by a CategorySearchCriteria, and SearchCategories runs an NHibernate Criteria query on a
 * Repository session.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Northwind.Domain.Entities.Validation;
using Northwind.Domain;
using Northwind.Domain.Entities.Errors;

namespace Northwind.Domain.Entities
{
	/// <summary>
	/// Represents a single row of the 'Category'
	/// </summary>
	public class Category : EntityBase
	{	
		
		#region instance properties / fields
		
		// Primary Key
		protected int _id;
		
		// Fields
		protected string _categoryName;
		protected string _description;
		/// <summary>
		/// Assigning Picture never raises IsModified.
		/// </summary>
		protected byte[] _picture;
		
		#region collections
		/// <summary>
		/// Stays null until Products is first read, so a category that is never asked for its
		/// products allocates no list.
		/// </summary>
		protected IList _products;
		#endregion
		
		#region other rule properties
		protected int _rank;
		#endregion
		
		#endregion
   
		#region constructors
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Category()
		{
		}
				
		/// <summary>
		/// Constructor requiring all non-null and non-identity properties
		/// </summary>
        public Category(int id, string categoryName, int rank)
        {
            // Description and Picture are left null by this constructor.
            _id = id;
            _categoryName = categoryName;
            _rank = rank;
		}

		#endregion
              
		#region public instance properties
		
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

        /// <summary>
        /// RequiredAttribute rejects both null and a value whose string form is empty, so "" fails
        /// just as null does.
        /// </summary>
        [MaxLength(15, true, "Category Name cannot be longer than 15 characters")]
        [Required(true, "A Category Name is Required")]
        public string CategoryName
		{
			get { return _categoryName; }
			set 
			{ 
				// String != compares contents, so assigning equal text, or null over null, leaves
				// IsModified unchanged.
				if ( value != _categoryName ) IsModified = true;
				_categoryName = value; 
			}
		}

		public string Description
		{
			get { return _description; }
			set 
			{ 
				if ( value != _description ) IsModified = true;
				_description = value; 
			}
		}

		public byte[] Picture
		{
			get { return _picture; }
			set { _picture = value; }
		}

			
		#region collections
		
		public IList Products
		{
			get 
			{ 
				if ( _products == null ) 
				{
					// The getter therefore never returns null, even after the setter has been
					// given null, because the next read replaces it with a fresh empty list.
					_products = new ArrayList();
				}
				return _products; 
			}
			set { _products = value; }
		}

		#endregion
		
		#region other rule properties

		public int Rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		#endregion

		#endregion
               
        public static List<Category> GetAllCategories()
        {
            return Find<Category>("from Category");
        }

        public static List<Category> GetTopCategories()
        {
            CategorySearchCriteria criteria = new CategorySearchCriteria();
            // The flag is set before HQL is read, and Find receives that HQL text.
            criteria.ExcludeCategoriesWithProducts = true;

            return Find<Category>(criteria.HQL);
        }

        public static IList SearchCategories(string categoryName)
        {
            IList ret;

            using (Repository rep = new Repository())
            {
                // List() runs inside the using block, so results are loaded before the Repository
                // is disposed; matches are exact on CategoryName and sorted by ascending Id.
                ret = rep.Session.CreateCriteria(typeof (Category))
                    .Add(Expression.Eq("CategoryName", categoryName))
                    .AddOrder(NHibernate.Criterion.Order.Asc("Id"))
                    .List();
            }
            return ret;
        }

	} // end of Category
}
