/*
 * Holds one employee's personal, contact and reporting data as an EntityBase entity. Text setters
 * raise the inherited IsModified flag only when the new string differs from the stored one. Id,
 * the two dates, Photo, ReportsTo and the lists are stored without touching the flag. ReportsTo
 * links to another Employee instance. ReportsToEmployeeses is a plain stored list, while Orderses
 * and EmployeeTerritories are created empty on first read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Northwind.Domain.Entities
{
    /// <summary>
    /// Employee
    /// </summary>
    public class Employee : EntityBase
    {
        #region Data Elements

        /// <summary>
        /// Int key, 0 until assigned. The full constructor does not set it.
        /// </summary>
        protected int    _id;
        protected string _lastName;
        protected string _firstName;
        protected string _title;
        protected string _titleOfCourtesy;
        /// <summary>
        /// DateTime is a value type, so both dates hold DateTime.MinValue until assigned.
        /// </summary>
        protected DateTime   _birthDate;
        protected DateTime   _hireDate;
        protected string _address;
        protected string _city;
        protected string _region;
        protected string _postalCode;
        protected string _country;
        protected string _homePhone;
        protected string _extension;
        /// <summary>
        /// Array assignment keeps the caller's array reference, so later changes to that array show
        /// through this entity.
        /// </summary>
        protected byte[] _photo;
        protected string _notes;
        protected string _photoPath;
		/// <summary>
		/// Reference to another Employee, or null when none is set.
		/// </summary>
		protected Employee _reportsTo;
		protected IList _reportsToEmployeeses;
		protected IList _orderses;
		protected IList _employeeTerritories;
        #endregion

        #region Constructors

        public Employee() {}

        /// <summary>
        /// Copies every argument into its field without going through the setters, so a new
        /// employee starts with IsModified false. Id and the three lists are left unset.
        /// </summary>
        public Employee(string lastName, string firstName, string title, string titleOfCourtesy, DateTime birthDate, DateTime hireDate, string address, string city, string region, string postalCode, string country, string homePhone, string extension, byte[] photo, string notes, string photoPath, Employee reportsTo)
        {
            _lastName = lastName;
            _firstName = firstName;
            _title = title;
            _titleOfCourtesy = titleOfCourtesy;
            _birthDate = birthDate;
            _hireDate = hireDate;
            _address = address;
            _city = city;
            _region = region;
            _postalCode = postalCode;
            _country = country;
            _homePhone = homePhone;
            _extension = extension;
            _photo = photo;
            _notes = notes;
            _photoPath = photoPath;
            _reportsTo = reportsTo;
        }

        #endregion

        #region Public Properties

        public int Id
        {
            get { return _id; }
            // Stored with no comparison, so changing the key leaves IsModified unchanged.
            set { 
					_id = value; 
				}
        }

        public string LastName
        {
            get { return _lastName; }
            set { 
					// This is the rule for every text setter here. Setting "Smith" over "Smith"
					// keeps IsModified as it was, while changing "Smith" to "Smyth" sets it true.
					// Nothing in this class sets the flag back to false.
					if (value != _lastName)
						IsModified = true;
					_lastName = value; 
				}
        }

        public string FirstName
        {
            get { return _firstName; }
            set { 
					if (value != _firstName)
						IsModified = true;
					_firstName = value; 
				}
        }

        public string Title
        {
            get { return _title; }
            set { 
					if (value != _title)
						IsModified = true;
					_title = value; 
				}
        }

        public string TitleOfCourtesy
        {
            get { return _titleOfCourtesy; }
            set { 
					if (value != _titleOfCourtesy)
						IsModified = true;
					_titleOfCourtesy = value; 
				}
        }

        public DateTime BirthDate
        {
            get { return _birthDate; }
            // Dates are stored without a comparison, so moving a date does not mark the entity
            // modified.
            set { 
					_birthDate = value; 
				}
        }

        public DateTime HireDate
        {
            get { return _hireDate; }
            set { 
					_hireDate = value; 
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

        public string HomePhone
        {
            get { return _homePhone; }
            set { 
					if (value != _homePhone)
						IsModified = true;
					_homePhone = value; 
				}
        }

        public string Extension
        {
            get { return _extension; }
            set { 
					if (value != _extension)
						IsModified = true;
					_extension = value; 
				}
        }

        public byte[] Photo
        {
            get { return _photo; }
            set { 
					_photo = value; 
				}
        }

        public string Notes
        {
            get { return _notes; }
            set { 
					if (value != _notes)
						IsModified = true;
					_notes = value; 
				}
        }

        public string PhotoPath
        {
            get { return _photoPath; }
            set { 
					if (value != _photoPath)
						IsModified = true;
					_photoPath = value; 
				}
        }

        public Employee ReportsTo
        {
            get { return _reportsTo; }
            set { _reportsTo = value; }
        }

        public IList ReportsToEmployeeses
        {
            // There is no lazy creation here. This returns null until a list is assigned, unlike
            // Orderses and EmployeeTerritories.
            get { return _reportsToEmployeeses; }
            set { _reportsToEmployeeses = value; }
        }

        public IList Orderses
        {
            get { 
					// The list is created once on first read and then reused. Assigning null
					// through the setter makes the next read create a fresh empty list.
					if (_orderses == null)
					{
						_orderses = new ArrayList();
					}
					return _orderses; 
				}
            set { _orderses = value; }
        }

        public IList EmployeeTerritories
        {
            get { 
					if (_employeeTerritories == null)
					{
						_employeeTerritories = new ArrayList();
					}
					return _employeeTerritories; 
				}
            set { _employeeTerritories = value; }
        }

        #endregion
    }
}
