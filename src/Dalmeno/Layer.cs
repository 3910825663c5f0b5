using System;
using System.Collections.Generic;

namespace Dalmeno
{
    /// <summary>
    /// A game layer: its clip holds the effects below the actors, the actors, and the effects
    /// above them; it keeps each team's collision circles.
    /// </summary>
    [Serializable]
    public class Layer
    {
        public MetaLayer metaLayer;
        public MovieClip container = new MovieClip();
        private MovieClip _below = new MovieClip();
        private MovieClip _actors = new MovieClip();
        private MovieClip _above = new MovieClip();
        private Dictionary<int, CircleArray> _teams = new Dictionary<int, CircleArray>();

        public Layer()
        {
            metaLayer = new MetaLayer(this);
            container.addChild(_below);
            container.addChild(_actors);
            container.addChild(_above);
        }

        /// <summary>The pointer in layer coordinates.</summary>
        public Point mousePosOnLayer
        {
            get { return container.globalToLocal(KeyManager.GetMousePos()); }
        }

        public void AddActor(Actor actor)
        {
            _actors.addChild(actor.animationContainer);
        }

        /// <summary>The clip of the effects above (GameEffectContainerId.ABOVE) or below the actors.</summary>
        public DisplayObjectContainer GetFxContainer(bool above)
        {
            return above ? _above : _below;
        }

        public DisplayObjectContainer GetEnemyContainer()
        {
            return _actors;
        }

        public void AddTeamCollision(CircleCollision c, int team)
        {
            GetRefCollisionOfTeam(team).Push(c);
        }

        public void RemoveTeamCollision(CircleCollision c, int team)
        {
            GetRefCollisionOfTeam(team).Remove(c);
        }

        /// <summary>The live list of the team's circles (an empty one for a team with none).</summary>
        public CircleArray GetRefCollisionOfTeam(float team)
        {
            CircleArray list;
            if (!_teams.TryGetValue((int)team, out list))
            {
                list = new CircleArray();
                _teams[(int)team] = list;
            }
            return list;
        }
    }
}
