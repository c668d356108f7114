/*
 * Keeps the derby's running totals for score, home runs, outs, home-run bonus and extra balls,
 * plus a best score saved in PlayerPrefs. Other scripts call its update methods through the static
 * instance set in Start.
 */
using UnityEngine;

[System.Serializable]
public class LevelManager
{
    public string _LevelName;
    public int _LevelNo;
    public int _LevelBallCount;
    public int _LevelBallRest;
    public Transform[] _Ball;
}

public class ScoringHomeRunDerby : MonoBehaviour {
    public int _GameOverOutCount = 10;
    
    public LevelManager[] _LevelManager;
    
    public int _CurrentCount = 0;
	
    public int _TotalScore;
    public int _Score;
    public int _MaxScore;
    public int _HrBonus = 1;
    public int _HomeRun;
    public int _Outs;
    public int _ExtraBall = 0;
    public TextMesh _ScoreText;
    public TextMesh _HrBonusText;
    public TextMesh _ExtraBallsText;
    public TextMesh _OutsText;
    public Material _Red;
    public Material _Green;
    public GameObject[] _ExtraEffectGameObject;
    public int _ForExtraCount = 0;
    public int _MulValue = 1;
    public float _TotalRestTime = 0;
    public static ScoringHomeRunDerby instance = null;
	// Use this for initialization
	void Start () {
        instance = this;
	    // Reads the best score only once here; MaxScoreUpdate writes the saved value but does not
	    // refresh this field.
	    _MaxScore = PlayerPrefs.GetInt("MaxScore");
	}
	
	// Update is called once per frame
	void Update () {
	    CheckGameStat();
        _TotalRestTime = Time.time;

	}
	public void ScoreUpdate(int piScore, bool pScoreOnly)
	{
		const bool ScoreOnly = true;
	    // True multiplies by the game manager's _MulValue and _TemporaryMul, while false adds the
	    // points as given. For example, 10 points with multipliers 2 and 3 adds 60 when true and
	    // 10 when false.
	    switch(pScoreOnly)
	    {
            case !ScoreOnly:
	           _Score += piScore;
		        break;
            case ScoreOnly:
	           _Score += (GameManagerHomeRunDerby.instance._MulValue * GameManagerHomeRunDerby.instance._TemporaryMul) * piScore;                
                break;
	    }
        ;
	}
    public void MaxScoreUpdate(int piScore)
    {
        // Saves only a strictly higher score, so equal or lower values leave the record unchanged.
        if(PlayerPrefs.GetInt("MaxScore") < piScore)
        {
            PlayerPrefs.SetInt("MaxScore",piScore);
        }
    }
	public void HomeRunScoreUpdate(int piHomeRun)
	{
        _HomeRun	+= piHomeRun;
    }
    public void OutUpdate(int piOut)
    {
        _Outs += piOut;
    }
    public void CheckGameStat()
    {
        if(_Outs == _GameOverOutCount)
        {
        }

    }
    public void UpdateHrBonus()
    {
	    // Each bonus also advances the extra-ball count, so every third call earns an extra ball.
	    _HrBonus++;
		ForExtraballCount();

	}
	public void ForExtraballCount()
	{
		_ForExtraCount++;
		// The count goes 1, 2, 0: the first two bonuses light one indicator each and the third
		// clears them and earns an extra ball.
		_ForExtraCount = _ForExtraCount % 3;
		if(_ForExtraCount == 1)
		{
			// Needs at least two indicator objects in _ExtraEffectGameObject.
			_ExtraEffectGameObject[0].GetComponent<Renderer>().material = _Green;
		}
		else if(_ForExtraCount == 2)
		{
			_ExtraEffectGameObject[1].GetComponent<Renderer>().material = _Green;
		}
		else
		{
			_ExtraEffectGameObject[0].GetComponent<Renderer>().material = _Red;
			_ExtraEffectGameObject[1].GetComponent<Renderer>().material = _Red;
			_ExtraBall++;
		}
	}
    public void ResetHomeRun()
    {
        // Resets only the bonus; _HomeRun and the extra-ball progress stay as they are.
        _HrBonus = 1;
    }
    
}
