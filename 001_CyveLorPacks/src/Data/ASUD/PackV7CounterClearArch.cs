/*
 * Request and answer for clearing archive data: the request sets its command and makes sure Data
 * has at least two bytes, and the answer reads its result code from Data[1].
 */
namespace CyveLor.Packs.Data.ASUD;

public class PackV7CounterClearArchAns : PackV7ASUD
{
	public static readonly ASUDPackType PackCommand = ASUDPackType.AnsClearArchData;

	public static readonly ClassPackType PackClass = PackV7Data.PackClass;

	public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.ASUD;

	public AnserType Result
	{
		get
		{
			// With no byte after the first there is no result code, so Error is reported.
			if (Data.Length <= 1)
			{
				return AnserType.Error;
			}
			return (AnserType)Data[1];
		}
	}

	public PackV7CounterClearArchAns(PackV7 pack)
		: base(pack)
	{
	}

	public override string ToString()
	{
		return $"CounterClearArch= {Result}";
	}
}
public class PackV7CounterClearArchAsk : PackV7ASUD
{
	public static readonly ASUDPackType PackCommand = ASUDPackType.AskClearArchData;

	public static readonly ClassPackType PackClass = PackV7Data.PackClass;

	public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.ASUD;

	public PackV7CounterClearArchAsk()
	{
		if ((Data.Length < 2 ))
		{
			Data = new byte[2];
		}
		Command = PackCommand;
	}
}
