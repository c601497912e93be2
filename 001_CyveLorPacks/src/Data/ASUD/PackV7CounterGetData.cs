/*
 * Request and answer for counter data. The answer carries a result code in Data[1], a
 * six-character login in Data[2..7], the TV number, archive kind and set count in Data[8..10], and
 * the data sets from Data[11]; ParseValues turns those sets into filled copies of a TVDataV7
 * template.
 */
namespace CyveLor.Packs.Data.ASUD;

public class PackV7CounterGetDataAns : PackV7ASUD
{
	public static readonly ASUDPackType PackCommand = ASUDPackType.AnsGetData;

	public static readonly ClassPackType PackClass = PackV7Data.PackClass;

	public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.ASUD;


	public AnserType Result
	{
		get
		{
			if (Data.Length <= 1)
			{
				return AnserType.Error;
			}
			return (AnserType)Data[1];
		}
	}

	public byte NUM
	{
		get
		{
			if (base.Data.Length <= 9)
			{
				return 0;
			}
			return base.Data[8];
		}
	}

	public CounterV7.ArchType Arch
	{
		get
		{
			if (Data.Length <= 10)
			{
				return CounterV7.ArchType.Current;
			}
			return (CounterV7.ArchType)Data[9];
		}
	}

	public byte DataSetCount
	{
		get
		{
			if (Data.Length <= 11)
			{
				return 0;
			}
			return Data[10];
		}
	}

	public string Login
	{
		get
		{
			if (Data.Length <= 8)
			{
				return string.Empty;
			}
			return $"{Convert.ToChar(Data[2])}{Convert.ToChar(Data[3])}{Convert.ToChar(Data[4])}{Convert.ToChar(Data[5])}{Convert.ToChar(Data[6])}{Convert.ToChar(Data[7])}";
		}
	}

	public CounterV7.TVDataV7[] ParseValues(CounterV7.TVDataV7 _TV)
	{
		Union16 union = default(Union16);
		int pos = 0;
		int bytesLenSet = _TV.BytesLenSet;
		List<CounterV7.TVDataV7> sets = new List<CounterV7.TVDataV7>();
		for (int i = 0; i < DataSetCount; i++)
		{
			// Each set is 4 time bytes plus BytesLenSet value bytes, e.g. with BytesLenSet 12 the
			// second set starts at 11 + 1*16 = 27.
			pos = 11 + i * (bytesLenSet + 4);
			CounterV7.TVDataV7 tv = (CounterV7.TVDataV7)_TV.Clone();
			tv.Num = NUM;
			tv.Arch = Arch;
			try
			{
				// A TV number or archive different from the template's, like an impossible date or
				// a read past the end, is caught below and skips the set.
				if ((_TV.Num != tv.Num || _TV.Arch != tv.Arch))
				{
					throw new Exception();
				}
				// The bytes are hour, day, month and year since 2000, in that order.
				tv.CurTime = new DateTime(Data[pos + 3] + 2000, Data[pos + 2], Data[pos + 1], Data[pos], 0, 0);
				pos += 4;
			}
			catch
			{
				continue;
			}
			VirtualValue[] values = tv.Values;
			foreach (VirtualValue item in values)
			{
				if ((pos + 2 > Data.Length))
				{
					break;
				}
				union.Byte1 = Data[pos];
				union.Byte0 = Data[pos + 1];
				// On a name mismatch a Current archive skips the value without moving pos; any
				// other archive throws outside the try, so the exception leaves ParseValues.
				if (((short)item.ValueName != union.Value))
				{
					if ((tv.Arch != CounterV7.ArchType.Current))
					{
						throw new Exception();
					}
					continue;
				}
				pos += 2;
				byte[] array = new byte[item.SizeOfValueType];
				if (pos + array.Length > Data.Length)
				{
					break;
				}
				Array.Copy(Data, pos, array, 0, array.Length);
				pos += array.Length;
				item.ValueBytes = array;
			}
			sets.Add(tv);
		}
		return sets.ToArray();
	}

	public PackV7CounterGetDataAns(PackV7 pack)
		: base(pack)
	{
	}

	public override string ToString()
	{
		return $"CounterData({Login})={Result}~{DataSetCount}";
	}
}
public class PackV7CounterGetDataAsk : PackV7ASUD
{
	public static readonly ASUDPackType PackCommand = ASUDPackType.AskGetData;

	public static readonly ClassPackType PackClass = PackV7Data.PackClass;

	public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.ASUD;

	public PackV7CounterGetDataAsk()
	{
		Command = PackCommand;
	}

}
