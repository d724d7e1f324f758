using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreTests
{
    public CoreTests() => Host.Reset(typeof(UIGameManager).Assembly);

    [Fact]
    public void PanelsShowHideAndAd2PanelCloses()
    {
        BasePanel panel = new GameObject("BasePanel").AddComponent<BasePanel>();
        GameObject ad2 = new GameObject("Ad2Panel");
        GameObject bg = new GameObject("bg");
        bg.transform.SetParent(ad2.transform, false);
        Button close = new GameObject("CloseBtn").AddComponent<Button>();
        close.transform.SetParent(bg.transform, false);
        ad2.AddComponent<Ad2Panel>();
        Host.Step(0.1);
        Assert.False(ad2.activeSelf);

        panel.Show();
        CanvasGroup group = panel.GetComponent<CanvasGroup>();
        Assert.True(panel.IsShow && group.alpha == 1 && group.blocksRaycasts);
        panel.Hide();
        Assert.False(panel.IsShow || group.alpha != 0 || group.blocksRaycasts);

        ad2.SetActive(true);
        close.onClick.Invoke();
        Assert.False(ad2.activeSelf);
    }

    [Fact]
    public void EventCenterAddsBroadcastsAndRemoves()
    {
        int calls = 0, got = 0;
        CallBack none = () => calls++;
        CallBack<int> one = arg => got = arg;

        EventCenter.AddListener(EventType.Refresh, none);
        EventCenter.BroadCast(EventType.Refresh);
        Assert.Equal(1, calls);
        Assert.Throws<Exception>(() => EventCenter.AddListener(EventType.Refresh, one));
        EventCenter.RemoveListener(EventType.Refresh, none);
        EventCenter.BroadCast(EventType.Refresh);
        Assert.Equal(1, calls);
        Assert.Throws<Exception>(() => EventCenter.RemoveListener(EventType.Refresh, none));

        EventCenter.AddListener(EventType.Refresh, one);
        EventCenter.BroadCast(EventType.Refresh, 7);
        Assert.Equal(7, got);
        EventCenter.RemoveListener(EventType.Refresh, one);
    }

    [Fact]
    public void GameToolSavesAndReadsBack()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        GameTool.Save(path, new SectionData { sectionId = 2, question = "问题", isHint = true });
        SectionData back = GameTool.GetData<SectionData>(path);
        File.Delete(path);
        Assert.True(back.sectionId == 2 && back.question == "问题" && back.isHint);
    }
}
