/*
 * Builds a ProcessorState IAP request. The constructor only stamps the IAP command code, and the
 * static fields record the Ask direction, class and type for this command.
 */
namespace CyveLor.Packs.Data.Direct.IAPService
{
    //0x000F - запросить состояние процессора учета
    public class PackV7IAPProcessorAsk : PackV7IAPService
    {
        public static readonly IAPServiceCommandType PackIAPCommand = IAPServiceCommandType.ProcessorState;
        public static readonly DirectPackType PackCommand = PackCommandAsk;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7IAPProcessorAsk() { IAPCommand = PackIAPCommand; }
    }
}
