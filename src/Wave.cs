using System.Collections.Generic;

public class Wave
{
    public bool alert;
    public List<Enemy> enemies;

    public Wave()
    {
    }

    public Wave(GameJSON.Wave data)
    {
    }

    public Wave(List<Enemy> enemies)
    {
    }
}
