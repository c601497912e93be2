/*
 * Collects the CounterV7 objects that TypeHelper.GetChildClasses returns into a static array
 * ordered by System; a repeated System value makes SortedList.Add throw.
 */
namespace CyveLor.Packs.Data.ASUD;

public static class CounterCollection
{
	public static readonly CounterV7[] Counters;

	static CounterCollection()
	{
		SortedList<int, CounterV7> sortedList = new SortedList<int, CounterV7>();
		foreach (CounterV7 childClass in TypeHelper.GetChildClasses<CounterV7>())
		{
			sortedList.Add((int)childClass.System, childClass);
		}
		Counters = sortedList.Values.ToArray();
	}
}
