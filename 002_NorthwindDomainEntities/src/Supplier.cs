/*
 * Holds one supplier's company, contact and web data as an EntityBase entity. Each string setter
 * raises the inherited IsModified flag only when the value really changes, while the integer Id
 * setter stores its value without touching the flag. The product list is created empty on first
 * read, so callers can add to it at once.
 */
using System.Collections;
using System.Collections.Generic;

namespace Northwind.Domain.Entities
{
    /// <summary>
    /// Supplier
    /// </summary>
    public class Supplier : EntityBase
    {
        #region Data Elements

        /// <summary>
        /// Int key, 0 until assigned. The full constructor does not set it, and the Id setter never
        /// marks the entity modified.
        /// </summary>
        protected int    _id;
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
        protected string _homePage;
		protected IList _productses;
        #endregion

        #region Constructors

        public Supplier() {}

        /// <summary>
        /// Writes every argument straight into its backing field, skipping the id and the product
        /// list, so a new supplier starts with IsModified false.
        /// </summary>
        public Supplier(string companyName, string contactName, string contactTitle, string address, string city, string region, string postalCode, string country, string phone, string fax, string homePage)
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
            _homePage = homePage;
        }

        #endregion

        #region Public Properties

        public int Id
        {
            get { return _id; }
            set { 
					_id = value; 
				}
        }

        public string CompanyName
        {
            get { return _companyName; }
            set { 
					// Strings are compared by content. Setting "Acme Ltd" over "Acme Ltd" keeps
					// the flag as it was, and going from null to "" sets it. Once true, nothing
					// here resets it.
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

        public string HomePage
        {
            get { return _homePage; }
            set { 
					if (value != _homePage)
						IsModified = true;
					_homePage = value; 
				}
        }

        public IList Productses
        {
            get { 
					// A never-set or null-assigned list is swapped for a new empty ArrayList,
					// which later reads return.
					if (_productses == null)
					{
						_productses = new ArrayList();
					}
					return _productses; 
				}
            // Replacing the list leaves IsModified untouched.
            set { _productses = value; }
        }

        #endregion
    }
}
