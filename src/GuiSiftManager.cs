/*
 * Scrolls a GUI transform vertically from touch input once a start delay has passed, with soft
 * limits at _MinMosition and _MaxPosition. Each frame, touch begin and end from
 * InputHandlerHomeRunDerby switch _GuiTransition between On and Off. While On, drag deltas move
 * the element; while Off, it eases back inside the limits. On a credit page it also drifts upward
 * by itself when no drag is under way.
 */
using UnityEngine;

public class GuiSiftManager : MonoBehaviour
{
	#region Enum
	public  enum GuiTransition
	{
		None,
		Off,
		On,

	};

	#endregion
	#region Members
	public Transform _GuiElement;
	public GuiTransition         _GuiTransition;
	public DerbyLevelMode _DerbyLevelMode;

	public float _GuiShiftedSpeed = 0.5f;

	public float _TimeInterval = 2f;
	public float _MinMosition = -100f;
	public float _MaxPosition = 100f;
	public float _Bouncingrange = 0.1f;
	private Transform m_transform;
	private float mf_StartTime;

	public bool _Creditpage;
	public bool ispagesgift;
	#endregion
	// Use this for initialization
	void Start()
	{
		m_transform = transform;
		_DerbyLevelMode = GameObject.Find("DerbyLevelMode").GetComponent<DerbyLevelMode>();
		mf_StartTime = Time.time;
	}

	// Update is called once per frame
	void Update()
	{
		// Nothing happens, not even reading touches, until _TimeInterval seconds after Start.
		if (Time.time - mf_StartTime < _TimeInterval)
		{
			return;
		}

		if (_GuiTransition == GuiTransition.Off||_GuiTransition == GuiTransition.None)
		{
			if (_Creditpage)
			{
				// Drifts up at 0.05 units per second only while y lies within the limits widened
				// by 0.01, so the drift stops once the element passes the top.
				if (_GuiElement.position.y < _MaxPosition + 0.01f) { 
				if(_GuiElement.position.y > _MinMosition - 0.01f)
				{
				    _GuiElement.Translate(0f, 0.05f * Time.deltaTime, 0f);
				}
				}
			}
		}

		if (InputHandlerHomeRunDerby.instance.isTouchBegan())
		{

			_GuiTransition = GuiTransition.On;

		}
		else if (InputHandlerHomeRunDerby.instance.isTouchEnded())
		{
			_GuiTransition = GuiTransition.Off;
			InputHandlerHomeRunDerby.instance.misigncheck = 1;
		}

		if (InputHandlerHomeRunDerby.instance.isTouchStationary() && _GuiTransition == GuiTransition.On && Time.time - mf_StartTime > _DerbyLevelMode._TimeInterval)
		{
			// Past a limit by more than _Bouncingrange, only a delta pointing back inside is
			// applied; with -100 and 0.1, at y = -100.2 only a positive y delta moves it.
			if (_GuiElement.position.y < _MinMosition - _Bouncingrange)
			{
				if (InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y > 0)
				{
					_GuiElement.Translate(0f, InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y * _GuiShiftedSpeed * Time.deltaTime, 0f);
				}
			}
			else if (_GuiElement.position.y > _MaxPosition + _Bouncingrange)
			{
				if (InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y < 0)
				{
					_GuiElement.Translate(0f, InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y * _GuiShiftedSpeed * Time.deltaTime, 0f);
				}
			}
			else
			{
				_GuiElement.Translate(0f, InputHandlerHomeRunDerby.instance.deltaXAndDeltaY().y * _GuiShiftedSpeed * Time.deltaTime, 0f);
			}
		}

		else if (_GuiTransition == GuiTransition.Off)
		{
			if (_GuiElement.position.y > _MaxPosition)
			{
				_GuiElement.position = new Vector3(_GuiElement.position.x, Mathf.MoveTowards(_GuiElement.position.y, _MaxPosition, 1f * Time.deltaTime), _GuiElement.position.z);
			}
			else if (_GuiElement.position.y < _MinMosition)
			{
				_GuiElement.position = new Vector3(_GuiElement.position.x, Mathf.MoveTowards(_GuiElement.position.y, _MinMosition, 1f * Time.deltaTime), _GuiElement.position.z);
			}
		}
	}
}
