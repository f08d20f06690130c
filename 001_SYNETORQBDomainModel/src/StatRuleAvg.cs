/*
 * Average rule: Check tests whether the mean lies in TargetValue's interval, and Calculate returns
 * the mean; an empty array throws.
 */
using Newtonsoft.Json;
using System.Linq;

namespace SYNETOR.QB.DomainModel
{
	public class StatRuleAvg : IStatRule
	{
		public FloatIntervalSetting TargetValue { get; set; }

		public bool Check(float[] values)
		{
			return TargetValue.ContainValue(values.Average());
		}

		public float Calculate(float[] values)
		{
			return values.Average();
		}
	}
}
