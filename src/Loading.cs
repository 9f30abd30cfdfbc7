/*
 * Picks one of three loading pictures at random in Start and draws it from the static logo method,
 * which other scripts call from OnGUI while a scene loads. Start must have run first so that
 * carregando holds the textures.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour
{
    public static int alt;
    public static int aux;
    public static Texture2D[] carregando = new Texture2D[3];
    public static int lar;
    public static int prop;
    public static int rand;

    public Loading()
    {
    }

    public static int logo()
    {
        // The 1024x768 rect is given in ScaledRect's 960x640 design units.
        GUI.DrawTexture(ScaledRect.scaledRect(0, 0, 1024, 768), carregando[rand]);
        return 1;
    }

    public virtual void Start()
    {
        float num = 1.66f;
        alt = Screen.height;
        lar = Screen.width;
        prop = (int) num;
        rand = UnityEngine.Random.Range(0, 3);
        carregando[0] = (Texture2D) Resources.Load("imagens/carregando/carregando1", typeof(Texture2D));
        carregando[1] = (Texture2D) Resources.Load("imagens/carregando/carregando2", typeof(Texture2D));
        carregando[2] = (Texture2D) Resources.Load("imagens/carregando/carregando3", typeof(Texture2D));
    }
}
