namespace zlib
{
    /// <summary>
    /// 包命令
    /// </summary>
    public enum CMD : byte
    {
        CMD_ACK_ERROR
    }
}
