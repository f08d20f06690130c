namespace WELSAVIO.Business
{
    /// <summary>
    /// 计时器每次走时的回调
    /// </summary>
    public delegate void Elapsed(ITimer timer);
}
