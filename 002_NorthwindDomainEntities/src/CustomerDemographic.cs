/*
 * Maps one customer-demographics row that has a string key and a description, plus a list of
 * related customers that is created on first read. Unlike the int keys in the other entities, this
 * Id is a string, and its setter, like the CustomerDesc setter, raises the inherited IsModified
 * flag whenever the value changes.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;

namespace Northwind.Domain.Entities
{
	/// <summary>
	/// Represents a single row of the 'CustomerDemographics'
	/// </summary>
	public class CustomerDemographic : EntityBase
	{	
		#region instance properties / fields
		
		// Primary Key
		protected string _id;
		
		// Fields
		protected string _customerDesc;
		
		#region collections
		protected IList _customerTypeCustomers;
		#endregion
		
		#endregion
		
		#region constructors
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CustomerDemographic()
		{
		}
				
		/// <summary>
		/// Constructor requiring all non-null and non-identity properties
		/// </summary>
		public CustomerDemographic(string customerDesc)
		{          
			// Id is not set here and stays null until it is assigned.
			_customerDesc = customerDesc;
		}

		#endregion
              
		#region public instance properties
		
		public string Id
		{
			get { return _id; }
			set 
			{ 
				if ( value != _id ) IsModified = true;
				_id = value; 
			}
		}

		public string CustomerDesc
		{
			get { return _customerDesc; }
			set 
			{ 
				if ( value != _customerDesc ) IsModified = true;
				_customerDesc = value; 
			}
		}

			
		#region collections
		
		public IList CustomerTypeCustomers
		{
			get 
			{ 
				if ( _customerTypeCustomers == null ) 
				{
					// Replacing a null list on read means callers can add to it without checking
					// for null first.
					_customerTypeCustomers = new ArrayList();
				}
				return _customerTypeCustomers; 
			}
			set { _customerTypeCustomers = value; }
		}

		#endregion
		
		#endregion
               
	} // end of CustomerDemographic
}
