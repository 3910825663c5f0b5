using System;

namespace Dalmeno
{
    /// <summary>
    /// One step of a wave: it waits its time (frames from the wave's start, counted at game speed),
    /// then starts and does its work (spawn enemies, call back, show a dialog) and is finished.
    /// </summary>
    [Serializable]
    public class EnemyCreator
    {
        /// <summary>How far right of the view new enemies appear, just off the screen (placeholder value).</summary>
        public static int SPAWN_X_OFFSET = 50;

        private double _wait;
        private Action _action;
        private bool _hasStartedWave;
        private bool _hasFinishedWave;

        public EnemyCreator(int time, Action action)
        {
            _wait = time;
            _action = action;
        }

        public void Update()
        {
            if (_hasFinishedWave) return;
            _wait -= SK_Game.getinstance().speedManager.GetSpeed();
            if (_wait > 0) return;
            _hasStartedWave = true;
            _hasFinishedWave = true;
            _action();
        }

        public void onDestroy()
        {
            _action = null;
        }

        public bool hasStartedWave
        {
            get { return _hasStartedWave; }
        }

        public bool hasFinishedWave
        {
            get { return _hasFinishedWave; }
        }

        /// <summary>An enemy of the model at (x, y), of the wave being fought; null for no model.</summary>
        public static Enemy CreateEnemyFromModel(ModelEnemy model, int x, int y)
        {
            if (model == null || model.isNull) return null;
            SK_Game game = SK_Game.getinstance();
            SK_EnemyManager enemyManager = (SK_EnemyManager)game.enemyManager;
            MetaMKActor meta = enemyManager.CreateEnemyFromId(model, x, y, game.levelEvent1.waveManager.wave);
            return enemyManager.CreateActor(meta) as Enemy;
        }

        /// <summary>An enemy of the model just right of the view, in the lane the enemy manager gives it.</summary>
        public static Enemy CreateEnemyAtRight(ModelEnemy model)
        {
            if (model == null || model.isNull) return null;
            SK_Game game = SK_Game.getinstance();
            int x = (int)game.camera.GetXRightBorder(game.actionLayer) + SPAWN_X_OFFSET;
            return CreateEnemyFromModel(model, x, ((SK_EnemyManager)game.enemyManager).GetSpotYForEnemy(model));
        }
    }
}
