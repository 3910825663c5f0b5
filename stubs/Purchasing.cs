// Stand-in for Unity IAP's UnityEngine.Purchasing: only the Product that NativePremiumAPI hands on
// (GetProduct). A product holds its id, its price text and whether it is owned.
namespace UnityEngine.Purchasing
{
	public class Product
	{
		public string id;
		public string price = "";
		public bool owned;

		public Product(string id)
		{
			this.id = id;
		}
	}
}
