/// <summary>
/// @Purpose:事件委托（无参、一个参数）
/// </summary>
public delegate void CallBack();
public delegate void CallBack<T>(T arg);
