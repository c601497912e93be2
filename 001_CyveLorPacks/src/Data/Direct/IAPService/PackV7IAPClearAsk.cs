/*
 * Builds a ClearPage IAP request whose only own field is the page number at payload byte 2. The
 * Num setter grows the payload to three bytes when needed.
 */
namespace CyveLor.Packs.Data.Direct.IAPService
{
    //0x0011 - запросить состояние страницы
    public class PackV7IAPClearAsk : PackV7IAPService
    {
        public static readonly IAPServiceCommandType PackIAPCommand = IAPServiceCommandType.ClearPage;
        public static readonly DirectPackType PackCommand = PackCommandAsk;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public byte Num //номер страницы задачи учета	1 Б	 1…48
        {
            get => Data.Length <= 2 ? (byte)0 : Data[2];
            set
            {
                // Assumes bytes 0 and 1 already exist. They are copied into a fresh three-byte
                // array, while a payload that is already longer is written in place.
                if (Data.Length <= 2)
                {
                    byte[] new_data = new byte[3];
                    byte data0 = Data[0];
                    byte data1 = Data[1];
                    new_data[0] = data0;
                    new_data[1] = data1;
                    Data = new_data;
                }
                Data[2] = value;
            }
        }

        public PackV7IAPClearAsk() { IAPCommand = PackIAPCommand; }

    }
}
