/*
 * Runs the Stack, StackObj and Map builders and checks what they put into the one static scene
 * list that every new GameObject joins. The added helper counts the scene before an action and
 * skips that many entries afterwards, because the list only grows in creation order and keeps
 * every object from earlier tests. The built helper turns those objects into "prefab x y z"
 * strings, without the "(Clone)" suffix, so expectations can be written as plain text.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Tests share the one scene of the stand-in.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StackTests
{
    // The objects that action adds to the scene.
    static GameObject[] added(Action action)
    {
        int before = UnityEngine.Object.FindObjectsOfType<GameObject>().Length;
        action();
        // Skip works only because new objects are appended at the end and nothing is removed from
        // the scene.
        return UnityEngine.Object.FindObjectsOfType<GameObject>().Skip(before).ToArray();
    }

    // The same, as "prefab x y z".
    static string[] built(Action action)
    {
        return added(action).Select(g => $"{g.name.Replace("(Clone)", "")} {g.transform.position.x} {g.transform.position.y} {g.transform.position.z}").ToArray();
    }

    [Fact]
    public void GeraCubosTypesTheLayers()
    {
        Stack s = new GameObject("s").AddComponent<Stack>();
        s.inicializa(2, 3, 3);
        s.geraCubos();
        Assert.Equal(new[] { "2 3 0 1", "2 3 1 1", "2 3 2 2" }, s.cubos.Select(c => $"{c.x} {c.y} {c.layer} {c.type}"));

        s.setHeight(0);
        s.geraCubos();
        Assert.Empty(s.cubos);
        s.setHeight(-1);
        // A negative height is expected to throw OverflowException rather than yield an empty
        // list.
        Assert.Throws<OverflowException>(() => s.geraCubos());
    }

    [Fact]
    public void GeraCubos2BuildsLandAndWaterColumns()
    {
        GameObject[] obj = { Program.prefab("pedra"), Program.prefab("chao"), Program.prefab("agua"), Program.prefab("grama"), Program.prefab("arvore") };
        Stack s = new GameObject("s").AddComponent<Stack>();

        s.inicializa3(1, 2, 4, 2, 1, obj);
        Assert.Equal(new[] { "pedra 1 0 2", "chao 1 1 2", "chao 1 2 2", "grama 1 3 2", "arvore 1 3.8 2" }, built(s.geraCubos2));

        s.inicializa3(1, 2, 2, 4, 1, obj);
        // With height 2 under water 4, water is expected to fill y 2 and 3, and no tree is
        // expected.
        Assert.Equal(new[] { "pedra 1 0 2", "chao 1 1 2", "agua 1 2 2", "agua 1 3 2" }, built(s.geraCubos2));
    }

    [Fact]
    public void Inicializa2FindsThePrefabsByTag()
    {
        // The prefab helper sets the tag equal to the name, so inicializa2 can find each prefab by
        // its tag.
        foreach (string tag in new[] { "pedra", "chao", "agua", "grama", "arvore" }) Program.prefab(tag);
        Stack s = new GameObject("s").AddComponent<Stack>();
        s.inicializa2(0, 0, 3, 1, 1);
        Assert.Equal(new[] { "pedra 0 0 0", "chao 0 1 0", "grama 0 2 0", "arvore 0 2.8 0" }, built(s.geraCubos2));
    }

    [Fact]
    public void GeraCubos3BuildsPrimitives()
    {
        Stack s = new GameObject("s").AddComponent<Stack>();
        s.inicializa4(5, 6, 3, 1, 1);
        Assert.Equal(new[] { "Cube 5 0 6", "Cube 5 1 6", "Cube 5 2 6", "Sphere 5 2 6" }, built(s.geraCubos3));

        // under the water line only height-1 cubes stand on the stone, and no water
        s.inicializa4(5, 6, 3, 5, 1);
        Assert.Equal(3, built(s.geraCubos3).Length);
    }

    [Fact]
    public void StackObjBuildsGrassSnowAndWater()
    {
        GameObject pedra = Program.rock();
        // Instantiate gives each copied component the clone as its owner, so this StackObj builds
        // at (7, 0, 8).
        StackObj s = UnityEngine.Object.Instantiate(pedra, new Vector3(7, 0, 8), Quaternion.identity).GetComponent<StackObj>();
        // Arguments follow Map's order (height, snow_height, water, tree_density): height 3 with
        // snow height 3 expects grass and a tree, while snow height 2 expects snow and a snowy
        // tree.
        Assert.Equal(new[] { "terra 7 1 8", "grama 7 2 8", "arvore 7 3 8" }, built(() => s.Initialize(3, 3, 2, 1)));
        Assert.Equal(new[] { "terra 7 1 8", "neve 7 2 8", "arvore_neve 7 3 8" }, built(() => s.Initialize(3, 2, 2, 1)));
        Assert.Equal(new[] { "terra 7 1 8", "agua 7 2 8" }, built(() => s.Initialize(2, 6, 3, 1)));
    }

    [Fact]
    public void MapStartBuildsOneStackAPoint()
    {
        Map map = new GameObject("map").AddComponent<Map>();
        map.size = 3;
        map.water = 4;
        map.snow_height = 6;
        map.tree_density = 0.5f;
        map.stack = Program.rock();
        // Start is private, so reflection calls it the way the engine would.
        GameObject[] objs = added(() => typeof(Map).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map, null));

        GameObject[] stacks = objs.Where(g => g.GetComponent<StackObj>() != null).ToArray();
        Assert.Equal(new[] { "0 0", "0 1", "0 2", "1 0", "1 1", "1 2", "2 0", "2 1", "2 2" },
            stacks.Select(g => $"{g.transform.position.x} {g.transform.position.z}"));
        foreach (GameObject g in stacks)
        {
            StackObj s = g.GetComponent<StackObj>();
            Vector3 p = g.transform.position;
            Assert.InRange(s.height, 1, 9);
            Assert.Equal((0f, 4, 6, 0.5f), (p.y, s.water, s.snow_height, s.tree_density));
            int blocks = objs.Count(b => b.transform.position.x == p.x && b.transform.position.z == p.z && b.transform.position.y > 0 && !b.name.StartsWith("arvore"));
            // Trees are excluded from the count: height 5 with water 4 expects 4 blocks, and
            // height 2 with water 4 expects 3.
            Assert.Equal(s.height >= s.water ? s.height - 1 : s.water - 1, blocks);
        }
    }
}
