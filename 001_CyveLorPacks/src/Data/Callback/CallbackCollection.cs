/*
 * Keeps callback subscriptions in one list, locking the list itself around each access. Add and
 * Upd look entries up by packet class, type and data bytes and hand new settings to the match's
 * Clone; CleanCallbacks removes expired or Del-marked entries and ResetCallBacks marks all as Info
 * with Num 0, both raising OnChange per entry. GetPacks groups entries with time left and Num 0
 * into PackV7CallbacksSetAsk packets of up to eight.
 */
using CyveLor.Models;

namespace CyveLor.Packs.Data.Callback;
public class CallbackCollection : ICallbackCollection, IBaseCollection<CallbackOptions>
{
	private volatile List<CallbackOptions> Callbacks = new List<CallbackOptions>();

	public int Count
	{
		get
		{
			lock (Callbacks)
			{
				return Callbacks.Count;
			}
		}
	}

	CallbackOptions[] IBaseCollection<CallbackOptions>.ItemsSafe
	{
		get
		{
			lock (Callbacks)
			{
				return Callbacks.ToArray();
			}
		}
	}

	public event IBaseCollection<CallbackOptions>.OnChangeDelegate? OnChange;

	/// <summary>
	/// Returns the index of param; when a match was updated instead, param itself was never
	/// inserted and IndexOf gives -1.
	/// </summary>
	public int Add(CallbackOptions param)
	{
		param.Ret = CallbackOptions.RetType.Info;
		param.Num = 0;
		// Entries match on class, type and the full data bytes, so the same subscription is never
		// stored twice; the search and the insert share one lock.
		lock (Callbacks)
		{
			CallbackOptions callbackOptions = FindFirstByParam(param);
			if (callbackOptions != null)
			{
				callbackOptions.Clone(param);
			}
			else
			{
				Callbacks.Add(param);
			}
			return Callbacks.IndexOf(param);
		}
	}

	/// <summary>
	/// Like Add but never inserts: returns false when nothing matches.
	/// </summary>
	public bool Upd(CallbackOptions param)
	{
		param.Ret = CallbackOptions.RetType.Info;
		param.Num = 0;
		CallbackOptions callbackOptions = FindFirstByParam(param);
		if (callbackOptions != null)
		{
			callbackOptions.Clone(param);
		}
		return callbackOptions != null;
	}

	public bool Del(CallbackOptions param)
	{
		lock (Callbacks)
		{
			return Callbacks.Remove(param);
		}
	}

	/// <summary>
	/// Ignores data bytes, so it can return several entries that FindFirstByParam tells apart.
	/// </summary>
	public CallbackOptions[] FindAllByParam(CallbackOptions param)
	{
		List<CallbackOptions> list = new List<CallbackOptions>();
		lock (Callbacks)
		{
			foreach (CallbackOptions item in Callbacks)
			{
				if (param.pack.Class == item.pack.Class && param.pack.pType == item.pack.pType)
				{
					list.Add(item);
				}
			}
		}
		return list.ToArray();
	}

	public CallbackOptions? FindFirstByParam(CallbackOptions param)
	{
		lock (Callbacks)
		{
			foreach (CallbackOptions item in Callbacks)
			{
				if (param.pack.Class == item.pack.Class && param.pack.pType == item.pack.pType && param.pack.Data.SequenceEqual(item.pack.Data))
				{
					return item;
				}
			}
		}
		return null;
	}

	private Task CallOnChangeAsync(CallbackOptions opt) => OnChange.SendAllAsync(opt);

	public void CleanCallbacks()
	{
		lock (Callbacks)
		{
			int num = 0;
			// The index advances only when nothing was removed, since RemoveAt shifts the next
			// entry into the current slot.
			while (num < Callbacks.Count)
			{
				CallbackOptions callbackOptions = Callbacks[num];
				if (callbackOptions.LeftTime <= TimeSpan.Zero || callbackOptions.Ret == CallbackOptions.RetType.Del)
				{
					callbackOptions.Ret = CallbackOptions.RetType.Del;
					Callbacks.RemoveAt(num);
					CallOnChangeAsync(callbackOptions);
					continue;
				}
				num++;
			}
		}
	}

	public void ResetCallBacks()
	{
		lock (Callbacks)
		{
			foreach (CallbackOptions callback in Callbacks)
			{
				callback.Ret = CallbackOptions.RetType.Info;
				callback.Num = 0;
				CallOnChangeAsync(callback);
			}
		}
	}

	public void Clear()
	{
		lock (Callbacks)
		{
			Callbacks.Clear();
		}
	}

	public void Clone(IBaseCollection<CallbackOptions> param)
	{
		lock (Callbacks)
		{
			Callbacks.Clear();
			Callbacks.AddRange(param.ItemsSafe);
		}
	}

	/// <summary>
	/// A packet is cut when the batch reaches eight or at the last list entry, e.g. ten eligible
	/// entries give packets of 8 and 2; the last-entry cut happens even with an empty batch.
	/// Setting Callback throws when _ServerIdent is zero.
	/// </summary>
	public PackV7CallbacksSetAsk[] GetPacks(Union32 _ServerIdent, byte CANID)
	{
		List<PackV7CallbacksSetAsk> packs = new List<PackV7CallbacksSetAsk>();
		List<CallbackOptions> batch = new List<CallbackOptions>();
		int num = 0;
		lock (Callbacks)
		{
			foreach (CallbackOptions callback in Callbacks)
			{
				if (callback.LeftTime > TimeSpan.Zero && callback.Num == 0)
				{
					batch.Add(callback);
				}
				if (++num == Callbacks.Count || batch.Count >= 8)
				{
					PackV7CallbacksSetAsk item = new PackV7CallbacksSetAsk
					{
						CanID = CANID,
						ServerIdent = _ServerIdent,
						Callback = batch.ToArray()
					};
					batch.Clear();
					packs.Add(item);
				}
			}
		}
		return packs.ToArray();
	}
}
