/*
 * Maps one order row: its dates, freight, shipping address fields, and references to its customer,
 * employee, shipper and a single order detail. Only the six ship-address string setters raise the
 * inherited IsModified flag, and only when the value changes. The Id, date, freight and
 * relationship setters assign without flagging, so changing, for example, Freight alone leaves
 * IsModified false. The full constructor sets every field except Id and OrderDetail.
 */
using System;
using NHibernate;
using NHibernate.Criterion;

namespace Northwind.Domain.Entities
{
	/// <summary>
	/// Represents a single row of the 'Orders'
	/// </summary>
	public class Order : EntityBase
	{	
		
		#region instance properties / fields
		
		// Primary Key
		protected int _id;
		
		// Fields
		protected DateTime _orderDate;
		protected DateTime _requiredDate;
		/// <summary>
		/// DateTime is a value type, so an order that is not yet shipped cannot hold null here;
		/// unless it is assigned, the field keeps DateTime.MinValue.
		/// </summary>
		protected DateTime _shippedDate;
		protected decimal _freight;
		protected string _shipName;
		protected string _shipAddress;
		protected string _shipCity;
		protected string _shipRegion;
		protected string _shipPostalCode;
		protected string _shipCountry;

		#region relationships
		
		protected Customer _customer;

		protected Employee _employee;

		protected Shipper _shipVia;

		/// <summary>
		/// Holds one OrderDetail reference rather than a collection, and it is assigned only
		/// through the OrderDetail property.
		/// </summary>
		protected OrderDetail _orderDetail;
		#endregion
		
		#endregion
		
		#region constructors
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Order()
		{
		}
				
		/// <summary>
		/// Constructor requiring all non-null and non-identity properties
		/// </summary>
		public Order(DateTime orderDate, DateTime requiredDate, DateTime shippedDate, decimal freight, string shipName, string shipAddress, string shipCity, string shipRegion, string shipPostalCode, string shipCountry, Customer customer, Employee employee, Shipper shipVia)
		{          
			_orderDate = orderDate;
			_requiredDate = requiredDate;
			_shippedDate = shippedDate;
			_freight = freight;
			_shipName = shipName;
			_shipAddress = shipAddress;
			_shipCity = shipCity;
			_shipRegion = shipRegion;
			_shipPostalCode = shipPostalCode;
			_shipCountry = shipCountry;
			_customer = customer;
			_employee = employee;
			_shipVia = shipVia;
		}

		#endregion
              
		#region public instance properties
		
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public DateTime OrderDate
		{
			get { return _orderDate; }
			set { _orderDate = value; }
		}

		public DateTime RequiredDate
		{
			get { return _requiredDate; }
			set { _requiredDate = value; }
		}

		public DateTime ShippedDate
		{
			get { return _shippedDate; }
			set { _shippedDate = value; }
		}

		public decimal Freight
		{
			get { return _freight; }
			set { _freight = value; }
		}

		public string ShipName
		{
			get { return _shipName; }
			set 
			{ 
				// String != compares contents, so assigning the same text, for example "Seattle"
				// over "Seattle", leaves IsModified unchanged.
				if ( value != _shipName ) IsModified = true;
				_shipName = value; 
			}
		}

		public string ShipAddress
		{
			get { return _shipAddress; }
			set 
			{ 
				if ( value != _shipAddress ) IsModified = true;
				_shipAddress = value; 
			}
		}

		public string ShipCity
		{
			get { return _shipCity; }
			set 
			{ 
				if ( value != _shipCity ) IsModified = true;
				_shipCity = value; 
			}
		}

		public string ShipRegion
		{
			get { return _shipRegion; }
			set 
			{ 
				if ( value != _shipRegion ) IsModified = true;
				_shipRegion = value; 
			}
		}

		public string ShipPostalCode
		{
			get { return _shipPostalCode; }
			set 
			{ 
				if ( value != _shipPostalCode ) IsModified = true;
				_shipPostalCode = value; 
			}
		}

		public string ShipCountry
		{
			get { return _shipCountry; }
			set 
			{ 
				if ( value != _shipCountry ) IsModified = true;
				_shipCountry = value; 
			}
		}
			
		#region relationships
		
		/// <summary>
		/// The relationship setters swap references without raising IsModified.
		/// </summary>
		public Customer Customer
		{ 
			get { return _customer; }
			set { _customer = value; }
		}

		public Employee Employee
		{ 
			get { return _employee; }
			set { _employee = value; }
		}

		public Shipper ShipVia
		{ 
			get { return _shipVia; }
			set { _shipVia = value; }
		}

		public OrderDetail OrderDetail
		{			
			get { return _orderDetail; }
			set { _orderDetail = value; }
		}
		#endregion
		
		#endregion
               
	} // end of Order
}
