/*
 * Plain data holder pairing a scenery GameObject with its speed, rotation and timer.
 */
using UnityEngine;

public class CarSceneryObject
{
    public CarSceneryObject(GameObject mesh)
    {
        Mesh = mesh;
    }
    
    public GameObject Mesh;
    
    public float Speed = 1f;
    
    public float Rotation = 0;
    
    public float Timer = 0;
}
