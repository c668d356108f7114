/*
 * A loading page: half a second after Start, it reloads the currently loaded scene through Invoke.
 * Both animation-completion overrides do nothing.
 */
using UnityEngine;

public class LoadingImage : GUIItemsManager {

    float mf_Time;
    bool mb_Load;
    [SerializeField]
    float _TimeInterval = 0.5f;

    // Use this for initialization
    void Start() {
        Init();
        mf_Time = Time.time;
        Invoke("DelayedLoad", 0.5f);
    }
    void DelayedLoad() {
        Debug.Log("DelayedLoad");
        Application.LoadLevel(Application.loadedLevel);
    }

    public override void OnExitAnimationCompleted() {
    }

    public override void OnEntryAnimationCompleted() {

    }
}
