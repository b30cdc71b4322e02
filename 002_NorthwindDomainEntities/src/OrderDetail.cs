namespace Northwind.Domain.Entities
{
	/// <summary>
	/// Represents a single row of the 'Order Details'
	/// </summary>
	public class OrderDetail : EntityBase
	{
	} // end of OrderDetail
}
