/*
 * Loads the FlashManager prefab from Resources and instantiates it once at start.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class InitGame : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        UnityEngine.GameObject prefab = (UnityEngine.GameObject)Resources.Load("FlashManager");
        Instantiate(prefab);
    }
}
