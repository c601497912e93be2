/*
 * Packets for managing callback subscriptions: set, delete and state requests with their answers.
 * Set and delete payloads hold a count in Data[1] followed by one 28-byte record per subscription;
 * the Callback getters decode records into CallbackOptions and the PackV7CallbacksSetAsk setter
 * encodes them. Times are stored one byte each in coarse units: lifetime in minutes, auto time in
 * 5-second steps and execution time in 100 ms steps. The state answer reports total and active
 * counts and the numbers of the active subscriptions.
 */
using System.Text;
using CyveLor;
using CyveLor.Packs.Data.Callback;

namespace CyveLor.Packs.Data.Callback
{
	public class PackV7CallbacksDelAns : PackV7Callback
	{
		public static readonly CallbackPackType PackCommand = CallbackPackType.AnsOnEnd;

		public static readonly ClassPackType PackClass = PackV7Data.PackClass;

		public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Callback;

		public Union32 ServerIdent;

		public byte Count
		{
			get
			{
				if (base.Data.Length <= 1)
				{
					return 0;
				}
				return base.Data[1];
			}
		}

		/// <summary>
		/// Record i starts at i*28+2 and holds Ret, Num, lifetime, auto time and exec time, four
		/// bytes this getter skips, then packet class, type, data length and up to 16 data bytes;
		/// e.g. record 1's length byte sits at 1*28+13 = 41.
		/// </summary>
		public CallbackOptions[] Callback
		{
			get
			{
				byte count = Count;
				CallbackOptions[] array = new CallbackOptions[count];
				// If the buffer is shorter than the count implies, an empty array is returned
				// instead of a partial parse.
				if (base.Data.Length < count * 28 + 2)
				{
					return new CallbackOptions[0];
				}
				for (int i = 0; i < array.Length; i++)
				{
					// The length is capped at 16 so the copy stays inside the record's data area.
					int len = base.Data[i * 28 + 13];
					if (len > 16)
					{
						len = 16;
					}
					// The nested pack initializer assigns into the pack object CallbackOptions
					// already holds rather than creating a new one.
					array[i] = new CallbackOptions
					{
						Ret = (CallbackOptions.RetType)base.Data[i * 28 + 2],
						Num = base.Data[i * 28 + 3],
						LifeTime = TimeSpan.FromMinutes(base.Data[i * 28 + 4]),
						AutoTime = TimeSpan.FromSeconds(base.Data[i * 28 + 5] * 5),
						ExecTime = TimeSpan.FromMilliseconds(base.Data[i * 28 + 6] * 100),
						pack =
						{
							Class = (ClassPackType)base.Data[i * 28 + 11],
							pType = base.Data[i * 28 + 12],
							Data = new byte[len]
						}
					};
					Array.Copy(base.Data, i * 28 + 14, array[i].pack.Data, 0, len);
				}
				return array;
			}
		}

		public PackV7CallbacksDelAns(PackV7 pack)
			: base(pack)
		{
		}

