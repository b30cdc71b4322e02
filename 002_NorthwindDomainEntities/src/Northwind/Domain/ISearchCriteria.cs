/*
 * Exposes a query as HQL text, which Category.GetTopCategories consumes.
 */
namespace Northwind.Domain
{
	public interface ISearchCriteria
	{
		string HQL { get; }
	}
}
