using System.Collections.Generic;

public class Wave
{
    public bool alert;
    public List<Enemy> enemies;

    public Wave()
    {
        enemies = new List<Enemy>();
    }

    public Wave(GameJSON.Wave data)
    {
        alert = data.alert;
        enemies = new List<Enemy>();
        foreach (GameJSON.Wave.Enemy enemyData in data.enemies ?? new GameJSON.Wave.Enemy[0])
        {
            Enemy enemy = new Enemy(enemyData);
            enemy.level = enemyData.level;
            enemy.characteristic = (Enemy.Characteristic)enemyData.characteristic;
            enemy.traits = enemyData.traits;
            if (enemyData.loot != null)
                enemy.lootItem = new Loot(enemyData.loot);
            enemies.Add(enemy);
        }
    }

    public Wave(List<Enemy> enemies)
    {
        this.enemies = enemies;
    }
}
