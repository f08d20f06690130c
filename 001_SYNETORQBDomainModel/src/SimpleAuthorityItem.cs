/*
 * Authority item described only by its type: GetParams returns an empty string, and ResolveParams
 * and Merge ignore their input.
 */
namespace SYNETOR.QB.DomainModel
{
	public class SimpleAuthorityItem : IAuthorityItem
	{
		private AuthorityItemType _type;

		public SimpleAuthorityItem(AuthorityItemType type)
		{
			_type = type;
		}

		public string GetParams()
		{
			return "";
		}

		public AuthorityItemType GetItemType()
		{
			return _type;
		}

		public void ResolveParams(string s)
		{
		}

		public void Merge(params IAuthorityItem[] authItems)
		{
		}
	}
}
