/*
 * Holds the run's counters (score, home runs, outs, extra balls and the home-run bonus multiplier)
 * behind a static instance that other scripts call to change them. Each frame Update copies the
 * counters into their text meshes, so callers only need to change the numbers. The best score is
 * read from the PlayerPrefs key MaxScore at start and written back only when a higher one is
 * passed in.
 */
using UnityEngine;

namespace Slugfest
{
    /// <summary>
    /// Serializable, so each level's name, number, ball counts and ball transforms can be filled in
    /// through _LevelManager in the inspector.
    /// </summary>
    [System.Serializable]
    public class LevelManager
    {
        public string _LevelName;
        public int _LevelNo;
        public int _LevelBallCount;
        public int _LevelBallRest;
        public Transform[] _Ball;
    }

    public class ScoringSlugFest : MonoBehaviour
    {
        public LevelManager[] _LevelManager;
        public int _CurrentCount;

        public int _TotalScore;
        public int _Score;
        public int _MaxScore;
        public int _HomeRun;
        public int _Outs;
        public int _ExtraBall;

        public int _HrBonus = 1;

        public TextMesh _ScoreText;
        public TextMesh _HrBonusText;
        public TextMesh _ExtraBallsText;
        public TextMesh _OutsText;

        public Material _Red;
        public Material _Green;
        public GameObject[] _ExtraEffectGameObject;

        private int miForExtraCount;
        public int _GameOverOutCount = 10;
        public float  _TotalRestTime;
        public static ScoringSlugFest instance = null;

        void Start()
        {
            instance = this;
            // GetInt returns 0 for a key that was never saved, so the first run starts with a best
            // score of 0.
            _MaxScore = PlayerPrefs.GetInt("MaxScore");
        }

        void Update()
        {
            _ScoreText.text = _Score.ToString();
            _HrBonusText.text = _HrBonus.ToString() + "X";
            _ExtraBallsText.text = _ExtraBall.ToString();
            _OutsText.text = _Outs.ToString();

            CheckGameStat();
            _TotalRestTime = Time.time;

        }

        public void ScoreUpdate(int piScore)
        {
            _Score += piScore;

        }

        /// <summary>
        /// Compares against the stored value rather than _MaxScore and does not update _MaxScore;
        /// only a strictly greater piScore is saved.
        /// </summary>
        public void MaxScoreUpdate(int piScore)
        {
            if (PlayerPrefs.GetInt("MaxScore") < piScore)
            {
                PlayerPrefs.SetInt("MaxScore", piScore);
            }
        }

        public void HomeRunScoreUpdate(int piHomeRun)
        {
            _HomeRun += piHomeRun;

        }

        public void OutUpdate(int piOut)
        {
            _Outs += piOut;
        }

        public void CheckGameStat()
        {

        }

        /// <summary>
        /// Each bonus step also advances the extra-ball counter, and ResetHomeRun puts the
        /// multiplier back to 1 but leaves that counter as it is; for example, three calls raise
        /// _HrBonus from 1 to 4 and award one extra ball.
        /// </summary>
        public void UpdateHrBonus()
        {
            _HrBonus++;
            ForExtraballCount();
        }

        /// <summary>
        /// The counter goes 1, 2, 0. On 1 the first light turns green and on 2 the second; on 0 both
        /// lights turn red and an extra ball is awarded, so every third call gives one extra ball.
        /// </summary>
        public void ForExtraballCount()
        {
            miForExtraCount++;
            miForExtraCount = miForExtraCount % 3;
            if (miForExtraCount == 1)
            {
                _ExtraEffectGameObject[0].GetComponent<Renderer>().material = _Green;
            }
            else if (miForExtraCount == 2)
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
            _HrBonus = 1;
        }
    }
}
