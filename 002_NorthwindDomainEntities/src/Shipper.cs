/*
 * Maps one shipper row with a company name and a phone number, plus a list of orders that is
 * created on first read. The CompanyName and Phone setters raise the inherited IsModified flag
 * only when the new value differs, while the Id setter does not.
 */
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;

namespace Northwind.Domain.Entities
{
	/// <summary>
	/// Represents a single row of the 'Shippers'
	/// </summary>
	public class Shipper : EntityBase
	{	
		#region instance properties / fields
		
		// Primary Key
		protected int _id;
		
		// Fields
		protected string _companyName;
		protected string _phone;
		
		#region collections
		/// <summary>
		/// Stays null until ShipViaOrderses is read, and is then replaced by an empty ArrayList.
		/// </summary>
		protected IList _shipViaOrderses;
		#endregion
		
		#endregion
		
		#region constructors
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Shipper()
		{
		}
				
		/// <summary>
		/// Constructor requiring all non-null and non-identity properties
		/// </summary>
		public Shipper(string companyName, string phone)
		{          
			// Id is not set here and stays 0 until it is assigned.
			_companyName = companyName;
			_phone = phone;
		}

		#endregion
              
		#region public instance properties
		
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public string CompanyName
		{
			get { return _companyName; }
			set 
			{ 
				// Equal text, or null assigned over null, does not count as a modification.
				if ( value != _companyName ) IsModified = true;
				_companyName = value; 
			}
		}

		public string Phone
		{
			get { return _phone; }
			set 
			{ 
				if ( value != _phone ) IsModified = true;
				_phone = value; 
			}
		}

			
		#region collections
		
		public IList ShipViaOrderses
		{
			get 
			{ 
				if ( _shipViaOrderses == null ) 
				{
					_shipViaOrderses = new ArrayList();
				}
				return _shipViaOrderses; 
			}
			set { _shipViaOrderses = value; }
		}

		#endregion
		
		#endregion
               
	} // end of Shipper
}
