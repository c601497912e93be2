/*
 * Decodes the CAN state answer into a struct of counters, and keeps a rolling history of such
 * states to sum fault increments over a time window. StatisticCANState.Add turns each new state
 * into an item whose sums are differences from the previous item, with wrap-around handled by
 * CalcOverloadVal. GetStaisticForLastTime then adds those differences, newest first, for the
 * entries inside the requested window. Entries older than MaxHistoryTime are dropped on each Add.
 */
using CyveLor.Models;
using CyveLor;

namespace CyveLor.Packs.Data.Direct.CANService;

//LADIKDS_REQ_CANState    
public class PackV7CANStateAns : PackV7CANService
{
    /// <summary>
    /// Field order matches the wire order read by CANState: eleven single bytes followed by ten
    /// 16-bit counters.
    /// </summary>
    public struct CANStateStruct
    {
        public byte DEVCNTALL; /*!< LADIS_DEVCNTALL */
        public byte DEVCNTLOW; /*!< LADIS_DEVCNTLOW */
        public byte CANQOSPara; /*!< LADIS_CANQOSPara */
        public byte CANPROTPara; /*!< LADIS_CANPROTPara */
        public byte CANTimPara; /*!< LADIS_CANTimPara */
        public byte CANTxTQPara; /*!< LADIS_CANTxTQPara */
        public byte CANPackRx; /*!< LADIS_CANPackRx */
        public byte CANPackTx; /*!< LADIS_CANPackTx */
        public byte CANPackALL; /*!< LADIS_CANPackALL */
        public byte CANFaultRXCUR; /*!< LADIS_CANFaultRXCUR */
        public byte CANFaultTXCUR; /*!< LADIS_CANFaultTXCUR */
        public ushort CANFaultRXSYST; /*!< LADIS_CANFaultRXSYST */
        public ushort CANFaultTXSYST; /*!< LADIS_CANFaultTXSYST */
        public ushort CANFaultMALLOC; /*!< LADIS_CANFaultMALLOC */
        public ushort CANFaultNOSTRT; /*!< LADIS_CANFaultNOSTRT */
        public ushort CANFaultREALOC; /*!< LADIS_CANFaultREALOC */
        public ushort CANFaultDEFRAG; /*!< LADIS_CANFaultDEFRAG */
        public ushort CANFaultNORPLY; /*!< LADIS_CANFaultNORPLY */
        public ushort CANFaultTIMOUT; /*!< LADIS_CANFaultTIMOUT */
        public ushort CANFaultCRCPAK; /*!< LADIS_CANFaultCRCPAK */
        public ushort CANFaultNOQEUE; /*!< LADIS_CANFaultNOQEUE */
    }
    public CANStateStruct CANState
    {
        get
        {
            CANStateStruct ret = new CANStateStruct();
            // Layout from index 2: 11 bytes plus 10 two-byte values, so the last byte read is
            // index 32 and 33 bytes are needed; a shorter payload gives an all-zero struct.
            if (Data.Length < 33)
                return ret;

            int currentindx = 2;

            ret.DEVCNTALL = Data[currentindx++];
            ret.DEVCNTLOW = Data[currentindx++];
            ret.CANQOSPara = Data[currentindx++];
            ret.CANPROTPara = Data[currentindx++];
            ret.CANTimPara = Data[currentindx++];
            ret.CANTxTQPara = Data[currentindx++];
            ret.CANPackRx = Data[currentindx++];
            ret.CANPackTx = Data[currentindx++];
            ret.CANPackALL = Data[currentindx++];
            ret.CANFaultRXCUR = Data[currentindx++];
            ret.CANFaultTXCUR = Data[currentindx++];

            // Each 16-bit counter is built from two consecutive bytes, the first into Byte0 and
            // the second into Byte1, and then read back as UValue.
            Union16 val = new Union16();
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultRXSYST = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultTXSYST = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultMALLOC = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultNOSTRT = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultREALOC = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultDEFRAG = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultNORPLY = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultTIMOUT = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultCRCPAK = val.UValue;
            val.Byte0 = Data[currentindx++];
            val.Byte1 = Data[currentindx++];
            ret.CANFaultNOQEUE = val.UValue;
            
            return ret;
        }
    }
    public static new readonly PackV7CANService.CANServiceCommandType PackCANCommand = PackV7CANService.CANServiceCommandType.GetCANState;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7CANService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7CANStateAns(PackV7 pack) : base(pack)
    {
    }

