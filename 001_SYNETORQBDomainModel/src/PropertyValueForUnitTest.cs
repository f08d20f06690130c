/*
 * Test double for property values: ExistProperty only checks the keys of the public Values
 * dictionary, both string readers throw NotImplementedException, and Subs is null.
 */
using System;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel
{
	public class PropertyValueForUnitTest : IPropertyValue
	{
		public Dictionary<string, string> Values = new Dictionary<string, string>();

		public string StringValue(string property)
		{
			throw new NotImplementedException();
		}

		public string[] StringListValue(string property)
		{
			throw new NotImplementedException();
		}

		public bool ExistProperty(string property)
		{
			return this.Values.ContainsKey(property);
		}

		public IEnumerable<IPropertyValue> Subs => null;

		public string Sid { get; set; }
	}
}
