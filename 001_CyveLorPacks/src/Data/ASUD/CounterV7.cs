/*
 * Holds one counter's link settings (system, protocol, port speeds, login, password) and its
 * TVDataV7 value sets, with virtual flags and defaults that subclasses override. TVDataV7 groups
 * VirtualValue items with a number, archive kind and time; its BytesLenSet is the per-set size
 * that PackV7CounterGetDataAns.ParseValues steps by.
 */
namespace CyveLor.Packs.Data.ASUD;

public class CounterV7
{
	/// <summary>
	/// Apart from Current, each member is a separate bit; ParseValues casts a raw answer byte
	/// straight to this type.
	/// </summary>
	public enum ArchType : int
	{
		Current = 0,
		Hour = 1,
		Day = 2,
		Month = 4,
		Yaer = 8,
		Total = 16
	}

	public enum PortBitCount : byte
	{
		b7,
		b8,
		b9
	}

	public enum PortBitParity : byte
	{
		None,
		Ctrl,
		NoCtrl,
		Set1,
		Set0
	}
	public enum PortBitType : byte
	{
		b05,
		b1,
		b15,
		b2
	}

	public enum PortSpeed : byte
	{
		s300,
		s600,
		s1200,
		s1800,
		s2400,
		s4800,
		s7200,
		s9600,
		s14400,
		s19200,
		s38400,
		s57600,
		s115200,
		s128000
	}

	public enum ProtocolType : byte
	{
		RS232,
		RS485
	}
	/// <summary>
	/// TMK100 restarts numbering at 32, so 30 and 31 have no member; CounterCollection sorts
	/// counters by this value cast to int.
	/// </summary>
	public enum SystemType : ushort
	{
		TestEcho,
		VKT7,
		SPT941,
		SPT942v1,
		SPT942v2,
		SPT943,
		KM5v1,
		KM5v2,
		KM5v3,
		KM5v4,
		KM5v5,
		KM5v6,
		M230,
		PSCH3TA07,
		CE301,
		CE303,
		CE6822,
		TEM104,
		TEM106,
		SPT961,
		MKTS,
		VTE1v1,
		VTE1v2,
		VTE1v3,
		Pulsar10,
		Pulsar16,
		Vzlet,
		TMK2,
		TMK12,
		TMK13,
		TMK100 = 32,
		TMK120,
		TMK130,
		BI02,
		TV7,
		ESCORT,
		KARAT306,
		KARAT307,
		KARAT308,
		VIST,
		M236,
		ATS = 65279,
		ModBUS = 65278,
	}

	public class TVDataV7 : ICloneable
	{
		public string Name = string.Empty;

		public string Serial = string.Empty;

		public byte Num;

		public DateTime CurTime = DateTime.MinValue;

		public ArchType Arch = ArchType.Hour;

		public VirtualValue[] Values = new VirtualValue[0];

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Each value counts its payload size plus a 2-byte name code, e.g. two 4-byte values give
		/// 12.
		/// </summary>
		public int BytesLenSet
		{
			get
			{
				int num = 0;
				foreach (VirtualValue value in Values)
				{
					num += value.SizeOfValueType + 2;
				}
				return num;
			}
		}

		public object Clone()
		{
			return new TVDataV7
			{
				Name = Name,
				Serial = Serial,
				Num = Num,
				CurTime = new DateTime(CurTime.Ticks),
				Arch = Arch,
				Values = TypeHelper.Clone(Values)
			};
		}
	}

	public static SystemType DefaultCounterSystem = SystemType.TestEcho;

	public SystemType System;

	public ProtocolType Protocol;

	/// <summary>
	/// Indexed by PortSpeed, whose members follow the same order: s9600 is 7 and SpeedVals[7] is
	/// 9600.
	/// </summary>
	public static uint[] SpeedVals = new uint[14]
	{
		300u,
		600u,
		1200u,
		1800u,
		2400u,
		4800u,
		7200u,
		9600u,
		14400u,
		19200u,
		38400u,
		57600u,
		115200u,
		128000u
	};

	public PortSpeed Speed1 = PortSpeed.s9600;

	public PortSpeed Speed2 = PortSpeed.s9600;

	public string Login = "0";

	public string Pass = string.Empty;

	public ushort ParamRS;

	/// <summary>
	/// Left-pads with '0' to six characters and leaves longer logins as they are, e.g. "42" gives
	/// "000042"; Pass6 does the same for Pass.
	/// </summary>
	public string Login6
	{
		get
		{
			string login = Login;
			while (login.Length < 6)
			{
				login = "0" + login;
			}
			return login;
		}
	}

	public string Pass6
	{
		get
		{
			string pass = Pass;
			while (pass.Length < 6)
			{
				pass = "0" + pass;
			}
			return pass;
		}
	}

	public TVDataV7[] TVs = new TVDataV7[0];
	
	public virtual bool isLogin => true;

	public virtual bool isPassword => false;

	public virtual bool isSpeed1 => true;

	public virtual bool isSpeed2 => false;

	public virtual string[] DefaultCounterVersions => new string[0];

	public virtual ProtocolType[] DefaultProtocols => new ProtocolType[2]
	{
		ProtocolType.RS232,
		ProtocolType.RS485
	};

	public virtual ArchType[] DefaultCounterArchs => new ArchType[0];

	public virtual TVDataV7[] DefaultCounterTVs => new TVDataV7[0];

}
