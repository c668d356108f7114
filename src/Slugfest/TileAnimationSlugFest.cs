using UnityEngine;

namespace Slugfest
{
	/// <summary>
	/// Scrolls the main texture, either following the target's position or drifting at a steady
	/// rate.
	/// </summary>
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
				float nX = _Target.transform.position.x;
				float nY = _Target.transform.position.y;
				nX *= _MoveRatio;
				nY *= _MoveRatioY;
				int nIntPart = (int)nX;
				int nIntPart2 = (int)nY;
				// Only the fractional part is kept so the offset stays in (-1, 1) and float
				// precision does not wear away as values grow.
				nX -= (float)(nIntPart);
				nY -= (float)(nIntPart2);
				mUVOffset.x = nX;
				mUVOffset.y = nY;
				GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", mUVOffset);
			}
			else
			if(_GameRunning || _eRunningState == RunningObject.RunningAlways)
			{
				float nX = mUVOffset.x;
				float nY = mUVOffset.y;
				// Fixed 0.02 step per frame, so the drift rate depends on the frame rate.
				nX += _MoveRatio * 0.02f;
				nY += _MoveRatioY * 0.02f;
				int nIntPart = (int)nX;
				int nIntPart2 = (int)nY;
				nX -= (float)(nIntPart);
				nY -= (float)(nIntPart2);
				mUVOffset.x = nX;
				mUVOffset.y = nY;
				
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
