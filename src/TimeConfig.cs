/// <summary>
/// Named compile-time constants grouped by prefix, such as SPERATE_, LONG_, WAIT_, LAB_CAMERA_,
/// PUZZLE_ and DAMAGETEXT_. All are float except numOfFakePuzzleGem and NUM_ALLOWED_TARGET, which
/// are int. const values are copied into the code that uses them when it is compiled, so a change
/// reaches other assemblies only after they are rebuilt. LARGESKILL_Y_OFFSET is static readonly
/// instead, so it is read at run time.
/// </summary>
public static class TimeConfig {
    public const float PLAYERATTACK_FLYINGTIME = 0.3f;
    public const float ENEMYATTACK_FLYINGTIME = 0.3f;
    public const float BEFOREDIETIME = 1f;
    public const float SPERATE_EATGEM = 0.33f;
    public const float SPERATE_ENEMYATTACK = 0.2f;
    public const float SPERATE_PLAYERATTACK = 0.2f;
    public const float SPERATE_SHAKE = 0.03f;
    public const float SPERATE_COMBO = 0.4f;
    public const float SPERATE_ENEMYDISAPPEAR = 0.3f;
    public const float LONG_ENEMYFLASHBEFOREATTACK = 0.05f;
    public const float LONG_PLAYERMONSTERATTACKFLASH = 0.15f;
    public const float LONG_JUMPNDICATE = 0.46f;
    public const float LONG_ENDHPEFFECT = 0.2f;
    public const float LONG_SKILLEFFECT = 0.5f;
    public const float LONG_GETMONEYTIME = 0.5f;
    public const float LONG_GETITEMTIME = 0.75f;
    public const float LONG_ITEMANIMATION = 3f;
    public const float LOND_DISPLAYDAMAGERISINGTIME = 0.5f;
    public const float LOND_HPCHNAGEPAHSEINOUT = 0.3f;
    public const float LOND_HPCHNAGESCALING = 0.46f;
    public const float WAIT_STARTENEMYATTACK = 0.1f;
    public const float WAIT_ENDENEMYATTACK = 0.2f;
    public const float WAIT_STARTPLAYERATTACK = 0.05f;
    public const float WAIT_ENDPLAYERATTACK = 0.2f;
    public const float LONG_ENEMYAPPEAR = 1f;
    public const float FACTOR_ENEMYROUNDFLASH = 0.4f;
    public const float LAB_CAMERA_LOOKDOWN_ANGLE = 10f;
    public const float LAB_CAMERA_STARTX = -10f;
    public const float LAB_CAMERA_STARTY = 10f;
    public const float LAB_CAMERA_STARTZ = 3.2845f;
    public const float LAB_CAMERAHEIGHT = 2f;
    public const float FLOOR_STARTY = 8f;
    public const float TUNNEL_HEIGHT = 4.993573f;
    public const float TUNNEL_WIDTH = 11.641446f;
    public const float TUNNEL_DEPTH = 11.641446f;
    public const float ROAD_DEPTH = 100f;
    public const float TOWER_XDIFFERENCE = 6.9259257f;
    public const float TOWER_DISAPPEARZ = 11.67291f;
    public const float PUZZLE_INACTIVEMASK_TODARKTIME = 0.3f;
    public const float PUZZLE_INACTIVEMASK_TOLIGHTTIME = 0.3f;
    public const float PUZZLE_INACTIVEMASK_TRANSPARENCY = 0.3f;
    public const float FAKE_PUZZLE_GEM_ROTATION_SPEED = 2160f;
    public const int numOfFakePuzzleGem = 7;
    public const float PUZZLE_GEM_MOVE_DOWN_ACCELERATION = 5f;
    public const float COMBOTEXT_TWINKLE_RATE = 0.02f;
    public const float TIMEBAR_BEFORESTARTTIME = 1f;
    public const float TIMEBAR_COUNTDOWNTIME = 5f;
    public const float LARGESKILL_PARTICLE_INTERVAL = 0.15f;
    public const float LARGESKILL_Z_DISPERSE_DISTANCE = 2f;
    public const float ENEMY_DISTANCE_FROM_CAMERA = 5f;
    public const float DAMAGETEXT_TRAVELTIME = 0.55f;
    public const float DAMAGETEXT_STOPTIME = 0.5f;
    public const float DAMAGETEXT_PHASEOUTTIME = 0.3f;
    public const float DAMAGETEXT_XDISPLACEMENT = 0.4f;
    public const float DAMAGETEXT_YDISPLACEMENT = 3.5f;
    public const int NUM_ALLOWED_TARGET = 1;
    public static readonly float LARGESKILL_Y_OFFSET = 0;
}
