/*
 * Builds the request body that sets up a channel for callbacks of current data. Each write-only
 * property puts its value at a fixed offset of the inherited Data buffer, growing the buffer first
 * when it is too short. The 30-byte fixed part is laid out as follows: the request ID at 2, System
 * at 3–4, six login and six password characters at 5–16, and the protocol at 17. Two 3-byte speeds
 * fill 18–23, then TVNum, LifeTime1min, AutosentTime10sec and PeriodTime100msec fill 24–28, and
 * the name count sits at 29. The Values names follow from offset 30, two bytes each. Setters only
 * grow Data and write disjoint offsets, so they can be called in any order.
 */
using System;
using System.Collections.Generic;



namespace CyveLor.Packs.Data.ASUD
{
    /// <summary>
    /// Настройка Канала для получения CallBack текущих данных ВМ
    /// </summary>
    public class PackV7CounterSetCallbackCurDataAsk : PackV7ASUD
    {

        /// <summary>
        /// Length of the fixed part, offsets 0–29; the name list of Values starts at this offset.
        /// </summary>
        const byte lenheader = 30;
        /// <summary>
        /// Команда
        /// </summary>
        public static readonly ASUDPackType PackCommand = ASUDPackType.AskStartGetCurrentData;
        /// <summary>
        /// класс
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static readonly TypePackType PackType = TypePackType.ASUD;


        /// <summary>
        /// Идентификатор запроса
        /// </summary>
        public byte IDRequest;

        /// <summary>
        /// 13.3. Основные настройки СПВП 
        /// </summary>
        public CounterV7 CounterParam
        {
            set
            {
                // Grow-and-copy keeps every byte other setters already wrote, so a header field
                // set after Values keeps the name list. When Data is already long enough, the
                // existing array is written in place.
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }

                // Login6 and Pass6 must each hold at least six characters, or indexing throws
                // IndexOutOfRangeException. Characters past the sixth are ignored, and
                // Convert.ToByte throws OverflowException on any character above U+00FF.
                string srvr_lh = value.Login6;
                string srvr_pass = value.Pass6;
                Union16 pk = new Union16 { Value = (short)value.System };

                // Random.Next(254) yields 0–253, so the ID is 1–254 and never 0, the value the
                // answer classes here return from IDReq when an answer is too short. The same byte
                // is kept in IDRequest, and every set of CounterParam picks a new one.
                this.Data[2] = IDRequest = (byte)(new Random().Next(254) + 1);
                this.Data[3] = pk.Byte0;
                this.Data[4] = pk.Byte1;

                this.Data[5] = System.Convert.ToByte(srvr_lh[0]);
                this.Data[6] = System.Convert.ToByte(srvr_lh[1]);
                this.Data[7] = System.Convert.ToByte(srvr_lh[2]);
                this.Data[8] = System.Convert.ToByte(srvr_lh[3]);
                this.Data[9] = System.Convert.ToByte(srvr_lh[4]);
                this.Data[10] = System.Convert.ToByte(srvr_lh[5]);

                this.Data[11] = System.Convert.ToByte(srvr_pass[0]);
                this.Data[12] = System.Convert.ToByte(srvr_pass[1]);
                this.Data[13] = System.Convert.ToByte(srvr_pass[2]);
                this.Data[14] = System.Convert.ToByte(srvr_pass[3]);
                this.Data[15] = System.Convert.ToByte(srvr_pass[4]);
                this.Data[16] = System.Convert.ToByte(srvr_pass[5]);

                this.Data[17] = (Byte)value.Protocol;

                // SpeedVals is indexed by the speed's numeric value. Only Byte0–Byte2 of the
                // 32-bit entry are sent and Byte3 is dropped, so an entry needs to fit in three
                // bytes to arrive intact.
                Union32 u32 = new Union32 { UValue = CounterV7.SpeedVals[(byte)value.Speed1] };
                this.Data[18] = u32.Byte0;
                this.Data[19] = u32.Byte1;
                this.Data[20] = u32.Byte2;

                u32.UValue = CounterV7.SpeedVals[(byte)value.Speed2];
                this.Data[21] = u32.Byte0;
                this.Data[22] = u32.Byte1;
                this.Data[23] = u32.Byte2;

            }
        }
        
        /// <summary>
        /// 4.3. Запрос текущего значения призначений
        /// </summary>
        public VirtualValue[] Values
        {
            set
            {
                // The length needed is 30 plus two bytes per name. With three values Data grows to
                // 36, the count 3 goes to Data[29], and the names fill 30–31, 32–33 and 34–35.
                if (this.Data.Length < lenheader + value.Length * 2)
                {
                    var t = new byte[lenheader + value.Length * 2];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }

                // The count is cast to byte, so more than 255 entries wrap (256 is sent as 0)
                // while all names are still written.
                this.Data[29] = (byte)value.Length;

                int j = lenheader;
                foreach (var p in value)
                {
                    Union16 pk = new Union16 { Value = (short)p.ValueName };
                    // Byte1 is written before Byte0, the opposite of the order used for System at
                    // offsets 3–4.
                    this.Data[j++] = pk.Byte1;
                    this.Data[j++] = pk.Byte0;
                }
            }
        }
        
        /// <summary>
        /// 13.4. Номер тепловизора
        /// </summary>
        public Byte TVNum
        {
            set
            {
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }
                this.Data[24] = value;
            }
        }

        /// <summary>
        /// 13.5. Время жизни 
        /// </summary>
        public Byte LifeTime1min
        {
            set
            {
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }
                this.Data[25] = value;
            }
        }
        /// <summary>
        /// 13.6. Время автосчитывания 
        /// </summary>
        public Byte AutosentTime10sec
        {
            set
            {
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }
                this.Data[26] = value;
            }
        }
        /// <summary>
        /// 13.7. Время архивирования (в 100 мСек) 
        /// </summary>
        public Int16 PeriodTime100msec
        {
            set
            {
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }
                // Low byte goes first at 27 and the high byte at 28: 600 is 0x0258, giving
                // Data[27]=0x58 and Data[28]=0x02.
                this.Data[27] = (byte)(value & 0x000000FF);
                this.Data[28] = (byte)((value >> 8) & 0x000000FF);
            }
        }

        /// <summary>
        /// Конструктов
        /// </summary>
        public PackV7CounterSetCallbackCurDataAsk() : base() { this.Command = PackCommand; }
    }
}
