/*
 * Base for skills that start a player status, holding its turns and id.
 */
using UnityEngine;

public abstract class PlayerStatusActiveSkill : ActiveSkill {
	protected int _numOfTurn;
	protected int _id;
	
	//for classing
	public int _grouping;
}
