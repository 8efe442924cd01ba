namespace zlib
{
    /// <summary>
    /// 全局颜色风格
    /// </summary>
    public enum ColorStyle
    {
        Dark,
        White
    }
}
