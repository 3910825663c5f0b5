using System;

namespace Dalmeno
{
    /// <summary>Queues a wave's steps (EnemyCreator) on its WaveManager, each at a time from the wave's start.</summary>
    [Serializable]
    public class WaveCreator
    {
        /// <summary>Enemies of a medium burst (placeholder value).</summary>
        public static int MEDIUM_BURST_SIZE = 3;

        private WaveManager _waveManager;

        public WaveCreator(WaveManager waveManager)
        {
            _waveManager = waveManager;
        }

        private EnemyCreator Add(int time, Action action)
        {
            EnemyCreator creator = new EnemyCreator(time, action);
            _waveManager.AddCreators(creator);
            return creator;
        }

        /// <summary>One enemy the wave manager picks, at the time.</summary>
        public EnemyCreator CreateRandomSingleEnemy(int time)
        {
            return Add(time, delegate
            {
                EnemyCreator.CreateEnemyAtRight(_waveManager.PickEnemyAtRandom(false));
            });
        }

        /// <summary>A few enemies of the burst group at once (none when the wave has no burst enemy).</summary>
        public void CreateMediumBurst(int time)
        {
            Add(time, delegate
            {
                for (int i = 0; i < MEDIUM_BURST_SIZE; i++)
                    EnemyCreator.CreateEnemyAtRight(_waveManager.PickEnemyAtRandom(true));
            });
        }

        public void CreateCallback(int time, Callback c)
        {
            Add(time, delegate { c.DoCallback(); });
        }

        /// <summary>The dialog (and the new enemy, if any) on the new-enemy screen.</summary>
        public void CreateDialog(int time, MetaDialog dialog, ModelEnemy modelEnemy)
        {
            Add(time, delegate { SK_ScreenManager.ShowNewEnemyScreen(dialog, modelEnemy); });
        }

        /// <summary>A column of nbEnemy enemies of the model just right of the view, from startY down every gapY.</summary>
        public void CreateWallEnemy(int time, ModelEnemy model, int startY, int nbEnemy, int gapY)
        {
            Add(time, delegate
            {
                SK_Game game = SK_Game.getinstance();
                int x = (int)game.camera.GetXRightBorder(game.actionLayer) + EnemyCreator.SPAWN_X_OFFSET;
                for (int i = 0; i < nbEnemy; i++)
                    EnemyCreator.CreateEnemyFromModel(model, x, startY + i * gapY);
            });
        }
    }
}
