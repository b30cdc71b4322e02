/*
 * Holds a territory's string key, description and Region link as an EntityBase entity. The two
 * string setters, Id included, raise IsModified only on a real change. Region and the lazily
 * created employee list are stored without touching the flag.
 */
using System.Collections;
using System.Collections.Generic;

namespace Northwind.Domain.Entities
{
    /// <summary>
    /// Territory
    /// </summary>
    public class Territory : EntityBase
    {
        #region Data Elements

        protected string _id;
        protected string _territoryDescription;
		protected Region _region;
		protected IList _territoryEmployees;
        #endregion

        #region Constructors

        public Territory() {}

        public Territory(string territoryDescription, Region region)
        {
            _territoryDescription = territoryDescription;
            _region = region;
        }

        #endregion

        #region Public Properties

        public string Id
        {
            get { return _id; }
            set { 
					// Unlike the integer keys of Employee and Supplier, this string key marks the
					// entity modified when it changes.
					if (value != _id)
						IsModified = true;
					_id = value; 
				}
        }

        public string TerritoryDescription
        {
            get { return _territoryDescription; }
            set { 
					if (value != _territoryDescription)
						IsModified = true;
					_territoryDescription = value; 
				}
        }

        public Region Region
        {
            get { return _region; }
            set { _region = value; }
        }

        public IList TerritoryEmployees
        {
            get { 
					// A null list becomes a new empty ArrayList on first read.
					if (_territoryEmployees == null)
					{
						_territoryEmployees = new ArrayList();
					}
					return _territoryEmployees; 
				}
            set { _territoryEmployees = value; }
        }

        #endregion
    }
}
