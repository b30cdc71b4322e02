/*
 * Holds one customer's contact and address data as an EntityBase entity that persistence code
 * fills through its properties. Each string setter compares the new value with the stored one and
 * raises the inherited IsModified flag only on a real change, and nothing here clears the flag
 * again. The two related lists are created empty on first read, so callers can add to them without
 * a null check.
 */
using System.Collections;
using System.Collections.Generic;

namespace Northwind.Domain.Entities
{
    /// <summary>
    /// Customer
    /// </summary>
    public class Customer : EntityBase
    {
        #region Data Elements

        /// <summary>
        /// String key. The full constructor leaves it null, so it stays null until Id is assigned.
        /// </summary>
        protected string _id;
        protected string _companyName;
        protected string _contactName;
        protected string _contactTitle;
        protected string _address;
        protected string _city;
        protected string _region;
        protected string _postalCode;
        protected string _country;
        protected string _phone;
        protected string _fax;
		/// <summary>
		/// These backing lists stay null until their getter first runs or a caller assigns one.
		/// </summary>
		protected IList _orderses;
		protected IList _customerCustomerTypes;
        #endregion

        #region Constructors

        public Customer() {}

        /// <summary>
        /// Sets every field except the id and the two lists, writing the fields directly rather
        /// than through the setters, so a new customer starts with IsModified false.
        /// </summary>
        public Customer(string companyName, string contactName, string contactTitle, string address, string city, string region, string postalCode, string country, string phone, string fax)
        {
            _companyName = companyName;
            _contactName = contactName;
            _contactTitle = contactTitle;
            _address = address;
            _city = city;
            _region = region;
            _postalCode = postalCode;
            _country = country;
            _phone = phone;
            _fax = fax;
        }

        #endregion

        #region Public Properties

        public string Id
        {
            get { return _id; }
            set { 
					// String != compares contents, so setting "Acme" over "Acme" leaves IsModified
					// as it was, while going from null to "" counts as a change. Setters only ever
					// set the flag to true.
					if (value != _id)
						IsModified = true;
					_id = value; 
				}
        }

        public string CompanyName
        {
            get { return _companyName; }
            set { 
					if (value != _companyName)
						IsModified = true;
					_companyName = value; 
				}
        }

        public string ContactName
        {
            get { return _contactName; }
            set { 
					if (value != _contactName)
						IsModified = true;
					_contactName = value; 
				}
        }

        public string ContactTitle
        {
            get { return _contactTitle; }
            set { 
					if (value != _contactTitle)
						IsModified = true;
					_contactTitle = value; 
				}
        }

        public string Address
        {
            get { return _address; }
            set { 
					if (value != _address)
						IsModified = true;
					_address = value; 
				}
        }

        public string City
        {
            get { return _city; }
            set { 
					if (value != _city)
						IsModified = true;
					_city = value; 
				}
        }

        public string Region
        {
            get { return _region; }
            set { 
					if (value != _region)
						IsModified = true;
					_region = value; 
				}
        }

        public string PostalCode
        {
            get { return _postalCode; }
            set { 
					if (value != _postalCode)
						IsModified = true;
					_postalCode = value; 
				}
        }

        public string Country
        {
            get { return _country; }
            set { 
					if (value != _country)
						IsModified = true;
					_country = value; 
				}
        }

        public string Phone
        {
            get { return _phone; }
            set { 
					if (value != _phone)
						IsModified = true;
					_phone = value; 
				}
        }

        public string Fax
        {
            get { return _fax; }
            set { 
					if (value != _fax)
						IsModified = true;
					_fax = value; 
				}
        }

        public IList Orderses
        {
            get { 
					// A null list, whether never set or assigned null through the setter, is
					// replaced by a new empty ArrayList that later reads return.
					if (_orderses == null)
					{
						_orderses = new ArrayList();
					}
					return _orderses; 
				}
            // Assigning a list does not mark the entity modified.
            set { _orderses = value; }
        }

        public IList CustomerCustomerTypes
        {
            get { 
					if (_customerCustomerTypes == null)
					{
						_customerCustomerTypes = new ArrayList();
					}
					return _customerCustomerTypes; 
				}
            set { _customerCustomerTypes = value; }
        }

        #endregion
    }
}
