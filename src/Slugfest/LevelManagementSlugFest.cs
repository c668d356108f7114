/*
 * Tracks a shared health value that other scripts raise or lower through the static instance, and
 * fires the game-over event once when that value drops to zero or below.
 */
using UnityEngine;

namespace Slugfest
{
    public class LevelManagementSlugFest : MonoBehaviour
    {
        public static LevelManagementSlugFest instance;
        private bool mbGameOver = false;
        public float _TotalHealthRest = 1;
        public float _MaxHealth = 1;
        void Start()
        {
            instance = this;
        }
        /// <summary>
        /// pIncrese true adds pHealthReduce and false subtracts it; for example, 1 minus 0.4 three
        /// times gives -0.2, which is clamped to 0 and triggers game over, and mbGameOver stops
        /// later drops from triggering it again.
        /// </summary>
        public void HealthBarIncreseDecrese(float pHealthReduce, bool pIncrese)
        {

            switch (pIncrese)
            {
                case false:
                    _TotalHealthRest -= pHealthReduce;
                    break;
                case true:
                    _TotalHealthRest += pHealthReduce;
                    break;
                default:
                    break;
            }

            if (_TotalHealthRest <= 0 && mbGameOver == false)
            {
                _TotalHealthRest = 0;
                EventManagerSlugFest.instance.GameOverTrigger();

                mbGameOver = true;
            }
        }

        private void GameOverLastPitch()
        {

        }
    }
}
