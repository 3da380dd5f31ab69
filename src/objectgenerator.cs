using System;
using UnityEngine;
public class objectgenerator : MonoBehaviour
{
    public int counter;//counter to ITERATE through the time steps before object is generated
    public UnityEngine.GameObject[] cubes; //array to contain the prefabs of differet cube types
    public int range; //range on which the cubes should fall parallel to the player
    public int timeStep; // time which should occur before the cube should fall
    public objectgenerator()
    {
        range = 5;
        timeStep = 100;
    }
    // Use this for initialization
    public void Start()
    {
    }
    // Update is called once per frame
    public void Update()
    {
    }
    public void FixedUpdate()
    {
        // With timeStep 100, a cube spawns every 102 fixed steps: counter climbs from 0 to 101,
        // then resets.
        if (counter > timeStep)//if counter exceeds time steps
        {
            counter = 0;
            // Integer Random.Range excludes its max, so x lies in -range to range-1. An empty
            // cubes array throws here.
            Instantiate(cubes[UnityEngine.Random.Range(0, cubes.Length)], new Vector3(UnityEngine.Random.Range(-range, range), 0, 0), Quaternion.identity);//generate random cube types
        }
        else
        {
            counter++;
        }
    }
} //objectgenerator
