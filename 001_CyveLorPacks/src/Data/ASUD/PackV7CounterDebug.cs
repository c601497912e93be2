/*
 * Request and answer for debug mode: the request carries an on/off flag in Data[1], and the answer
 * prints as DEBUG without reading its payload.
 */
namespace CyveLor.Packs.Data.ASUD;

public class PackV7CounterDebugAns : PackV7ASUD
{
	public static readonly ASUDPackType PackCommand = ASUDPackType.AnsDebugMode;

	public static readonly ClassPackType PackClass = PackV7Data.PackClass;

	public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.ASUD;

	public PackV7CounterDebugAns(PackV7 pack)
		: base(pack)
	{
	}

	public override string ToString()
	{
		return "DEBUG";
	}
}
public class PackV7CounterDebugAsk : PackV7ASUD
{
	public static readonly ASUDPackType PackCommand = ASUDPackType.AskDebugMode;

	public static readonly ClassPackType PackClass = PackV7Data.PackClass;

	public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.ASUD;

	public bool isOn
	{
		// Grows Data to two bytes, keeping what was there, then writes 1 for on or 0 for off; the
		// property has no getter.
		set
		{
			if (Data.Length < 2)
			{
				byte[] array = new byte[2];
				Data.CopyTo(array, 0);
				Data = array;
			}
			Data[1] = (byte)(value ? 1 : 0);
		}
	}

	public PackV7CounterDebugAsk()
	{
		if ((Data.Length < 2 ))
		{
			Data = new byte[2];
		}
		Command = PackCommand;
	}
}
