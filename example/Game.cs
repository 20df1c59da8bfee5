// The engine's part of the game: it makes each scene's objects (there are no scene files and no art),
// loads MenuScene, runs frames from the keys typed on standard input and prints one line of the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        Console.WriteLine(Start());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Type(line));
        }
    }

    public static string Start()
    {
        Engine.Run(Build, "MenuScene");
        return Screen();
    }

    // Keys named on the line are held for its frames (1 unless it ends with a number) and released after.
    public static string Type(string line)
    {
        var keys = new List<KeyCode>();
        int frames = 1;
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (int.TryParse(word, out int number)) frames = number;
            else if (Enum.IsDefined(typeof(KeyCode), word)) keys.Add(Enum.Parse<KeyCode>(word));
            else return "not a key: " + word;
        }
        for (int frame = 0; frame < frames && !Engine.quit; frame++)
        {
            Engine.Frame(keys.ToArray(), frame == 0);
        }
        return Engine.quit ? "quit" : Screen();
    }

    static string Screen()
    {
        string scene = SceneManager.GetActiveScene().name;
        switch (scene)
        {
            case "MenuScene":
                return $"{scene} StartText={Lit("StartText")} ExitText={Lit("ExitText")}";
            case "GameScene":
                return $"{scene} player={GameObject.Find("player").transform.position} hp={Hp("playerHp")}"
                    + $" enemy={GameObject.Find("enemy").transform.position} hp={Hp("enemyHp")}"
                    + $" shots={Count<bullet>()} enemyShots={Count<enemy_bullet>()}";
            default:
                return scene;
        }
    }

    static string Lit(string text) =>
        GameObject.Find(text).GetComponent<Renderer>().material.GetColor("_EmissionColor").Equals(Color.clear) ? "unlit" : "lit";

    static string Hp(string bar) =>
        GameObject.Find(bar).GetComponent<Image>().fillAmount.ToString("F2", CultureInfo.InvariantCulture);

    static int Count<T>() => Engine.objects.Count(o => o.GetComponent<T>() != null);

    static void Build(string scene)
    {
        switch (scene)
        {
            case "MenuScene":
                new GameObject("StartText").AddComponent<Renderer>().gameObject.AddComponent<StartText>();
                new GameObject("ExitText").AddComponent<Renderer>().gameObject.AddComponent<ExitText>();
                new GameObject("MenuDirector").AddComponent<MenuDirector>();
                break;
            case "GameScene":
                // The player's local -y is world +z, its local +z world -x and its local +x world +y.
                Transform player = Body("player", 2, new Vector3(0, 0, -10)).AddComponent<player>().transform;
                player.right = new Vector3(0, 1, 0);
                player.up = new Vector3(0, 0, -1);
                player.forward = new Vector3(-1, 0, 0);
                // The enemy is turned half round.
                Transform enemy = Body("enemy", 2, new Vector3(0, 0, 20)).AddComponent<enemy>().transform;
                enemy.right = new Vector3(-1, 0, 0);
                enemy.forward = new Vector3(0, 0, -1);
                new GameObject("playerHp").AddComponent<Image>();
                new GameObject("enemyHp").AddComponent<Image>();
                new GameObject("GameDirector").AddComponent<GameDirector>();
                new GameObject("bulletGenerator").AddComponent<bulletGenerator>().bulletPrefab = Shot<bullet>("bullet");
                new GameObject("enemy_bulletGenerator").AddComponent<enemy_bulletGenerator>().enemy_bulletPrefab =
                    Shot<enemy_bullet>("enemy_bullet");
                break;
            case "WinScene":
                new GameObject("WinDirector").AddComponent<WinDirector>();
                break;
            case "LoseScene":
                new GameObject("LoseDirector").AddComponent<LoseDirector>();
                break;
        }
    }

    static GameObject Body(string name, float radius, Vector3 position)
    {
        var body = new GameObject(name) { tag = name };
        body.AddComponent<Collider>().radius = radius;
        body.transform.position = position;
        return body;
    }

    // A prefab: kept out of the scene. A shot's local -y is world +z and its local +x world +x.
    static GameObject Shot<T>(string name) where T : MonoBehaviour, new()
    {
        var shot = new GameObject(name);
        shot.AddComponent<Collider>().radius = 0.5f;
        shot.AddComponent<T>();
        shot.transform.up = new Vector3(0, 0, -1);
        shot.transform.forward = new Vector3(0, 1, 0);
        shot.SetActive(false);
        return shot;
    }
}
