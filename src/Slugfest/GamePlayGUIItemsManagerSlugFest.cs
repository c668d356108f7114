using UnityEngine;

namespace Slugfest
{
    public class GamePlayGUIItemsManagerSlugFest : GUIItemsManager
    {

        public BallGenerationSlugFest _BallGeneration;
        public AudioClip _ButtonClick;

        // Use this for initialization
        void Start()
        {
            Init();
            // Runs after Init(), and the lookup throws if no "TabControls" object with
            // BallGenerationSlugFest exists in the scene.
            _BallGeneration = GameObject.Find("TabControls").GetComponent<BallGenerationSlugFest>();
        }

        override public void OnSelectedEvent(GUIItem item)
        {
            // Clicks are ignored unless the manager is Settled, so nothing fires while entry or
            // exit animations play.
            if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
            {
                AudioSource.PlayClipAtPoint(_ButtonClick, Vector3.zero);

                // Matching is by GameObject name, so renaming a button in the scene silently
                // disables its action.
                if (item.name == "Pitch")
                {
                    _BallGeneration._Pitch = BallGenerationSlugFest.Pitch.ReadyForPitch;
                }
                if (item.name == "Restart")
                {
                    // Reloads the scene at build index 0, discarding all current play state; the
                    // time scale, which a shot may have raised, carries over, so it is set back.
                    Time.timeScale = 1;
                    Application.LoadLevel(0);
                }
            }
        }

        override public void OnEntryAnimationCompleted()
        {


        }

        override public void OnExitAnimationCompleted()
        {
            // Gameplay cameras turn on only after the menu's exit animation finishes.
            CameraEnableDisableSlugFest.instance.CameraEnableDisableGamePlay(true);
        }

        public void GameOver()
        {
            _screenManager.LoadScreen("GameOver");
        }

    }
}
