/*
 * Lets the player flick a ball with the pointer, without reading any button state. Update casts a
 * ray from the mouse. Hitting a collider named Ball(Clone) arms a throw and records the screen
 * point. When the ray later hits something else, a second ray limited to _layer moves
 * _PlayerCreated to that hit and gives it a velocity from the drag. The throw stays armed until
 * such a layered hit succeeds.
 */
using UnityEngine;

public class FlickControlHomeRunDerby : MonoBehaviour
{
    public Transform _Player;
    public Transform _PlayerCreated;
    bool Click, mbThrow = true;
    bool AfterThrow;
    RaycastHit hit;
    float mfStartScreenX, mfStartScreenY;
    public float _RefreshControlTime = 1;
    public float _ThrowSpeed = 100;
    float time;

    public enum GameState
    {
        Play,
        PlaySecond,
        Pause,
        Resume,
        Restart,
        GameOver
    }
    public GameState _gameState;

    public float _TimeInterval = 8;

    public Transform _CreatedPosition;

	public GameObject _MainCamera ;


    public float _MinSwapeValue = 2.5f, _MaxSwapeValue = 10f;


    public Transform _TrailObject;

	public LayerMask _layer ;

	public float _BallMinPosition = -8f, _BallMaxPosition = -3f ;

	bool mbBallTouch ;

	void Update ()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition) ;
		
		if(Physics.Raycast(ray,out hit))
		{
			if(hit.collider.name == "Ball(Clone)")
			{
				// Hovering keeps re-arming and moving the start point every frame, so the drag is
				// measured from the last frame the pointer was over the ball.
				mbThrow = false ;
				
				mfStartScreenX = Camera.main.WorldToScreenPoint(hit.point).x ;
				mfStartScreenY = Camera.main.WorldToScreenPoint(hit.point).y ;
			}
			
			
			else if(hit.collider.name != "Ball(Clone)" && mbThrow == false)
			{
				Ray layerRay = Camera.main.ScreenPointToRay(Input.mousePosition) ;
				RaycastHit layerHit;
				if(Physics.Raycast(layerRay,out layerHit,Mathf.Infinity,_layer))
				{
                    _PlayerCreated.position = layerHit.point;
					
					// Sideways velocity is dx times 5*_ThrowSpeed. Upward velocity is dy times
					// _ThrowSpeed/2, and forward velocity is dy times _ThrowSpeed. With the
					// default 100, a drag of 10 px right and 20 px up gives (5000, 1000, 2000).
					_PlayerCreated.GetComponent<Rigidbody>().velocity = new Vector3 ((Camera.main.WorldToScreenPoint(layerHit.point).x-mfStartScreenX)*5*_ThrowSpeed,(Camera.main.WorldToScreenPoint(layerHit.point).y-mfStartScreenY)*_ThrowSpeed/2,(Camera.main.WorldToScreenPoint(layerHit.point).y-mfStartScreenY)*_ThrowSpeed);
					time = Time.time ;
					
					print ("Ball detected") ;
					
					mbThrow = true ;
				}
			}
			
		}
	}
	
	/// <summary>
	/// Puts _TrailObject at the point the mouse ray hits. If the ray hits nothing, the trail stays
	/// where it was.
	/// </summary>
	void TrailOnScreen ()
	{
		Vector3 screenPosition ;
		Ray aRay = Camera.main.ScreenPointToRay(Input.mousePosition) ;
		
		
		if(Physics.Raycast(aRay,out hit))
		{
			screenPosition = Camera.main.WorldToScreenPoint(hit.point) ;
			_TrailObject.position = hit.point ;
		}
	}
}
