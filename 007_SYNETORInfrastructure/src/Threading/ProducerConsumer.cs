/*
 * Delegate pair: one yields a sequence from a state object, and the other consumes such a sequence
 * with a state object.
 */
using System;
using System.Collections.Generic;

namespace SYNETOR.Infrastructure.Threading
{
    public delegate IEnumerable<T> ProductionLine<T>(Object state);
    public delegate void ConsumptionCycle<T>(IEnumerable<T> consumptionLine, Object state);
}
