using System;

namespace Northwind.Domain.Entities
{
    /// <summary>
    /// Product
    /// </summary>
    public class Product : EntityBase
    {
        #region Data Elements

        protected int    _id;
        protected string _productName;
        protected string _quantityPerUnit;
        protected decimal    _unitPrice;
        protected short    _unitsInStock;
        protected short    _unitsOnOrder;
        protected short    _reorderLevel;
        protected Boolean    _discontinued;
		protected OrderDetail  _orderDetail;
		/// <summary>
		/// A null reference means not yet loaded. The Category and Supplier getters fetch by the id
		/// fields on first read.
		/// </summary>
		protected Category   _category = null;
		protected Supplier   _supplier = null;

		// the set is intentionally left protected vs. private because NHib uses Reflection and will try to execute the "Setter"
		// if a private member does not exist to process the "load" this causes an error; but accessing category.id does not.
        protected int categoryID = 0;
		protected int supplierID = 0;

        #endregion

        #region Constructors

        public Product() { }

        /// <summary>
        /// Fields are set directly, so IsModified stays false. categoryID and supplierID stay 0
        /// even when category and supplier are given.
        /// </summary>
        public Product(string productName, string quantityPerUnit, decimal
                unitPrice, short unitsInStock, short unitsOnOrder, short
                reorderLevel, bool discontinued, Category category, Supplier supplier)
        {
            _productName = productName;
            _quantityPerUnit = quantityPerUnit;
            _unitPrice = unitPrice;
            _unitsInStock = unitsInStock;
            _unitsOnOrder = unitsOnOrder;
            _reorderLevel = reorderLevel;
            _discontinued = discontinued;
			_category = category;
			_supplier = supplier;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Changing Id does not mark the entity modified.
        /// </summary>
        public int Id
        {
            get { return _id; }
			set { 
				_id = value; 
			}
        }

        public string ProductName
        {
            get { return _productName; }
            set { 
					// string != compares by value, so assigning an equal string, or null over
					// null, leaves IsModified unchanged.
					if (value != _productName)
						IsModified = true;
					_productName = value; 
				}
        }

        public string QuantityPerUnit
        {
            get { return _quantityPerUnit; }
            set { 
					if (value != _quantityPerUnit)
						IsModified = true;
					_quantityPerUnit = value; 
				}
        }

        /// <summary>
        /// The numeric and flag setters below never set IsModified; only ProductName and
        /// QuantityPerUnit do.
        /// </summary>
        public decimal UnitPrice
        {
            get { return _unitPrice; }
            set { 
					_unitPrice = value; 
				}
        }

        public short UnitsInStock
        {
            get { return _unitsInStock; }
            set { 
					_unitsInStock = value; 
				}
        }

        public short UnitsOnOrder
        {
            get { return _unitsOnOrder; }
            set {
					_unitsOnOrder = value; 
				}
        }

        public short ReorderLevel
        {
            get { return _reorderLevel; }
            set { 
					_reorderLevel = value; 
				}
        }

        public Boolean Discontinued
        {
            get { return _discontinued; }
            set { 
					_discontinued = value; 
				}
        }

        /// <summary>
        /// This is private, so ValidateProperties, which reads public properties only, skips it.
        /// </summary>
        private int CategoryID
        {
            get { return categoryID; }
            set
            {
                categoryID = value;
            }
        }

        private int SupplierID
        {
            get { return supplierID; }
            set
            {
                supplierID = value;
            }
        }


        /// <summary>
        ///  Gets the Category
        /// </summary>
        public Domain.Entities.Category Category
        {
            // A repository is opened on each read while _category is null. If the lookup yields
            // null, the next read queries again.
            get {
                // get a category object from the repository if the attached category entity has not been loaded
				if (this._category == null) 
                {
                    // Create a new repository
                    Repository rep = new Repository();
                    rep.Open();

                    // Get the Category by its id and cast it into a Category entity
                    Domain.Entities.Category category = (Domain.Entities.Category)rep.Get(typeof(Domain.Entities.Category), this.categoryID);
                                        
                    // Set the backing store to the returned entity
                    this._category = category;
                }
                return this._category;
            }
            set
            {               
                // value must not be null, because its Id is read straight after. This keeps
                // categoryID in step with the attached object.
                this._category = value;
                this.categoryID = value.Id;
            }
        }


		/// <summary>
        ///  Gets the Supplier
        /// </summary>
        public Domain.Entities.Supplier Supplier
        {
            get {
                // get a Supplier entity from the repository if the attached Supplier entity has not been loaded
				if (this._supplier == null) 
                {
                    // Create a new repository
                    Repository rep = new Repository();
                    rep.Open();

                    // Get the Supplier by its id and cast it into a Supplier entity
                    Domain.Entities.Supplier supplier = (Domain.Entities.Supplier)rep.Get(typeof(Domain.Entities.Supplier), this.supplierID);
                                        
                    // Set the backing store to the returned entity
                    this._supplier = supplier;
                }
                return this._supplier;
            }
            set
            {               
                // Same rule as Category: value must not be null, and supplierID follows value.Id.
                this._supplier = value;
                this.supplierID = value.Id;
            }
        }

		
        public OrderDetail OrderDetail
        {
            get { return _orderDetail; }
            set { _orderDetail = value; }
        }

        #endregion
    }
}
