/*
 * Builds the request that sends one value together with the channel settings. The settings fill
 * offsets 2–23 in the same layout as the callback request, with TVNum at 24 closing a 25-byte
 * fixed part. Value then appends a two-byte name at 25–26 followed by the value's raw bytes from
 * 27. Each setter grows the inherited Data buffer as needed and keeps what is already there, so
 * the properties can be set in any order. PackV7CounterSetDataAns reads the answer's ID from the
 * same offset 2 that holds IDRequest here.
 */
using System;
using System.Collections.Generic;

namespace CyveLor.Packs.Data.ASUD
{
    /// <summary>
    /// Настройка Канала
    /// </summary>
    public class PackV7CounterSetDataAsk : PackV7ASUD
    {
        /// <summary>
        /// The fixed part ends with TVNum at offset 24; the value record starts right after it.
        /// </summary>
        const byte lenheader = 25;

        /// <summary>
        /// Команда
        /// </summary>
        public static readonly ASUDPackType PackCommand = ASUDPackType.AskSetData;
        /// <summary>
        /// Класс
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Коммуникационный тип
        /// </summary>
        public static readonly TypePackType PackType = TypePackType.ASUD;



        /// <summary>
        /// Идентификатор запроса
        /// </summary>
        public byte IDRequest;

        /// <summary>
        ///  настойки СПВП (ВМ-ИП003-1-TS) 13.3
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

                // Next(254)+1 gives an ID in 1–254, written to offset 2 and kept in IDRequest.
                // Setting CounterParam again replaces it.
                this.Data[2] = IDRequest = (byte)(new Random().Next(254) + 1);
                this.Data[3] = pk.Byte0;
                this.Data[4] = pk.Byte1;

                // Login6 and Pass6 need at least six characters, each at most U+00FF, or indexing
                // or Convert.ToByte throws.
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

                // Only Byte0–Byte2 of each SpeedVals entry are sent; Byte3 is not.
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
        /// 13.4. Значение
        /// </summary>
        public VirtualValue Value
        {
            set
            {
                // The length needed is 25 + value size + 2 name bytes. A float gives 25 + 4 + 2 =
                // 31 bytes, with the name at 25–26 and the four value bytes at 27–30.
                if (this.Data.Length < lenheader + value.SizeOfValueType + 1 + 1)
                {
                    var t = new byte[lenheader + value.SizeOfValueType + 1 + 1];
                    this.Data.CopyTo(t, 0);
                    this.Data = t;
                }

                var pk = new Union16 { Value = (short)value.ValueName };
                int j = lenheader;
                // The name goes Byte1 then Byte0, as in the Values lists of the other requests.
                this.Data[j++] = pk.Byte1;
                this.Data[j++] = pk.Byte0;
                // ValueBytes throws if the boxed Value is not exactly ValueType or the type is
                // unsupported. By then Data has already grown and the name is written.
                value.ValueBytes.CopyTo(this.Data, j);
            }
        }

        /// <summary>
        /// Номер тепловизора 13.5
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
        /// Ct
        /// </summary>
        public PackV7CounterSetDataAsk() : base()
        {
            Command = PackCommand;
        }
    }
}
