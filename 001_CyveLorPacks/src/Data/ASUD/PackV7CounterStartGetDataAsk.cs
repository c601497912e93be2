/*
 * Builds the request that starts a transfer of archived data. The channel settings occupy offsets
 * 2–23 as in the other requests, followed by TVNum at 24 and the archive kind at 25. The start
 * hour, day, month and year byte fill 26–29, the name count sits at 30, and two bytes per
 * requested name follow from 31. Every write-only setter first grows the inherited Data buffer to
 * at least what it needs, copying what is there, and the setters write disjoint offsets, so they
 * can run in any order. The request ID comes from RandomStatic, and the constructor sets Command.
 */
using System;
using System.Collections.Generic;




namespace CyveLor.Packs.Data.ASUD
{
    /// <summary>
    /// Запрос на старт передачи архивных данных ВМ
    /// </summary>
    public class PackV7CounterStartGetDataAsk : PackV7ASUD
    {
        /// <summary>
        /// The fixed part covers offsets 0–30; offset 30 holds the name count, so names start at
        /// 31.
        /// </summary>
        const byte lenheader = 31;
        /// <summary>
        /// Команда
        /// </summary>
        public static readonly ASUDPackType PackCommand = ASUDPackType.AskStartGetArchData;
        /// <summary>
        /// Класс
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
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }

                string srvr_lh = value.Login6;
                string srvr_pass = value.Pass6;
                Union16 pk = new Union16 { Value = (short)value.System };

                // RandomStatic.Get(254) plus one is written at offset 2 and kept in IDRequest.
                // PackV7CounterStartGetDataAns reads offset 2 of its answer as IDReq.
                this.Data[2] = IDRequest = (byte)(RandomStatic.Get(254) + 1);
                this.Data[3] = pk.Byte0;
                this.Data[4] = pk.Byte1;

                // Login6 and Pass6 need at least six characters each, none above U+00FF, or
                // indexing or Convert.ToByte throws; later characters are ignored.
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

                // Only Byte0–Byte2 of each 32-bit SpeedVals entry go into the packet.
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
                // Each name takes two bytes after the 31-byte fixed part. Two values give 35
                // bytes, count 2 at Data[30], and names at 31–32 and 33–34. A count above 255
                // wraps in the single byte at 30.
                if (this.Data.Length < lenheader + value.Length * 2)
                {
                    var t = new byte[lenheader + value.Length * 2];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }

                this.Data[30] = (byte)value.Length;

                int j = lenheader;
                foreach (var p in value)
                {
                    Union16 pk = new Union16 { Value = (short)p.ValueName };
                    // Byte1 precedes Byte0, unlike System at offsets 3–4.
                    this.Data[j++] = pk.Byte1;
                    this.Data[j++] = pk.Byte0;
                }
            }
        }

        /// <summary>
        /// 3.20. Архив
        /// </summary>
        public CounterV7.ArchType Arch
        {
            set
            {
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }
                // The enum is cast to one byte, so in an unchecked context only its low 8 bits are
                // sent.
                this.Data[25] = (Byte)value;
            }
        }

        /// <summary>
        /// 3.22-3.25 Время начала архивирования
        /// </summary>
        public DateTime FromTime
        {
            set
            {
                if (this.Data.Length < lenheader)
                {
                    var t = new byte[lenheader];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }
                // Minutes and seconds are not sent, so the start is whole hours only. The year
                // goes as year − 2000 in one byte, so only 2000–2255 fit; year 2000 + n is sent as
                // n, and other years wrap.
                this.Data[26] = (byte)value.Hour;
                this.Data[27] = (byte)value.Day;
                this.Data[28] = (byte)value.Month;
                this.Data[29] = (byte)(value.Year - 2000);
            }
        }

        /// <summary>
        /// 3.26 Количество тепловизроных просмотров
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
        /// конструктор
        /// </summary>
        public PackV7CounterStartGetDataAsk() : base()
        {
            Command = PackCommand;
        }
    }
}
