/// <summary>
/// @Purpose:事件码
/// </summary>
public enum EventType
{
    //刷新
    Refresh,
}