    public override string ToString()
    {
        CANStateStruct state = CANState;
        // Only the two current fault counters are shown, as RX/TX.
        return $"CANState {state.CANFaultRXCUR}/{state.CANFaultTXCUR}";
    }
    /// <summary>
    /// Rolling history of CAN states, in order of addition with the oldest at index 0.
    /// </summary>
    public class StatisticCANState
    {
        /// <summary>
        /// Entries older than this, measured from now, are removed on each Add.
        /// </summary>
        public TimeSpan MaxHistoryTime = TimeSpan.FromMinutes(30);
        List<StatisticCANStateItem> States = new List<StatisticCANStateItem>();

        public class StatisticCANStateItem
        {
            /// <summary>
            /// The decoded state as received, except that the three packet-load fields are capped
            /// at 100.
            /// </summary>
            public CANStateStruct RAW;

            public ulong summCANFaultRXCUR = 0;
            public ulong summCANFaultTXCUR = 0;
            public ulong summCANFaultRXSYST = 0;
            public ulong summCANFaultTXSYST = 0;
            public ulong summCANFaultMALLOC = 0;
            public ulong summCANFaultNOSTRT = 0;
            public ulong summCANFaultREALOC = 0;
            public ulong summCANFaultDEFRAG = 0;
            public ulong summCANFaultNORPLY = 0;
            public ulong summCANFaultTIMOUT = 0;
            public ulong summCANFaultCRCPAK = 0;
            public ulong summCANFaultNOQEUE = 0;
            /// <summary>
            /// Increment of a counter from oldval to newval, where a large drop is treated as
            /// wrap-around at MaxVal. Example with MaxVal 0xFF: old 250, new 5, the gap 245 exceeds
            /// 127, so the result is (255-250)+5 = 10. A small drop such as old 10, new 5 stays
            /// under half the range and gives 5.
            /// </summary>
            private ulong CalcOverloadVal(ushort newval, ushort oldval, uint MaxVal = 0xffff)
            {
                if (newval < oldval && (Math.Abs(newval - oldval)) > MaxVal / 2)
                    return ((MaxVal - oldval) + newval);
                else
                    return (ulong)Math.Abs((newval - oldval));
            }
            public int CountSummElement = 1;
            public DateTime CurTime = DateTime.Now;


