/*
 * Holds the state of one pending request around a PackV7: a result code, a counter byte, timing
 * limits and a change event. LeftTime counts down from LifeTime only once StartTime is set.
 * RiseOnChangeCallbackState passes this object to subscribers through TypeHelper.SendAllAsync.
 */
using System;

namespace CyveLor.Packs.Data.Callback;
public class CallbackOptions
{
    public PackV7 pack = new PackV7();
    public enum RetType : int
    {
        Del = 0x00,
        Done = 0x01,
        DoneInf = 0x02,
        DoneExt = 0x03,
        Info = 0x04,

        ErrorCount = 0x80,
        ErrorParam = 0x81,
        ErrorConnect = 0x82,
        ErrorRight = 0x83,
        DevOffline = 0x88,



    }
    public RetType Ret = RetType.Info;
    public byte Num;
    public TimeSpan LifeTime = TimeSpan.MaxValue;
    /// <summary>
    /// Remaining time is LifeTime minus the time since StartTime; while StartTime is MinValue
    /// nothing is subtracted. Example: LifeTime 10 s, started 4 s ago, gives 6 s, and the result
    /// goes negative once that time has passed.
    /// </summary>
    public TimeSpan LeftTime
    {
        get
        {
            var total = LifeTime;
            if(StartTime != DateTime.MinValue)
                total -= (DateTime.Now - StartTime);
            return total;
        }
    }
    public TimeSpan AutoTime = TimeSpan.FromMinutes(15);
    public TimeSpan ExecTime = TimeSpan.FromMilliseconds(300);
    public DateTime StartTime = DateTime.MinValue;
    public delegate void OnChangeCallbackDelegate(CallbackOptions data);

    public event OnChangeCallbackDelegate? OnChange;
    public CallbackOptions() { }
    /// <summary>
    /// A null exectime keeps the 300 ms default.
    /// </summary>
    public CallbackOptions(PackV7 _pack, TimeSpan? exectime = null) {
        pack = _pack;
        if (exectime!=null)
            ExecTime = exectime.Value;
    }
    /// <summary>
    /// Copies param's settings into this object; from the pack only PackID is taken, and OnChange
    /// subscribers are left unchanged.
    /// </summary>
    public void Clone(CallbackOptions param)
    {
        Ret = param.Ret;
        Num = param.Num;
        StartTime = param.StartTime;
        AutoTime = param.AutoTime;
        LifeTime = param.LifeTime;
        ExecTime = param.ExecTime;
        pack.PackID = param.pack.PackID;
    }
    public void RiseOnChangeCallbackState()
    {
        if (OnChange == null)
            return;

        TypeHelper.SendAllAsync(OnChange, this);
    }
}
