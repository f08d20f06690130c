/*
 * Holds a stat result: nullable float and int, a string array and a Satisfied flag.
 */
namespace SYNETOR.QB.DomainModel
{
	public struct StatResult
	{
		public float? Val1
		{
			get; set;
		}
		public int? Val2
		{
			get; set;
		}
		public string[] Val3
		{
			get; set;
		}

		public bool Satisfied
		{
			get; set;
		}
	}
}
