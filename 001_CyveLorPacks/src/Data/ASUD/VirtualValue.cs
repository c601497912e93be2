/*
 * Holds one named reading: its boxed value, the value's CLR type and a unit string, and converts
 * the value between text, raw bytes and objects. The request packs in this namespace write
 * ValueName as a two-byte code and append ValueBytes after it, sizing the room with
 * SizeOfValueType. Text and byte conversion both switch on ValueType.Name and accept only Int64,
 * UInt64, Double, Int32, UInt32, Single, Int16, UInt16 and Byte; any other type throws. The byte
 * getter and setter use the same union byte order, so feeding the getter's bytes back to the
 * setter restores the value.
 */
using System;
using System.Runtime.InteropServices;


namespace CyveLor.Packs.Data.ASUD
{
    /// <summary>
    /// Значение призначения
    /// </summary>
    public class VirtualValue : ICloneable
    {
        /// <summary>
        ///  Дескриптор
        /// </summary>
        public ValueNames ValueName;

        /// <summary>
        /// Размер типа значения в байтах
        /// </summary>
        public int SizeOfValueType => Marshal.SizeOf(ValueType);

        /// <summary>
        /// Значение
        /// </summary>
        public object Value = 0;
        /// <summary>
        /// Тип значения
        /// </summary>
        public Type ValueType = typeof(float);
        /// <summary>
        /// Размерность
        /// </summary>
        public string Dimention = string.Empty;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_ValueName">Имя</param>
        /// <param name="_val">Значение</param>
        /// <param name="_ValueType">Тип</param>
        /// <param name="_Dimention">Размерность</param>
        public VirtualValue(ValueNames _ValueName, object _val = null, Type _ValueType = null, string _Dimention = null)
        {
            // Null arguments keep the field defaults: float and an empty unit; a null value becomes
            // the zero of ValueType, so ValueBytes can unbox it.
            ValueName = _ValueName;
            // A supplied value must already have ValueType's exact boxed type (float when no type
            // is passed). ValueBytes unboxes with casts such as (Single)Value, which throw
            // InvalidCastException on, say, a boxed int.
            if (_val != null)
            {
                if (Value is ICloneable)
                    Value = ((ICloneable)_val).Clone();
                else
                    Value = _val;
            }

            // ValueType is assigned before the null-value branch so the zero made by Activator
            // matches the final type: Int16 gives a boxed short 0 rather than a float 0.
            if (_ValueType != null)
            {
                ValueType = _ValueType;
            }
            if (_val == null)
                Value = Activator.CreateInstance(ValueType);
            // A null unit keeps the empty default; Clone passes the current unit, so copies carry
            // it.
            if (_Dimention != null)
            {
                Dimention = _Dimention;
            }
        }

