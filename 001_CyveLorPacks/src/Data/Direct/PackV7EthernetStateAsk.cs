namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Request that carries only the command code and asks a controller for its network state; it
    /// has no payload beyond that code.
    /// </summary>
    public class PackV7EthernetStateAsk : PackV7Direct
    {
        /// <summary>
        /// 命令码
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskETHERNETState;
        /// <summary>
        /// 类型
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// 包类型
        /// </summary>
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackV7EthernetStateAsk()
        {
            Command = PackCommand;
        }
    }
}
