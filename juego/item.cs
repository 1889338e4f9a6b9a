/*
 * Public fields, set in the Unity inspector, describe one item, and Start does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class item : MonoBehaviour
{
    public int Codigo;
    public string Tipo;
    public string Nombre;
    public int Size;
    public string Desc;
    public int Vence;

    public virtual void Start()
    {
    }
}
