/*
 * Checks two shared helpers outside any scene: EventCenter's listener table for EventType.Refresh,
 * and GameTool's JSON save and reload. The constructor resets the host before each test. The
 * assembly attribute turns off parallel runs, because every test shares the host's static state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreTests
{
    public CoreTests() => Host.Reset(typeof(UIGameManager).Assembly);

    [Fact]
    public void EventCenterAddsBroadcastsAndRemoves()
    {
        int calls = 0, got = 0;
        CallBack none = () => calls++;
        CallBack<int> one = arg => got = arg;

        EventCenter.AddListener(EventType.Refresh, none);
        EventCenter.BroadCast(EventType.Refresh);
        Assert.Equal(1, calls);
        // A code holding a no-argument listener refuses a one-argument one, and removing a
        // listener after the code has none left also throws.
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
