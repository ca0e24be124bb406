// Plays the engine's part: makes the prefabs and the map, calls Map's Start, prints the scene.
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Usage: size water snow_height tree_density [seed]
/// </summary>
public static class Program
{
    //bloco com o nome e o tag do prefab
    public static GameObject prefab(string name)
    {
        return new GameObject(name) { tag = name };
    }

    //rocha com o StackObj que aponta para os blocos
    public static GameObject rock()
    {
        GameObject pedra = prefab("pedra");
        StackObj s = pedra.AddComponent<StackObj>();
        s.terra = prefab("terra");
        s.agua = prefab("agua");
        s.grama = prefab("grama");
        s.arvore = prefab("arvore");
        s.neve = prefab("neve");
        s.arvore_neve = prefab("arvore_neve");
        return pedra;
    }

    public static void Main(string[] args)
    {
        if (args.Length > 4) Random.InitState(int.Parse(args[4]));

        GameObject pedra = rock();
        Map map = new GameObject("map").AddComponent<Map>();
        map.size = int.Parse(args[0]);
        map.water = int.Parse(args[1]);
        map.snow_height = int.Parse(args[2]);
        map.tree_density = float.Parse(args[3], CultureInfo.InvariantCulture);
        map.stack = pedra;

        //o engine chama Start
        typeof(Map).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map, null);

        foreach (GameObject g in Object.FindObjectsOfType<GameObject>())
        {
            Vector3 p = g.transform.position;
            System.Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} ({1}, {2}, {3})", g.name, p.x, p.y, p.z));
        }
    }
}
