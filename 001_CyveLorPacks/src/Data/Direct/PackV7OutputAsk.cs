namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Request for the output state, holding only the command code.
    /// </summary>
    public class PackV7OutputAsk : PackV7Direct
    {
        /// <summary>
        /// 命令码
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskOutputState;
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
        public PackV7OutputAsk()
        {
            Command = PackCommand;
        }
    }
}