		/// <summary>
		/// Lists each record's Num and first data byte in hex, or ? when the record has no data.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append($"CallbacksDel {Count}");
			CallbackOptions[] callback = Callback;
			foreach (CallbackOptions callbackOptions in callback)
			{
				if (callbackOptions.pack.Data.Length != 0)
				{
					stringBuilder.Append($"<#{callbackOptions.Num:D2}, {callbackOptions.pack.Data[0]:X2}= {callbackOptions.Ret}> ");
				}
				else
				{
					stringBuilder.Append($"<#{callbackOptions.Num:D2}, ? = {callbackOptions.Ret}> ");
				}
			}
			return stringBuilder.ToString();
		}
	}
	/// <summary>
	/// Abstract, so only derived types can be built; it only presets the delete command.
	/// </summary>
	internal abstract class PackV7CallbacksDelAsk : PackV7Callback
	{
		public static readonly CallbackPackType PackCommand = CallbackPackType.AskOnEnd;

		public static readonly ClassPackType PackClass = PackV7Data.PackClass;

		public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Callback;

		public PackV7CallbacksDelAsk()
		{
			base.Command = PackCommand;
		}
	}
	public class PackV7CallbacksSetAns : PackV7Callback
	{
		public static readonly CallbackPackType PackCommand = CallbackPackType.AnsSet;

		public static readonly ClassPackType PackClass = PackV7Data.PackClass;

		public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Callback;

		public Union32 ServerIdent;

		public byte Count
		{
			get
			{
				if (base.Data.Length <= 1)
				{
					return 0;
				}
				return base.Data[1];
			}
		}

		/// <summary>
		/// Decodes the same 28-byte records as PackV7CallbacksDelAns.Callback.
		/// </summary>
		public CallbackOptions[] Callback
		{
			get
			{
				byte count = Count;
				CallbackOptions[] array = new CallbackOptions[count];
				// Two records, for example, need at least 2*28+2 = 58 bytes; anything shorter
				// yields an empty array.
				if (base.Data.Length < count * 28 + 2)
				{
					return new CallbackOptions[0];
				}
				for (int i = 0; i < array.Length; i++)
				{
					int len = base.Data[i * 28 + 13];
					if (len > 16)
					{
						len = 16;
					}
					array[i] = new CallbackOptions
					{
						Ret = (CallbackOptions.RetType)base.Data[i * 28 + 2],
						Num = base.Data[i * 28 + 3],
						LifeTime = TimeSpan.FromMinutes(base.Data[i * 28 + 4]),
						AutoTime = TimeSpan.FromSeconds(base.Data[i * 28 + 5] * 5),
						ExecTime = TimeSpan.FromMilliseconds(base.Data[i * 28 + 6] * 100),
						pack =
						{
							Class = (ClassPackType)base.Data[i * 28 + 11],
							pType = base.Data[i * 28 + 12],
							Data = new byte[len]
						}
					};
					Array.Copy(base.Data, i * 28 + 14, array[i].pack.Data, 0, len);
				}
				return array;
			}
		}

		public PackV7CallbacksSetAns(PackV7 pack)
			: base(pack)
		{
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append($"CallbacksSet {Count}");
			CallbackOptions[] callback = Callback;
			foreach (CallbackOptions callbackOptions in callback)
			{
				if (callbackOptions.pack.Data.Length != 0)
				{
					stringBuilder.Append($"<#{callbackOptions.Num:D2}, {callbackOptions.pack.Data[0]:X2}= {callbackOptions.Ret}> ");
				}
				else
				{
					stringBuilder.Append($"<#{callbackOptions.Num:D2}, ? = {callbackOptions.Ret}> ");
				}
			}
			return stringBuilder.ToString();
		}
	}
	public class PackV7CallbacksSetAsk : PackV7Callback
	{
		public static readonly CallbackPackType PackCommand = CallbackPackType.AskSet;

		public static readonly ClassPackType PackClass = PackV7Data.PackClass;

		public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Callback;

		public Union32 ServerIdent;

		public byte Count
		{
			get
			{
				if (base.Data.Length <= 1)
				{
					return 0;
				}
				return base.Data[1];
			}
		}

		/// <summary>
		/// Unlike the answers, the getter returns count null entries on a short buffer and runs
		/// each decoded pack through PackV7.Parse; the setter writes the same record layout.
		/// </summary>
		public CallbackOptions[] Callback
		{
			get
			{
				byte count = Count;
				CallbackOptions[] array = new CallbackOptions[count];
				if (base.Data.Length < count * 28 + 2)
				{
					return array;
				}
				for (int i = 0; i < array.Length; i++)
				{
					int len = base.Data[i * 28 + 13];
					if (len > 16)
					{
						len = 16;
					}
					array[i] = new CallbackOptions
					{
						Ret = (CallbackOptions.RetType)base.Data[i * 28 + 2],
						Num = base.Data[i * 28 + 3],
						LifeTime = TimeSpan.FromMinutes(base.Data[i * 28 + 4]),
						AutoTime = TimeSpan.FromSeconds(base.Data[i * 28 + 5] * 5),
						ExecTime = TimeSpan.FromMilliseconds(base.Data[i * 28 + 6] * 100),
						pack =
						{
							Class = (ClassPackType)base.Data[i * 28 + 11],
							pType = base.Data[i * 28 + 12],
							Data = new byte[len]
						}
					};
					Array.Copy(base.Data, i * 28 + 14, array[i].pack.Data, 0, len);
					array[i].pack = PackV7.Parse(array[i].pack);
				}
				return array;
			}
			set
			{
				// ServerIdent must be set before assigning, and at most eight subscriptions fit
				// one packet, matching the batches GetPacks builds.
				if (ServerIdent.Value == 0)
				{
					throw new Exception("Сервер ИД пуст");
				}
				if (value.Length > 8)
				{
					throw new Exception("Не более 8 подписок");
				}
				// Only Data[0] survives when the buffer is grown; a longer buffer is reused as is
				// and Data[1] says how many records count.
				if (base.Data.Length < value.Length * 28 + 2)
				{
					byte b = base.Data[0];
					base.Data = new byte[value.Length * 28 + 2];
					base.Data[0] = b;
				}
				base.Data[1] = (byte)value.Length;
				for (int i = 0; i < value.Length; i++)
				{
					CallbackOptions callbackOptions = value[i];
					// Ret and Num go out as 255 in every record.
					base.Data[i * 28 + 2] = byte.MaxValue;
					base.Data[i * 28 + 3] = byte.MaxValue;
					// Lifetime is taken from LeftTime, truncated to whole minutes and held in
					// 1..255, e.g. 90 seconds gives 1.
					long num = (long)callbackOptions.LeftTime.TotalMinutes;
					if (num < 1)
					{
						num = 1L;
					}
					if (num > 255)
					{
						num = 255L;
					}
					base.Data[i * 28 + 4] = (byte)num;
					// Truncated to 5-second steps and capped at 255, e.g. 12 seconds is stored as
					// 2 and reads back as 10 seconds.
					num = (long)(callbackOptions.AutoTime.TotalSeconds / 5.0);
					if (num > 255)
					{
						num = 255L;
					}
					base.Data[i * 28 + 5] = (byte)num;
					// Truncated to 100 ms steps and capped at 255, so 25.5 seconds is the largest
					// execution time.
					num = (long)(callbackOptions.ExecTime.TotalMilliseconds / 100.0);
					if (num > 255)
					{
						num = 255L;
					}
					base.Data[i * 28 + 6] = (byte)num;
					// The next four bytes are a zero and the three low bytes of ServerIdent, the
					// part the answer getters skip.
					base.Data[i * 28 + 7] = 0;
					base.Data[i * 28 + 8] = ServerIdent.Byte0;
					base.Data[i * 28 + 9] = ServerIdent.Byte1;
					base.Data[i * 28 + 10] = ServerIdent.Byte2;
					base.Data[i * 28 + 11] = (byte)callbackOptions.pack.Class;
					base.Data[i * 28 + 12] = callbackOptions.pack.pType;
					// The length byte is capped at 16 so at most 16 data bytes are copied into the
					// record.
					base.Data[i * 28 + 13] = (byte)callbackOptions.pack.Data.Length;
					if (base.Data[i * 28 + 13] > 16)
					{
						base.Data[i * 28 + 13] = 16;
					}
					Array.Copy(callbackOptions.pack.Data, 0, base.Data, i * 28 + 14, base.Data[i * 28 + 13]);
				}
			}
		}

		public PackV7CallbacksSetAsk()
		{
			base.Command = PackCommand;
		}
	}
	public class PackV7CallbacksStateAns : PackV7Callback
	{
		public static readonly CallbackPackType PackCommand = CallbackPackType.AnsState;

		public static readonly ClassPackType PackClass = PackV7Data.PackClass;

		public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Callback;

		/// <summary>
		/// Byte 1 holds the total count and byte 2 the active count, each 0 when absent.
		/// </summary>
		public byte AllCount
		{
			get
			{
				if (base.Data.Length <= 1)
				{
					return 0;
				}
				return base.Data[1];
			}
		}

		public byte ActiveCount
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

		/// <summary>
		/// Copies ActiveCount numbers starting at Data[3], or returns none if the payload is
		/// shorter, e.g. three active need 6 bytes.
		/// </summary>
		public byte[] ActiveNums
		{
			get
			{
				byte activeCount = ActiveCount;
				byte[] array = new byte[activeCount];
				if (base.Data.Length < activeCount + 3)
				{
					return new byte[0];
				}
				Array.Copy(base.Data, 3, array, 0, activeCount);
				return array;
			}
		}

		public PackV7CallbacksStateAns(PackV7 pack)
			: base(pack)
		{
		}

		public override string ToString()
		{
			return $"Callbacks {ActiveCount}/{AllCount} {StringHelper.GetDECStringWithSpace(ActiveNums)}";
		}
	}
	public class PackV7CallbacksStateAsk : PackV7Callback
	{
		public static readonly CallbackPackType PackCommand = CallbackPackType.AskState;

		public static readonly ClassPackType PackClass = PackV7Data.PackClass;

		public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Callback;

		public PackV7CallbacksStateAsk()
		{
			base.Command = PackCommand;
		}
	}
}
