/*
 * Holds a static GameObject array; Start calls mostrar_pontos once and stores its integer result
 * in aux.
 */
using System;
using UnityEngine;

[Serializable]
public partial class acessibilidade : MonoBehaviour
{
    public static UnityEngine.GameObject[] pontos;
    public static int aux;

    public acessibilidade()
    {
    }

    public virtual void Start()
    {
        aux = mostrar_pontos();
    }

    public virtual void Update()
    {
    }
}
