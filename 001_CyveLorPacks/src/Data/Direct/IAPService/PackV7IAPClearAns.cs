/*
 * Wraps a received reply to the ClearPage IAP command, reading the page number from payload byte 2
 * and showing it with the inherited Error value in ToString.
 */
namespace CyveLor.Packs.Data.Direct.IAPService
{
    //0x0011 - вернуть состояние страницы
    public class PackV7IAPClearAns : PackV7IAPService
    {
        public static readonly IAPServiceCommandType PackIAPCommand = IAPServiceCommandType.ClearPage;
        public static readonly DirectPackType PackCommand = PackCommandAns;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        /// <summary>
        /// Reads 0 when the payload has no third byte.
        /// </summary>
        public byte Num => Data.Length <= 2 ? (byte)0 : Data[2]; //номер страницы	1 Б	 1…48
        public PackV7IAPClearAns(PackV7 pack) : base(pack) { }
        public override string ToString() { return $"PageClear {Num} = {Error}"; }
    }
}
