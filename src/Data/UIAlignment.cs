namespace ZENSANIA.Data
{
    /// <summary>
    /// 对齐方式
    /// </summary>
    public enum UIAlignment
    {
        Left,
        Center,
        Right
    }
}
