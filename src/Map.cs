using UnityEngine;

/// <summary>
/// Builds the map: one stack for each point of a size by size grid.
/// </summary>
public class Map : MonoBehaviour
{
    public int size, water, snow_height;
    public float tree_density;

    //rock prefab with a StackObj
    public GameObject stack;

    // Use this for initialization
    void Start()
    {
        for (int x = 0; x < size; x++)
        {
            for (int z = 0; z < size; z++)
            {
                //height aleatorio como em Stack.generateRandomHeight
                GameObject s = Instantiate(stack, new Vector3(x, 0, z), Quaternion.identity);
                s.GetComponent<StackObj>().Initialize(Random.Range(1, 10), snow_height, water, tree_density);
            }
        }
    }
}
