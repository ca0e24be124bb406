using UnityEngine;
using System.Collections;
using LibNoise.Unity.Operator;
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// STACK CLASS!
/// </summary>
public class Stack : MonoBehaviour
{

    //information attributes.
    public Cube[] cubos; //information about the cubes within THIS stack
    public int x;
	public int y;
 	public int height;
    public int water;
    public float tree_density;
 	private int pointer;

    //game objects with predefined prefabs
    private GameObject pedra;
    private GameObject terra;
    private GameObject agua;
    private GameObject grama;
    private GameObject arvore;

    //spawning position of the game objects
    private Vector3 pos;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    //gera um height aleatorio
    public void generateRandomHeight()
    {
        height = Random.Range(1, 10);
    }

    //coloca o height
    public void setHeight(int h)
    {
        height = h;
    }
    


    //inicializa as variaveis do stack
    public void inicializa(int X, int Y, int h)
    {
        x = X;
        y = Y;
        height = h;

    }

    //gera cubos versao primeira
    public void geraCubos()
    {
        // One entry per layer. Layer 0 is the bottom and index height-1 is the top; a height of 0
        // gives an empty array, and a negative height throws.
        cubos = new Cube[height];
        for (int i = 0; i < height; i++)
        {
            cubos[i] = new Cube();
            // Only the last index gets type 2; every layer below it gets type 1.
            if (height - i == 1) //top cube
            {
                cubos[i].initialize(x,y,i,2);
            }
            else
            {
                cubos[i].initialize(x, y, i,1);
            }
        }


        

    }

    //inicializa as variaveis do stack 2
    public void inicializa2(int X, int Y, int h, int w,float tree)
    {
        // The grid's Y becomes world Z, because world Y is the vertical axis in Unity. The column
        // starts at ground level 0.
        pos.x = X;
        pos.y = 0;
        pos.z = Y;
       
        height = h;
        water = w;
        //the prefab objects for the stack
        pedra = GameObject.FindGameObjectWithTag("pedra");
        terra = GameObject.FindGameObjectWithTag("chao");
        agua = GameObject.FindGameObjectWithTag("agua");
        grama = GameObject.FindGameObjectWithTag("grama");
        //tree prefab
        arvore = GameObject.FindGameObjectWithTag("arvore");

        tree_density = tree; //density of the tree spawning

        
    }

    //inicializa as variaveis do stack 3 with cubes list
    public void inicializa3(int X, int Y, int h, int w, float tree, GameObject[] obj)
    {
        pos.x = X;
        pos.y = 0;
        pos.z = Y;

        height = h;
        water = w;
        //the prefab objects for the stack
        pedra = obj[0];
        terra = obj[1];
        agua = obj[2];
        grama = obj[3];

        //tree prefab
        arvore = obj[4];

        tree_density = tree; //density of the tree spawning

    }

    //inicializa as variaveis do stack 4 (without pedra)
    public void inicializa4(int X, int Y, int h, int w, float tree)
    {
        // No prefabs are assigned here, so geraCubos2 would instantiate nulls unless they are set
        // some other way.
        pos.x = X;
        pos.y = 0;
        pos.z = Y;

        height = h;
        water = w;


        tree_density = tree; //density of the tree spawning


    }

    //gera cubos versao segunda
    public void geraCubos2()
    {
        //ninguem pode estar mais baixo que as pedras
        Instantiate(pedra, pos, Quaternion.identity);

        // Stone always sits at y 0, so both loops start at 1.
        int i;
        //toda a stack esta para cima do mar
        if (height >= water) //mais
        {
            // Land column: layers 1 to height-1 are filled. For height 5 that is earth at 1 to 3
            // and grass at 4; for a height of 1 or less, only the stone is placed.
            for (i = 1; i < height; i++)
            {
                pos.y = i;

                // The >= also catches i == height-1, which is the single top layer.
                if (i >= height - 1) //top level
                {
                    Instantiate(grama, pos, Quaternion.identity);

                    //PLANTAR ARVORES AQUI!!!
                    if (Random.value <= tree_density)
                    {
                        // This lifts the tree onto the grass block. pos is a field, so the offset
                        // stays in it after the loop.
                        pos.y = pos.y + 0.8f;
                        Instantiate(arvore, pos, Quaternion.identity);
                    }

                }
                else //cima
                {
                    Instantiate(terra, pos, Quaternion.identity);
                }


            }
        }
        else //menos
        {
            // Underwater column: fill up to water-1, with earth below height and water above it.
            // For height 2 and water 5 that is earth at 1 and water at 2 to 4.
            for (i = 1; i < water; i++)
            {
                pos.y = i;

                if (i < height)
                {
                    Instantiate(terra, pos, Quaternion.identity);
                }
                else
                {
                    Instantiate(agua, pos, Quaternion.identity);
                }



            }
        }



    }

    //gera cubos versao primitives
    public void geraCubos3()
    {
        //ninguem pode estar mais baixo que as pedras
        GameObject p = GameObject.CreatePrimitive(PrimitiveType.Cube);
        p.transform.position = pos;



        int i;
        //toda a stack esta para cima do mar
        if (height >= water) //mais
        {
            // Same layering as geraCubos2, but built from plain primitives with no prefabs.
            for (i = 1; i < height; i++)
            {
                pos.y = i;

                if (i >= height - 1) //top level
                {
                    GameObject g1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    g1.transform.position = pos;

                    //PLANTAR ARVORES AQUI!!!
                    if (Random.value <= tree_density)
                    {
                        // The sphere shares the top cube's position without any vertical offset.
                        GameObject g2 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                        g2.transform.position = pos;
                    }

                }
                else //cima
                {
                    GameObject t = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    t.transform.position = pos;
                }


            }
        }
        else //menos
        {
            // Underwater columns only go up to height-1 here, so no water layer is built.
            for (i = 1; i < height; i++)
            {
                pos.y = i;

                {
                    GameObject a = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    a.transform.position = pos;
                }


            }
        }



    }








}
