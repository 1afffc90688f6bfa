using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps recycled copies of prefabs so they can be handed out again instead of being made anew.
/// </summary>
public static class PoolingManager
{
    private static Dictionary<GameObject, GameObject> s_PrefabOfCopy = new Dictionary<GameObject, GameObject>();
    private static Dictionary<GameObject, Stack<GameObject>> s_Recycled = new Dictionary<GameObject, Stack<GameObject>>();

    /// <summary>
    /// Hands out a recycled copy of the prefab, active again, or makes a new one.
    /// </summary>
    public static GameObject Create(GameObject prefab)
    {
        Stack<GameObject> recycled;
        if (s_Recycled.TryGetValue(prefab, out recycled) && recycled.Count > 0)
        {
            GameObject reused = recycled.Pop();
            reused.SetActiveRecursively(true);
            return reused;
        }

        GameObject copy = Object.Instantiate(prefab) as GameObject;
        s_PrefabOfCopy[copy] = prefab;
        return copy;
    }

    public static GameObject Create(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        GameObject copy = Create(prefab);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    /// <summary>
    /// Deactivates the copy and keeps it for its prefab. A copy recycled twice is kept once.
    /// </summary>
    public static void Recycle(GameObject copy)
    {
        copy.SetActiveRecursively(false);

        GameObject prefab;
        if (s_PrefabOfCopy.TryGetValue(copy, out prefab))
        {
            if (!s_Recycled.ContainsKey(prefab))
            {
                s_Recycled[prefab] = new Stack<GameObject>();
            }
            if (!s_Recycled[prefab].Contains(copy))
            {
                s_Recycled[prefab].Push(copy);
            }
        }
    }
}
