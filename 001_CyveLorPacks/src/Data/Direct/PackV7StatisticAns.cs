/*
 * Exposes eight 32-bit counters read from consecutive 4-byte slots starting at byte 1, four for
 * Ethernet and four for WiFi. Each counter returns 0 when the payload is too short.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ запроса статистики
    /// </summary>
    public class PackV7StatisticAns : PackV7Direct
    {
        /// <summary>
        /// sizeof(int) is 4, so the Ethernet counters need at least 5, 9, 13 and 17 bytes in turn.
        /// </summary>
        public uint dTxEth => Data.Length >= 1 * sizeof(int) + 1 ? Union32.Parse(Data[1], Data[2], Data[3], Data[4]).UValue : 0;
        public uint dRxEth => Data.Length >= 2 * sizeof(int) + 1 ? Union32.Parse(Data[5], Data[6], Data[7], Data[8]).UValue : 0;
        public uint vTxEth => Data.Length >= 3 * sizeof(int) + 1 ? Union32.Parse(Data[9], Data[10], Data[11], Data[12]).UValue : 0;
        public uint vRxEth => Data.Length >= 4 * sizeof(int) + 1 ? Union32.Parse(Data[13], Data[14], Data[15], Data[16]).UValue : 0;
        /// <summary>
        /// All four WiFi counters share one threshold of 33 bytes, the length needed for the last
        /// slot at bytes 29–32. A shorter payload zeroes all of them, even when the earlier slots
        /// are present.
        /// </summary>
        public uint dTxWiFi => Data.Length >= 8 * sizeof(int) + 1 ? Union32.Parse(Data[17], Data[18], Data[19], Data[20]).UValue : 0;
        public uint dRxWiFi => Data.Length >= 8 * sizeof(int) + 1 ? Union32.Parse(Data[21], Data[22], Data[23], Data[24]).UValue : 0;
        public uint vTxWiFi => Data.Length >= 8 * sizeof(int) + 1 ? Union32.Parse(Data[25], Data[26], Data[27], Data[28]).UValue : 0;
        public uint vRxWiFi => Data.Length >= 8 * sizeof(int) + 1 ? Union32.Parse(Data[29], Data[30], Data[31], Data[32]).UValue : 0;
        public override string ToString() => $"dTxEth: {dTxEth}, dRxEth: {dRxEth}, vTxEth: {vTxEth}, vRxEth: {vRxEth}, dTxWiFi: {dTxWiFi}, dRxWiFi: {dRxWiFi}, vTxWiFi: {vTxWiFi}, vRxWiFi: {vRxWiFi}";
        public PackV7StatisticAns(PackV7 pack) : base(pack) { }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsStatistic;
    }
}
