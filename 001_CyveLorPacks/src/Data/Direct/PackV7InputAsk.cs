namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Request for the input state, holding only the command code.
    /// </summary>
    public class PackV7InputAsk : PackV7Direct
    {
        /// <summary>
        /// 命令码
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskInputState;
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
        public PackV7InputAsk()
        {
            Command = PackCommand;
        }
    }
}
