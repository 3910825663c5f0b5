using System;

namespace Dalmeno
{
    /// <summary>
    /// The level being played: runs its WaveManager each frame, brings the boss when the wave is
    /// ready for it, and ends the wave as won once everything is spawned, dead and gone.
    /// </summary>
    [Serializable]
    public class LevelEvent1
    {
        public WaveManager waveManager;
        public MetaLevel metaLevel;
        private bool _won;

        public LevelEvent1(MetaLevel metaLevel)
        {
            this.metaLevel = metaLevel;
            waveManager = new WaveManager(this);
        }

        public void Start(int wave)
        {
            _won = false;
            waveManager.ResetEnemyWave(wave);
        }

        public void Update()
        {
            waveManager.Update();
            if (waveManager.readyToSpawnBoss)
                waveManager.CreateBoss();
            if (!_won && isWaveWon)
            {
                _won = true;
                SK_Game.getinstance().CallWin();
            }
        }

        /// <summary>All queued, no boss to come or dying, no enemy and no enemy shot left, the hero standing.</summary>
        public bool isWaveWon
        {
            get
            {
                SK_Game game = SK_Game.getinstance();
                return waveManager.waveFinished && !waveManager.hasBoss && waveManager.bossDieAnimFinished
                    && game.enemyManager.numActive <= 0 && ((SK_AmmoManager)game.ammoManager).HasNoEnemyAmmoLeft()
                    && !game.hero.IsDead();
            }
        }

        public void Destroy()
        {
            waveManager.Destroy();
        }
    }
}
