/*
 * Carries the per-actor combat state: hit points, own team, the team it targets, and an optional
 * behavior. Init runs the base setup first, then sets HP to 0, both teams to -1 and clears the
 * behavior, so a reused instance carries no earlier state.
 */
using System;

[Serializable]
public class MetaMKActor : MetaActor
{
	private int _hp;
	private int _team;
	private int _targetTeam;
	
	private MetaBehavior _metaBehavior;

	public MetaMKActor()
	{
	}
	
	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);

		_hp = 0;
		_team = -1;
		_targetTeam = -1;

		_metaBehavior = null;
	}

	// HP
	
	public int hp
	{
		get { return _hp; }
		set { _hp = value; }
	}

	// TEAM
	
	public int team
	{
		get { return _team; }
		set { _team = value; }
	}

	// TARGET TEAM
	
	public int targetTeam
	{
		get { return _targetTeam; }
		set { _targetTeam = value; }
	}

	// BEHAVIOR
	
	public MetaBehavior metaBehavior
	{
		get { return _metaBehavior; }
		set { _metaBehavior = value; }
	}
}
