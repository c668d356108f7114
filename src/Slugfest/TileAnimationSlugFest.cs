/*
 * Scrolls the main texture of this object's material. With a target, the offset follows the
 * target's x and y position times the move ratios. Without one, it advances by each ratio times
 * 0.02 every frame while _GameRunning is set or the mode is RunningAlways. GameOver stops the free
 * scroll, and GameRestart resumes it from zero.
 */
using UnityEngine;

namespace Slugfest
{
	public class TileAnimationSlugFest : MonoBehaviour {
		public GameObject _Target;
		public enum RunningObject
		{
			RunningAlways,
			NotAlways,
		}
		public RunningObject _eRunningState;
		public float _MoveRatio = 0.01f;		
		public float _MoveRatioY = 0.01f;
		private Vector2 mUVOffset = new Vector2(0, 0);	
		private bool _GameRunning = true;
		
		void Update () 
		{
			
			if(_Target!=null)
			{
				float offsetX = _Target.transform.position.x;
				float offsetY = _Target.transform.position.y;
				offsetX *= _MoveRatio;
				offsetY *= _MoveRatioY;
				// Subtracting the truncated whole part keeps each offset inside -1 to 1; the int
				// cast truncates toward zero, so -2.3 becomes -0.3.
				int wholeX = (int)offsetX;
				int wholeY = (int)offsetY;
				offsetX -= wholeX;
				offsetY -= wholeY;
				mUVOffset.x = offsetX;
				mUVOffset.y = offsetY;
				GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", mUVOffset);
			}
			else
			if(_GameRunning || _eRunningState == RunningObject.RunningAlways)
			{
				float offsetX = mUVOffset.x;
				float offsetY = mUVOffset.y;
				offsetX += _MoveRatio * 0.02f;
				offsetY += _MoveRatioY * 0.02f;
				int wholeX = (int)offsetX;
				int wholeY = (int)offsetY;
				offsetX -= wholeX;
				offsetY -= wholeY;
				mUVOffset.x = offsetX;
				mUVOffset.y = offsetY;
				
				GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", mUVOffset);
			}
		}
		
		private void GameOver()
		{
			_GameRunning = false;
		}
		
		private void GameRestart()
		{
			_GameRunning = true;
			mUVOffset = new Vector2(0,0);
		}
	}
}
