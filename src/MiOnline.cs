/*
 * Keeps one persistent Android bridge object and drives scene flow: InitScene runs automatically
 * at startup and loads the Init scene, and loginSuccess loads the Inference Game scene. While
 * isSuccess is false, init schedules itself again after one second and then creates the Java
 * object and calls its init; once showSuccess sets isSuccess, the next run returns at once. Escape
 * presses call exit, which like OpenWebUrl is skipped while jo is null.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MiOnline : MonoBehaviour
{
    public static MiOnline instance;
    AndroidJavaClass jc;
    AndroidJavaObject jo;
    public bool isSuccess;
    // Use this for initialization
    void Start()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(transform.gameObject);
        }
        init();
    }

    /// <summary>
    /// With no argument this attribute runs after the first scene has loaded, so launch always
    /// switches to the Init scene.
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    public static void InitScene()
    {
        SceneManager.LoadScene("Init");
    }

    public void loginSuccess()
    {
        SceneManager.LoadScene("Inference Game");
    }

    public void showSuccess()
    {
        isSuccess = true;
    }
    public void init()
    {
        if (!isSuccess)
        {
            Invoke("init", 1f);
        }
        else
        {
            return;
        }
        AndroidJavaClass jc = new AndroidJavaClass("com.norralor.mionlinely.MiOnlineSDKFragment");
        jo = jc.CallStatic<AndroidJavaObject>("getInstance", gameObject.name);
        jo.Call("init");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            exit();
    }


    public void exit()
    {
        if (jo != null)
        {
            jo.Call("exit");
            Debug.Log("ad exit");
        }
    }

    public void OpenWebUrl(string url)
    {
        if (jo != null)
        {
            jo.Call("OpenWebUrl", url);
            Debug.Log("ad exit");
        }
    }
}
