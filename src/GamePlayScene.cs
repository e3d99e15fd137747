/*
 * GamePlayScene derives from Scene and adds no members, so everything it does comes from Scene.
 */
using UnityEngine;

public class GamePlayScene : Scene
{

}
