using System;

namespace CyveLor.Packs.Link
{
    /// <summary>
    /// Конфигурация связи
    /// </summary>
    public class PackV7ConfLink:PackV7Link
    {
        /// <summary>
        /// Сетевой тайм-аут
        /// </summary>
        public TimeSpan TimeStampSpan
        {
            // Write-only. The timeout goes out as a whole number of seconds in a 4-byte body.
            set
            {
                if (Data.Length <= 4) Data = new byte[4];
                // The cast truncates toward zero, so 90.7 s is sent as 90 and anything under 1 s
                // is sent as 0.
                var v = Union32.Parse((int)value.TotalSeconds); 
                // All four bytes of the value are copied, in Byte0..Byte3 order.
                Data[0] = v.Byte0;
                Data[1] = v.Byte1;
                Data[2] = v.Byte2;
                Data[3] = v.Byte3;
            }
        }
        /// <summary>
        /// Конфигурация связи
        /// </summary>
        public PackV7ConfLink()
        {
            pType = PackType;
            // A new configuration packet always starts with the shared network timeout from
            // PackV7NtpAns.
            TimeStampSpan = CyveLor.Packs.Data.Direct.PackV7NtpAns.NetTimeStamp;
        }
        /// <summary>
        /// Конфигурация связи
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7ConfLink(PackV7 pack) : base(pack) { }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Link.PackClass;

        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.ConfLink;
    }
}