        /// <summary>
        /// Значение как строка
        /// </summary>
        public string ValueStr
        {
            get
            {
                // ToString uses the current culture, so a float 1.5 can read as "1,5" on some
                // systems.
                return Value.ToString() ?? string.Empty;
            }
            set
            {
                // The switch matches the short type name, so float is "Single".
                // Convert.ToXxx(string) uses the current culture and throws FormatException or
                // OverflowException on bad text, for example "300" for Byte. Storing the exact
                // type keeps ValueBytes able to unbox it.
                switch (ValueType.Name)
                {
                    case "Int64":
                        Value = Convert.ToInt64(value);
                        break;
                    case "UInt64":
                        Value = Convert.ToUInt64(value);
                        break;
                    case "Double":
                        Value = Convert.ToDouble(value);
                        break;
                    case "Int32":
                        Value = Convert.ToInt32(value);
                        break;
                    case "UInt32":
                        Value = Convert.ToUInt32(value);
                        break;
                    case "Single":
                        Value = Convert.ToSingle(value);
                        break;
                    case "Int16":
                        Value = Convert.ToInt16(value);
                        break;
                    case "UInt16":
                        Value = Convert.ToUInt16(value);
                        break;
                    case "Byte":
                        Value = Convert.ToByte(value);
                        break;
                    default:
                        // Types outside the nine listed, such as bool, sbyte or decimal, are
                        // rejected for text input.
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Значение в байтах
        /// </summary>
        public byte[] ValueBytes
        {
            get
            {
                // Marshal.SizeOf gives 8, 4, 2 or 1 for the supported types, matching the number
                // of bytes each case fills, so every index below is in range.
                var ret = new byte[SizeOfValueType];
                Union16 U16 = new Union16();
                Union32 U32 = new Union32();
                Union64 U64 = new Union64();

                // Each case unboxes to the exact type, so Value must hold that type: a boxed int
                // with ValueType Int64 throws InvalidCastException.
                switch (ValueType.Name)
                {
                    case "Int64":
                        U64.Value = (long)Value;
                        // Byte0 goes to ret[0] and so on upward; the setter reads them back in the
                        // same order.
                        ret[0] = U64.Byte0;
                        ret[1] = U64.Byte1;
                        ret[2] = U64.Byte2;
                        ret[3] = U64.Byte3;
                        ret[4] = U64.Byte4;
                        ret[5] = U64.Byte5;
                        ret[6] = U64.Byte6;
                        ret[7] = U64.Byte7;
                        break;
                    case "UInt64":
                        U64.UValue = (UInt64)Value;
                        ret[0] = U64.Byte0;
                        ret[1] = U64.Byte1;
                        ret[2] = U64.Byte2;
                        ret[3] = U64.Byte3;
                        ret[4] = U64.Byte4;
                        ret[5] = U64.Byte5;
                        ret[6] = U64.Byte6;
                        ret[7] = U64.Byte7;
                        break;
                    case "Double":
                        // FValue shares its storage with the byte fields, so the double's bit
                        // pattern is split, not a numeric conversion.
                        U64.FValue = (Double)Value;
                        ret[0] = U64.Byte0;
                        ret[1] = U64.Byte1;
                        ret[2] = U64.Byte2;
                        ret[3] = U64.Byte3;
                        ret[4] = U64.Byte4;
                        ret[5] = U64.Byte5;
                        ret[6] = U64.Byte6;
                        ret[7] = U64.Byte7;
                        break;
                    case "Int32":
                        U32.Value = (Int32)Value;
                        ret[0] = U32.Byte0;
                        ret[1] = U32.Byte1;
                        ret[2] = U32.Byte2;
                        ret[3] = U32.Byte3;
                        break;
                    case "UInt32":
                        U32.UValue = (UInt32)Value;
                        ret[0] = U32.Byte0;
                        ret[1] = U32.Byte1;
                        ret[2] = U32.Byte2;
                        ret[3] = U32.Byte3;
                        break;
                    case "Single":
                        // As for Double, the float's four-byte bit pattern is copied through the
                        // union.
                        U32.FValue = (Single)Value;
                        ret[0] = U32.Byte0;
                        ret[1] = U32.Byte1;
                        ret[2] = U32.Byte2;
                        ret[3] = U32.Byte3;
                        break;
                    case "Int16":
                        U16.Value = (Int16)Value;
                        ret[0] = U16.Byte0;
                        ret[1] = U16.Byte1;
                        break;
                    case "UInt16":
                        U16.UValue = (UInt16)Value;
                        ret[0] = U16.Byte0;
                        ret[1] = U16.Byte1;
                        break;
                    case "Byte":
                        ret[0] = (Byte)Value;
                        break;
                    default:
                        throw new Exception();
                }
                return ret;
            }
            // The input must hold at least SizeOfValueType bytes, or indexing throws
            // IndexOutOfRangeException. Extra bytes are ignored, and ValueType itself is not
            // changed, so the bytes are read as the current type.
            set
            {
                Union16 U16 = new Union16();
                Union32 U32 = new Union32();
                Union64 U64 = new Union64();
                switch (ValueType.Name)
                {
                    case "Int64":
                        {
                            U64.Byte0 = value[0];
                            U64.Byte1 = value[1];
                            U64.Byte2 = value[2];
                            U64.Byte3 = value[3];
                            U64.Byte4 = value[4];
                            U64.Byte5 = value[5];
                            U64.Byte6 = value[6];
                            U64.Byte7 = value[7];
                            Value = U64.Value;
                        }
                        break;
                    case "UInt64":
                        {
                            U64.Byte0 = value[0];
                            U64.Byte1 = value[1];
                            U64.Byte2 = value[2];
                            U64.Byte3 = value[3];
                            U64.Byte4 = value[4];
                            U64.Byte5 = value[5];
                            U64.Byte6 = value[6];
                            U64.Byte7 = value[7];
                            Value = U64.UValue;
                        }
                        break;
                    case "Double":
                        {
                            U64.Byte0 = value[0];
                            U64.Byte1 = value[1];
                            U64.Byte2 = value[2];
                            U64.Byte3 = value[3];
                            U64.Byte4 = value[4];
                            U64.Byte5 = value[5];
                            U64.Byte6 = value[6];
                            U64.Byte7 = value[7];
                            // Reading FValue reinterprets the same eight bytes as a double,
                            // restoring exactly the pattern the getter produced.
                            Value = U64.FValue;
                        }
                        break;
                    case "Int32":
                        {
                            U32.Byte0 = value[0];
                            U32.Byte1 = value[1];
                            U32.Byte2 = value[2];
                            U32.Byte3 = value[3];
                            Value = U32.Value;
                        }
                        break;
                    case "UInt32":
                        {
                            U32.Byte0 = value[0];
                            U32.Byte1 = value[1];
                            U32.Byte2 = value[2];
                            U32.Byte3 = value[3];
                            Value = U32.UValue;
                        }
                        break;
                    case "Single":
                        {
                            U32.Byte0 = value[0];
                            U32.Byte1 = value[1];
                            U32.Byte2 = value[2];
                            U32.Byte3 = value[3];
                            Value = U32.FValue;
                        }
                        break;
                    case "Int16":
                        {
                            U16.Byte0 = value[0];
                            U16.Byte1 = value[1];
                            Value = U16.Value;
                        }
                        break;
                    case "UInt16":
                        {
                            U16.Byte0 = value[0];
                            U16.Byte1 = value[1];
                            Value = U16.UValue;
                        }
                        break;
                    case "Byte":
                        // A single byte needs no union and is stored as a boxed byte.
                        Value = value[0];
                        break;
                    default:
                        throw new Exception();
                }
            }
        }

        /// <summary>
        /// Клонировать
        /// </summary>
        /// <returns></returns>
        public Object Clone() => new VirtualValue(ValueName, Value, ValueType,Dimention);

        /// <summary>
        /// Дексриптор
        /// </summary>
        public enum ValueNames
        {
            /// <summary>
            /// The packs send these codes as 16 bits through a short cast, so members must stay
            /// within short range. 528 is the largest here, and codes from 256 up need both bytes.
            /// </summary>
            test = 0,
            t1 = 17, //Temp=4 (1, №входа, -)
            t2 = 18,
            t3 = 19,
            t4 = 20,
            tx = 21,
            tg = 22,
            ta = 23,
            dt = 24,

            tin = 25,
            tout = 26,
            tnorm = 27,
            tstate = 28,

            /// <summary>
            /// Block bases step by 32 from 16 (48, 80, 112 … 400), with members counting up from
            /// each base. The codes are sent in packets, so renumbering a member changes what goes
            /// out.
            /// </summary>
            V1 = 48, //V=5 (2, №входа, -)
            V2 = 49,
            V3 = 50,
            V4 = 51,
            V5 = 52,

            Vi = 53,

            M1 = 80, //M=6 (3, №входа, -)
            M2 = 81,
            M3 = 82,
            M4 = 83,
            Mg = 84,
            Md = 85,

            P1 = 112, //P=7 (4, №входа, -)
            P2 = 113,
            P3 = 114,
            P4 = 115,
            Px = 116,
            Pa = 117,

            Q1 = 144, //Q=8 (5,  -,Код входа,  Код потока)
            Q2 = 145,
            Qg = 146,
            Qo = 147,
            Q12 = 148,

            Ti = 176, //Ti,°C=9 (-,¦, -, Код температуры)
            T1 = 177,
            T2 = 178,
            T3 = 179,

            Shem = 208, //NShem=10 (-, -, №схемы, №Контрольного параметра)
            NS = 209, //NS=11 (-, -, -, Номер стейта)
            VNR = 210, //VNR=12 (-, -, -, Версия НР)
            VOC = 211, //VOС=13 (-, -, -, Версия ОС)
            VVR = 212, //VВР=14 (-, -, -, Версия ВР)
            VNRV = 213, //Version НР in VP =15 (-, -, -, Версия НР из ВР)
            KTZ = 214, //КТЗ=16 (-, -, -, №КТ)
            FTR = 215, //ФТР=17 (-, -, -, №ФТ)
            DB = 216, //Dem Battary, V=18 (-, Код входа БП, -, -)
            PumpState = 217, //State of Pump=19 (-, -, Номер опоры, -)
            ValveState = 218, //State of Valve=20 ,°C (-, -, Номер опоры, -)
            WorkMode = 219, //Mode of Work =21 (Номер контура, -, Номер опоры, -)

            ExParam = 240, //Exploitation Parameter

            E1Summ = 272, //E=32, кВт·ч (-, -,  -, Нормер гааранта)-----------
            E2Summ = 273,
            E3Summ = 274,
            E4Summ = 275,
            E5Summ = 276,

            E1 = 304, //Расчитанное значение, кВт·ч	   Устан/Невоз. посл. записи, кВт·ч (-, Код AI входа, -, Нормер гааранта)
            E2 = 305,
            E3 = 306,
            E4 = 307,
            E5 = 308,

            R1Summ = 336, //E=33, кВт·ч (-, -, -,  Нормер гааранта)
            R2Summ = 337,
            R3Summ = 338,
            R4Summ = 339,
            R5Summ = 340,

            R1 = 368, //Расчитанное значение, кВт·ч	   Устан/Невоз. посл. записи, кВт·ч (-,  Код AI входа, -, Нормер гааранта)
            R2 = 369,
            R3 = 370,
            R4 = 371,
            R5 = 372,


            I1 = 400, //I1..4, мА (-, Код AI входа,	-, -)
            I2 = 401,
            I3 = 402,
            I4 = 403,
            IState = 404, //State of AI входа (-, Код AI входа,	-, -)


            Impulse = 512,
            Virtual = 528,
        }
    }
}
