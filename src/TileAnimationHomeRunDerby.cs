/*
 * Scrolls this object's main texture, either locked to the target's x and y position times the two
 * ratios or drifting by a fixed step each frame while the game runs or RunningAlways is set.
 * GameRestart resets the offset to zero and resumes drifting.
 */
using UnityEngine;

public class TileAnimationHomeRunDerby : MonoBehaviour 
{
	private Vector2 	mUVOffset = new Vector2(0.0f, 0.0f);
	
	public	float 		_MoveRatio = 0.01f,
	
						_MoveRatioY = 0.01f;
						
	private bool		_GameRunning = true;
	
	public	GameObject	_Target;
	
	public	RunningObject	_eRunningState;
	
	public	enum RunningObject : int
	{
		RunningAlways = 0,
		NotAlways
	}

	void Update () 
	{
		if(_Target!=null)
		{
			float offsetX = _Target.transform.position.x;
			float offsetY = _Target.transform.position.y;
			
			offsetX *=  _MoveRatio;
			offsetY *=  _MoveRatioY;
			
			// Keeps only the fraction; the cast truncates toward zero, so x 250 at ratio 0.01
			// gives 2.5 and then 0.5.
			int wholeX = (int)offsetX;
			int wholeY = (int)offsetY;
			
			offsetX -= wholeX;
			offsetY -= wholeY;
			
			mUVOffset.x = offsetX;
			mUVOffset.y = offsetY;
			
			GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", mUVOffset);
		}
		else if(_GameRunning|| _eRunningState == RunningObject.RunningAlways)
		{
			float offsetX = mUVOffset.x;
			float offsetY = mUVOffset.y;
			
			offsetX += _MoveRatio*0.02f;
			offsetY += _MoveRatioY*0.02f;
			
			int wholeX = (int)offsetX;
			int wholeY = (int)offsetY;
			
			offsetX -= wholeX;
			offsetY -= wholeY;
			
			mUVOffset.x = offsetX;
			mUVOffset.y = offsetY;
			
			GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", mUVOffset);
		}

	}
	//if game over the it will not be running..because it is present in field
	void GameOver()
	{
		_GameRunning = false;
	}
	
	void GameRestart()
	{
		_GameRunning = true;
		mUVOffset = new Vector2(0.0f,0.0f);
	}
}
