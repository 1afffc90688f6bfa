/*
 * One in-app product with its Android and iOS IDs, name, managed flag and bought callback.
 */
using UnityEngine;
using System.Security.Cryptography;

public delegate void InAppBoughtFunction();

public class AVInAppID
{
    public string AndroidID;

    public string iOSID;

    public string Name;

    public bool Managed;

    public InAppBoughtFunction OnBought;
}
