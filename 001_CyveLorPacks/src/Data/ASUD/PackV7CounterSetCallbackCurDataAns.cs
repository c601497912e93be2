/*
 * Answer to a start-current-data request: the result code comes from Data[1] and a request
 * identifier from Data[2], falling back to Error and 0 when the payload is too short; ServerIdent
 * is not filled from Data here.
 */
namespace CyveLor.Packs.Data.ASUD;

public class PackV7CounterSetCallbackCurDataAns : PackV7ASUD
{
	public static readonly ASUDPackType PackCommand = ASUDPackType.AnsStartGetCurrentData;

	public static readonly ClassPackType PackClass = PackV7Data.PackClass;

	public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.ASUD;

	public Union32 ServerIdent;

	public AnserType Result
	{
		get
		{
			if (base.Data.Length <= 1)
			{
				return AnserType.Error;
			}
			return (AnserType)base.Data[1];
		}
	}

	public byte IDReq
	{
		get
		{
			if (base.Data.Length <= 2)
			{
				return 0;
			}
			return base.Data[2];
		}
	}

	public PackV7CounterSetCallbackCurDataAns(PackV7 pack)
		: base(pack)
	{
	}

	public override string ToString()
	{
		return $"CounterCallback= {Result} : {IDReq}";
	}
}
