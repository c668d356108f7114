/*
 * Screen built on GUIItemsManager. Its Start calls Init, and its entry-animation callback reaches
 * an empty GameFinished. A private method picks one of two background textures by a bool flag and
 * gives the entry and exit animations fixed scales.
 */
using UnityEngine;

public class DummyScreenHomeRunDerby : GUIItemsManager
{
    public Texture2D _Iphone4Texture, _Iphone5Texture;

	public GUITexture _BGImage ;
	
	// Use this for initialization
	
	void Start()
	{
		Init();
	}


    public override void OnEntryAnimationCompleted()
    {
        GameFinished();
    }

	void GameFinished()
	{
	}

    void SetSizeAccordingToIphoneGeneration(bool isIphone4)
    {
        if (isIphone4)
        {
            _BGImage.texture = _Iphone4Texture;

            // Start and end scales are equal: 1.01 by 1.13 here and 1.01 by 1.05 in the other
            // branch. The background therefore keeps its size through both animations.
            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2(1.01f, 1.13f) ;
            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2(1.01f, 1.13f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2(1.01f, 1.13f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2(1.01f, 1.13f);

        }

        else
        {
            _BGImage.texture = _Iphone5Texture;

            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2(1.01f, 1.05f);
            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2(1.01f, 1.05f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2(1.01f, 1.05f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2(1.01f, 1.05f);

        }
    }

}
