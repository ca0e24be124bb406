using UnityEngine;
using LibNoise.Unity.Operator;
using System.Xml.Serialization;


/// <summary>
/// This class will contain a stack of cubes (like a column)
/// </summary>
public class StackObj : MonoBehaviour {

    //useful numbers
    public int height, water;
    /// <summary>
    /// Compared against Random.value in [0,1] once per top block.
    /// </summary>
    public float tree_density;
    /// <summary>
    /// A column whose height is at or below this gets grass; a taller one gets snow.
    /// </summary>
    public int snow_height;

    //Static GameObjects
    public GameObject pedra,terra,agua,agua_top,grama,arvore,arvore_neve,neve;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    //INITIALIZE ROCKS
    public void Initialize (int h,int s, int w, float tree)
    {
        height = h;
        snow_height = s;
        water = w;
        tree_density = tree;
        //create the rocks at the right positions
        geraCubos();
    }

    //setters
    public void SetWater(int w)
    {
        water = w;
    }
    public void SetTree(float t)
    {
        tree_density = t;
    }
    public void SetHeight(int h)
    {
        height = h;
    }

    //gera cubos para esta stack -> working
    public void geraCubos()
    {
        // Starts from this object's own position, so x and z come from where the stack was placed.
        Vector3 pos = this.transform.position;
        int i;
        //toda a stack esta para cima do mar
        if (height >= water) //mais
        {
            for (i = 1; i < height; i++)
            {
                pos.y = i;

                if (height <= snow_height)//low lands
                {
                    if (i >= height - 1) //top level
                    {
                        //instantiate grass
                        Instantiate(grama, pos, Quaternion.identity);

                        //instantiate tree
                        if(Random.value <= tree_density)
                        {
                            pos.y = pos.y + 1;
                            Instantiate(arvore, pos, Quaternion.identity);
                        }
                        // The top layer is the last one in the loop, so returning here skips
                        // nothing. It also keeps the tree's raised pos.y from leaking into later
                        // layers.
                        return; //didnt need to go all the way down
                    }
                    else //cima
                    {
                        //instantiate earth
                        Instantiate(terra, pos, Quaternion.identity);
                    }
                }
                else //high lands (snow lands)
                {
                    if (i >= height - 1) //top level
                    {
                        //instantiate snow
                        Instantiate(neve, pos, Quaternion.identity);

                        //instantiate snow tree
                        if (Random.value <= tree_density)
                        {
                            pos.y = pos.y + 1;
                            Instantiate(arvore_neve, pos, Quaternion.identity);
                        }
                        return; //didnt need to go all the way down
                    }
                    else //cima
                    {
                        Instantiate(terra, pos, Quaternion.identity);
                    }
                }


            }
        }
        else //menos -> WATER MODE!
        {
            // When the height is below the water level, earth fills up to height-1 and water fills
            // from height up to water-1. No agua_top is placed.
            for (i = 1; i < water; i++)
            {
                pos.y = i;

                if(i < height)
                {
                    Instantiate(terra, pos, Quaternion.identity);
                }
                else
                {
                    Instantiate(agua, pos, Quaternion.identity);
                }

                
            }
        }

        



    } //fim da geraCubos
}
