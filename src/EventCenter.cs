/// <summary>
/// @Purpose:事件管理类
/// </summary>
using System;
using System.Collections.Generic;
using UnityEngine;
///事件代理万全版本（多参数）,泛型方法，调用方便和泛型代理极其相似

public class EventCenter
{
    //用于存储事件类型和委托关系
    // 事件池
    private static Dictionary<EventType, Delegate> m_MessageAction = new Dictionary<EventType, Delegate>();    
    //控制添加事件    eventType事件码 callBack回调函数
    private static void OnListenerAdding(EventType eventType, Delegate callBack)
    {
        //如果事件池没有包含事件码，为该事件码注册null
        if (!m_MessageAction.ContainsKey(eventType))
        {
            // Registers the key with a null delegate first, so the lookup below and the Combine in
            // AddListener never meet a missing key.
            m_MessageAction.Add(eventType, null);        
        }
        //事件池中查找该委托
        Delegate d = m_MessageAction[eventType];
        //如果与回调函数类型不符，抛异常
        if (d!=null&&d.GetType()!=callBack.GetType())
        {
            // All listeners for one event type must share one delegate type; for example, adding a
            // CallBack<int> to an event already holding a CallBack throws here, before anything is
            // changed.
            throw new Exception(string.Format("尝试为事件{0}添加不同类型委托,当前委托类型为{1},要添加的委托类型为{2}", eventType, d.GetType(), callBack.GetType()));
        }
        /*
         * 以上一套操作完成即可保证--->程序运行中，一个event事件的委托添加同一类型的函数委托
         * */
    }

    //Action的添加
    public static void AddListener(EventType eventType, CallBack callBack)
     {
        //添加回调之前我们执行事件添加的判断
        OnListenerAdding(eventType, callBack);
        /*
         * 代码执行到这里，就有两种可能
         * 1.没有监听过事件
         * 2.监听过该事件
         * 上面的代码在OnListenerAdding中巧妙实现了无论发生以上何种情况
         * 都在字典中为事件类型亦或是其所对应的委托创建了一个空间
         * 所以下面的代码可放心执行
         * */
        m_MessageAction[eventType] = (CallBack)Delegate.Combine(m_MessageAction[eventType], callBack);
     }

    //Action的添加（一个参数）
    public static void AddListener<T>(EventType eventType, CallBack<T> callBack)
    {
        // Same check as the parameterless overload: the first CallBack<T> fixes the delegate type
        // for this event type.
        OnListenerAdding(eventType, callBack);
        // Delegate.Combine with a null first argument returns callBack itself, so the first
        // listener becomes the stored delegate; adding the same method twice makes it run twice
        // per broadcast.
        m_MessageAction[eventType] = (CallBack<T>)Delegate.Combine(m_MessageAction[eventType], callBack);
    }

    ////Action的移除
    public static void RemoveListener(EventType eventType, CallBack callBack)
     {
        //移除之前加以判断
        OnListenerRemoving(eventType, callBack);
        ////移除 eventType冗余的 委托 Action
        m_MessageAction[eventType] = (CallBack)Delegate.Remove(m_MessageAction[eventType], callBack);
        //如果eventType没有任何委托，从字典中移除 字典与委托 公用键
        OnListenerRemoved(eventType);
    }

    ////Action的移除
    public static void RemoveListener<T>(EventType eventType, CallBack<T> callBack)
    {
        //移除之前加以判断
        OnListenerRemoving(eventType, callBack);
        ////移除 eventType冗余的 委托 Action
        m_MessageAction[eventType] = (CallBack<T>)Delegate.Remove(m_MessageAction[eventType], callBack);
        //如果eventType没有任何委托，从字典中移除 字典与委托 公用键
        OnListenerRemoved(eventType);
    }

    /// <summary>
    /// 广播函数
    /// </summary>
    /// <param name="eventType">广播事件的类型</param>
    public static void BroadCast(EventType eventType)
    {
        //声明一个委托
        Delegate d;
        //该事件码确实对应某种类型函数(方法),是什么类型忽略
        if (m_MessageAction.TryGetValue(eventType, out d))
        {
            //进行类型转换,buffer
            CallBack callback = d as CallBack;
            // The as-cast gives null when the stored delegate has another type, which is reported
            // by the exception below; an event type with no entry at all is silently ignored.
            if (callback!=null)
            {
                //方法执行
                callback();
            }
            else throw new Exception(string.Format("广播事件错误，事件{0}对应委托有不同类型", eventType));
        }
    }
    /// <summary>
    /// T should be the same type used with AddListener&lt;T&gt;; a stored delegate that cannot be
    /// cast to CallBack&lt;T&gt; makes this throw.
    /// </summary>
    public static void BroadCast<T>(EventType eventType, T arg)
    {
        Delegate d;
        if (m_MessageAction.TryGetValue(eventType, out d))
        {
            CallBack<T> callback = d as CallBack<T>;
            if (callback != null)
            {
                callback(arg);
            }
            else throw new Exception(string.Format("广播事件错误，事件{0}对应委托有不同类型", eventType));
        }
    }
    //控制移除。
    private static void OnListenerRemoving(EventType eventType, Delegate callBack)
    {
        //如果存在该事件类型
        if (m_MessageAction.ContainsKey(eventType))
        {
            //判断委托是否存在
            Delegate d = m_MessageAction[eventType];
            //委托为空
            if (d == null)
            {
                // Removing from an event type whose stored delegate is null throws.
                throw new Exception(string.Format("移除监听错误，事件{0}没有对应的委托", eventType));
            }
            else if (d.GetType() != callBack.GetType())
            {
                // Removal needs the same delegate type as was registered. A method of the right
                // type that was never added does not throw; Delegate.Remove then returns the list
                // unchanged.
                throw new Exception(string.Format("移除监听错误，尝试为事件{0}移除同类型的委托，当前事件类型为{1},要移除的类型为{2}", eventType, d.GetType(), callBack.GetType()));
            }
        }
        else
        {
            // Removing a listener for an event type that has no entry throws, so each
            // RemoveListener must follow a matching AddListener.
            throw new Exception(string.Format("移除监听错误，没有事件码{0}", eventType));
        }
    }

    //如果没有任何委托事件
    private static void OnListenerRemoved(EventType eventType)
    {
        //委托为空
        if (m_MessageAction[eventType] == null)
        {
            // Drops the key once its last listener is gone, so a later BroadCast for it does
            // nothing and a later AddListener may pick a new delegate type.
            m_MessageAction.Remove(eventType);
        }
    }
}
