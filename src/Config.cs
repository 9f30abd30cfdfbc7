/*
 * Holds global static settings that other scripts read: the platform name and an accessibility
 * flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Config : MonoBehaviour
{
    public static string plataforma = "pc";
    public static int acessibilidade;

    public Config()
    {
    }
}
