using System;
using System.Collections.Generic;

namespace CyveLor.Packs.Data.Direct.IAPService
{
    //0x000E - вернуть состояние процессора учета
    public class PackV7IAPProcessorAns : PackV7IAPService
    {
        public static readonly IAPServiceCommandType PackIAPCommand = IAPServiceCommandType.ProcessorState;
        public static readonly DirectPackType PackCommand = PackCommandAns;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public byte Count => Data.Length <= 6 ? (byte)0 : Data[6];//Кол-во возвращаемых записей от 0 до 40
        public byte Aclass => Data.Length <= 2 ? (byte)0 : Data[2]; //класс устройства
        /// <summary>
        /// The platform is the low nibble of byte 3.
        /// </summary>
        public byte Bplatform => Data.Length <= 3 ? (byte)0 : (byte)(Data[3] & 0b00001111);  //платформа - 
        /// <summary>
        /// The high nibble of byte 3 gives bits 8-11 above byte 4. For example, byte 3 = 0x52 and
        /// byte 4 = 0x10 give platform 2 and devtype 0x510.
        /// </summary>
        public ushort Cdevtype => Data.Length <= 4 ? (ushort)0 : (ushort)(Data[4] | ((Data[3] >> 4) & 0b00001111) << 8);  //тип устройства
        public byte Elocal => Data.Length <= 5 ? (byte)0 : Data[5]; //Признак местонахождения устройства(0=внешний, 1=внутренний )
        /// <summary>
        /// Ordering uses DNum only.
        /// </summary>
        public struct ProcessorStateStruct: IComparer<ProcessorStateStruct>, IEquatable<ProcessorStateStruct>, IComparable<ProcessorStateStruct>
        {
            public byte Aclass;
            public byte Bplatform;
            public ushort Cdevtype;
            public byte DNum;
            public byte Elocal;
            public byte Fproctype;
            public Union32 Ver;
            public readonly int CompareTo(ProcessorStateStruct s) { return DNum.CompareTo(s.DNum); }
            public readonly int Compare(ProcessorStateStruct s1, ProcessorStateStruct s2) { return s1.DNum.CompareTo(s2.DNum); }

            /// <summary>
            /// Ver and the argument order matter: a Cdevtype of 65535 on the other side matches any
            /// devtype, but not the reverse.
            /// </summary>
            public readonly bool Equals(ProcessorStateStruct other)
            {
                return
                    Aclass == other.Aclass &&
                    Bplatform == other.Bplatform &&
                    DNum == other.DNum &&
                    Elocal == other.Elocal &&
                    Fproctype == other.Fproctype &&
                    (Cdevtype == other.Cdevtype || other.Cdevtype == 65535);

            }
        }
        /// <summary>
        /// The header fields are shared by every record; only DNum, Fproctype and Ver vary per
        /// record.
        /// </summary>
        public ProcessorStateStruct[] Proccessors  // Возвращает количество записей, указанное в 6-м байте ответа
        {
            get//массив структур, каждая размером 5 байтов  | Кол-во *5 | 7-6+ +(Кол-во запрщиваемых записей *5) Байт
            {
                ProcessorStateStruct[] items = new ProcessorStateStruct[Count];
                // Records start at byte 7, 5 bytes each, so Count 3 needs 22 bytes. On short data
                // or error, the array keeps Count default entries.
                if ((Data.Length < Count * 5 + 7) || isError) return items;
                for (int i = 0; i < (Count); i++)
                {
                    items[i] = new ProcessorStateStruct
                    {
                        Aclass = Aclass,//класс устройства
                        Bplatform = Bplatform,//платформа
                        Cdevtype = Cdevtype,//тип устройства
                        DNum = Data[7 + (i * 5)],	//Местный номер устройства учета (0 – 15)
                        Elocal =Elocal,//внешний, 1=внутренний )
                        Fproctype = Data[8 + (i * 5)],	//Тип поставленного процессора (0…15) 6.2.2
                        Ver = new Union32 { 
                            Byte3 = 0, 
                            Byte2 = Data[9 + (i * 5)], 
                            Byte1 = Data[10 + (i * 5)], 
                            Byte0 = Data[11 + (i * 5)] },//Версия ПО
                    };
                }
                return items;
            }
        }

        /// <summary>
        /// Expects marker 0x54 at offset 7 + Count*5, after the records, then 4 bytes of seconds since
        /// PackV7NtpAns.Epoch, low byte first. For example, Count 2 puts the marker at 17. Without
        /// it, the result is DateTime.MinValue.
        /// </summary>
        public DateTime SoftDate // дата выкладывания обновлений 
        {
            get
            {
                int ptr = 7 + Count * 5; // 7 - Схема: команда, код IAP, класс, платформа, тип, признак, Count ; 
                if (Data.Length <= ptr+4 || Data[ptr++] != 0x54) return DateTime.MinValue;
                Union32 val = new Union32();
                val.Byte0 = Data[ptr++];
                val.Byte1 = Data[ptr++];
                val.Byte2 = Data[ptr++];
                val.Byte3 = Data[ptr++];
                return PackV7NtpAns.Epoch.AddSeconds(val.UValue);
            }
        }
        public  IAPDeviceInfoType IAPDeviceInfo
        {
            get=> new IAPDeviceInfoType { SoftDate = SoftDate, Processors = Proccessors };
        }
        public class IAPDeviceInfoType
        {
            /// <summary>
            /// The copy keeps only the date part of SoftDate. Records are structs, so the new array
            /// holds independent copies.
            /// </summary>
            public IAPDeviceInfoType clone()
            {
                IAPDeviceInfoType a = new IAPDeviceInfoType();
                a.SoftDate = SoftDate.Date;
                a.Processors = new ProcessorStateStruct[Processors.Length];
                for (int i = 0; i < Processors.Length; i++) a.Processors[i] = Processors[i];
                return a;
            }

            public DateTime SoftDate = DateTime.MinValue;
            public ProcessorStateStruct[] Processors = new ProcessorStateStruct[0];
        }
        public PackV7IAPProcessorAns(PackV7 pack) : base(pack) { }
        public override string ToString() { return $"Processor {Count}) = {Error}"; }
    }
}
