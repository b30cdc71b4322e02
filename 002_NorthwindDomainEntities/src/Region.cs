using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;

namespace Northwind.Domain.Entities
{
	/// <summary>
	/// Represents a single row of the 'Region'
	/// </summary>
	public class Region : EntityBase
	{	
		#region instance properties / fields
		
		// Primary Key
		protected int _id;
		
		// Fields
		protected string _regionDescription;
		
		#region collections
		/// <summary>
		/// Created on first read of Territorieses, so the getter never returns null even when
		/// nothing has been loaded.
		/// </summary>
		protected IList _territorieses;
		#endregion
		
		#endregion
		
		#region constructors
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Region()
		{
		}
				
		/// <summary>
		/// Constructor requiring all non-null and non-identity properties
		/// </summary>
		public Region(string regionDescription)
		{          
			_regionDescription = regionDescription;
		}

		#endregion
              
		#region public instance properties
		
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public string RegionDescription
		{
			get { return _regionDescription; }
			set 
			{ 
				// Only a changed value marks the region as modified; assigning the same
				// description leaves IsModified as it was.
				if ( value != _regionDescription ) IsModified = true;
				_regionDescription = value; 
			}
		}

			
		#region collections
		
		public IList Territorieses
		{
			get 
			{ 
				// Lazy creation gives callers an empty list to add to, rather than null.
				if ( _territorieses == null ) 
				{
					_territorieses = new ArrayList();
				}
				return _territorieses; 
			}
			set { _territorieses = value; }
		}

		#endregion
		
		#endregion
               
	} // end of Region
}
