// 宿主示例：从 [RuntimeInitializeOnLoadMethod] 启动，走若干模拟秒（默认 15）或直到退出，再打印屏幕上激活的文字
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// Reset comes first: it clears the host and restores the game's static fields, so Register and
// Boot start a fresh run.
Host.Reset(typeof(UIGameManager).Assembly);
Scenes.Register();
Host.Boot();
// The optional first argument gives simulated seconds and is parsed with the invariant culture, so
// "2.5" reads the same under any locale.
Host.Step(args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 15);
System.Console.WriteLine("--- screen ---");
foreach (Text text in Object.FindObjectsOfType<Text>())
{
    string path = text.gameObject.name;
    // Walks up to the root so each line reads like "Canvas/HintText: ...".
    for (Transform parent = text.transform.parent; parent != null; parent = parent.parent)
    {
        path = parent.gameObject.name + "/" + path;
    }
    System.Console.WriteLine(path + ": " + text.text);
}
