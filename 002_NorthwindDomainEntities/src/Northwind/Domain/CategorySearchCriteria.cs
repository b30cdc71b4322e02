using System.Text;

namespace Northwind.Domain
{
    // this is an internal member of the domain assembly only...
    
    class CategorySearchCriteria : ISearchCriteria
    {
        //defaults
        private static readonly int defaultID = -1;
        private static readonly bool defaultExcludeCategoriesWithProducts = false;

        //member variables
        private int id = CategorySearchCriteria.defaultID;
        private bool excludeCategoriesWithProducts = CategorySearchCriteria.defaultExcludeCategoriesWithProducts;

        #region Public Properties
        /// <summary>
        /// Get/Set the Id value
        /// </summary>
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Get/Set the ExcludeCategoriesWithProducts value
        /// </summary>
        public bool ExcludeCategoriesWithProducts
        {
            get { return this.excludeCategoriesWithProducts; }
            set { this.excludeCategoriesWithProducts = value; }
        }

        /// <summary>
        /// Build and return the HQL string
        /// </summary>
        public string HQL
        {
            get
            {
                // (1=1) lets every optional filter start with "and". Example: Id 5 with
                // ExcludeCategoriesWithProducts true adds the id test and then the not-in
                // subquery. With both left unset, every category is returned.
                StringBuilder myQry = new StringBuilder("select cat from Category cat where (1=1) ");

                // -1 is the "no filter" marker, so a category with id -1 cannot be selected by id.
                if (this.id != CategorySearchCriteria.defaultID)
                    myQry.Append(" and cat.ID = '" + id + "'");

                // The subquery is appended only when the flag is true, since false is the default.
                if (this.excludeCategoriesWithProducts != CategorySearchCriteria.defaultExcludeCategoriesWithProducts)
                    myQry.Append(" and cat.Id not in (select p.Category.Id from Product p) ");

                return myQry.ToString();
            }
        }
        #endregion
    }
}