            public StatisticCANStateItem() { }
            public StatisticCANStateItem(CANStateStruct state, StatisticCANStateItem? stateold = null, DateTime? Cur = null)
            {
                RAW = state;
                // The load values are capped at 100 before storing.
                if (RAW.CANPackRx > 100)
                    RAW.CANPackRx = 100;

                if (RAW.CANPackTx > 100)
                    RAW.CANPackTx = 100;

                if (RAW.CANPackALL > 100)
                    RAW.CANPackALL = 100;

                // Without Cur the item is stamped with the current time.
                CurTime = Cur == null ? DateTime.Now : new DateTime(Cur.Value.Ticks);


                // The first item has no predecessor, so all its sums stay zero; later items hold
                // the increase since the previous state. The two one-byte counters wrap at 0xFF,
                // the rest at 0xFFFF.
                if (stateold != null)
                {
                    summCANFaultRXCUR = CalcOverloadVal(RAW.CANFaultRXCUR, stateold.RAW.CANFaultRXCUR, 0xFF);
                    summCANFaultTXCUR = CalcOverloadVal(RAW.CANFaultTXCUR, stateold.RAW.CANFaultTXCUR, 0xFF);


                    summCANFaultRXSYST = CalcOverloadVal(RAW.CANFaultRXSYST, stateold.RAW.CANFaultRXSYST);
                    summCANFaultTXSYST = CalcOverloadVal(RAW.CANFaultTXSYST, stateold.RAW.CANFaultTXSYST);
                    summCANFaultMALLOC = CalcOverloadVal(RAW.CANFaultMALLOC, stateold.RAW.CANFaultMALLOC);
                    summCANFaultNOSTRT = CalcOverloadVal(RAW.CANFaultNOSTRT, stateold.RAW.CANFaultNOSTRT);
                    summCANFaultREALOC = CalcOverloadVal(RAW.CANFaultREALOC, stateold.RAW.CANFaultREALOC);
                    summCANFaultDEFRAG = CalcOverloadVal(RAW.CANFaultDEFRAG, stateold.RAW.CANFaultDEFRAG);
                    summCANFaultNORPLY = CalcOverloadVal(RAW.CANFaultNORPLY, stateold.RAW.CANFaultNORPLY);
                    summCANFaultTIMOUT = CalcOverloadVal(RAW.CANFaultTIMOUT, stateold.RAW.CANFaultTIMOUT);
                    summCANFaultCRCPAK = CalcOverloadVal(RAW.CANFaultCRCPAK, stateold.RAW.CANFaultCRCPAK);
                    summCANFaultNOQEUE = CalcOverloadVal(RAW.CANFaultNOQEUE, stateold.RAW.CANFaultNOQEUE);
                }
            }
        }
        /// <summary>
        /// Walks the history from newest to oldest, adding each item's increments until an item is
        /// older than delta. RAW in the result is the newest raw state. With an empty history every
        /// field is zero.
        /// </summary>
        public StatisticCANStateItem GetStaisticForLastTime(TimeSpan delta)
        {
            StatisticCANStateItem ret = new StatisticCANStateItem();

            bool tofirst = false;
            for (int curidx = States.Count - 1; curidx >= 0; curidx--)
            {
                StatisticCANStateItem curstate = States[curidx];
                // RAW is taken from the newest entry before the age check, so it is filled even
                // when that entry falls outside delta.
                if (!tofirst)
                {
                    ret.RAW = curstate.RAW;
                    tofirst = true;
                }

                // Entries are in time order, so the first one that is too old ends the walk.
                if ((DateTime.Now - curstate.CurTime) > delta)
                    break;
                ret.summCANFaultRXCUR += curstate.summCANFaultRXCUR;
                ret.summCANFaultTXCUR += curstate.summCANFaultTXCUR;


                ret.summCANFaultRXSYST += curstate.summCANFaultRXSYST;
                ret.summCANFaultTXSYST += curstate.summCANFaultTXSYST;
                ret.summCANFaultMALLOC += curstate.summCANFaultMALLOC;
                ret.summCANFaultNOSTRT += curstate.summCANFaultNOSTRT;
                ret.summCANFaultREALOC += curstate.summCANFaultREALOC;
                ret.summCANFaultDEFRAG += curstate.summCANFaultDEFRAG;
                ret.summCANFaultNORPLY += curstate.summCANFaultNORPLY;
                ret.summCANFaultTIMOUT += curstate.summCANFaultTIMOUT;
                ret.summCANFaultCRCPAK += curstate.summCANFaultCRCPAK;
                ret.summCANFaultNOQEUE += curstate.summCANFaultNOQEUE;

            }
            return ret;
        }
        /// <summary>
        /// Adds a state, diffed against the last stored item, then removes stale entries from the
        /// front.
        /// </summary>
        public void Add(CANStateStruct item)
        {
            StatisticCANStateItem? old = States.Count > 0 ? States[States.Count - 1] : null;
            StatisticCANStateItem add = new StatisticCANStateItem(item, old);
            States.Add(add);
            // Ages are measured from DateTime.Now, so an entry just added is never removed here
            // unless MaxHistoryTime is negative.
            while (States.Count > 0 && (DateTime.Now - States[0].CurTime) >MaxHistoryTime)
                States.RemoveAt(0);
        }
    }
}
