/*
 * Static GUI layout math for a centred box that holds a column of buttons, plus setters that store
 * the start location or the building number in PlayerPrefs. gui_center_box and pos_button need the
 * same record count for the buttons to line up with the box.
 */
using System;
using UnityEngine;

[Serializable]
public class Util : MonoBehaviour
{
    public static int altura_botao = 30;
    public static int altura_titulo = 40;
    public static int borda_inf = 5;
    public static int espacamento_botao = 5;

    public Util()
    {
    }

    public static int gui_center_box(string titulo, int lar, int registros)
    {
        GUI.Box(new Rect((float) ((Screen.width / 2) - (lar / 2)), (float) ((Screen.height / 2) - ((registros * (altura_botao / 2)) + (altura_titulo / 3))), (float) lar, (float) (((registros * altura_botao) + altura_titulo) + borda_inf)), new GUIContent(" \n " + titulo + " \n", string.Empty));

        return 1;
    }

    public static Rect pos_button(int lar, int posicao, int total)
    {
        int x = (Screen.width / 2) - (lar / 2);
        // The buttons form a block total * 30 px high, centred on screen and offset one row down.
        // With total 4, position 1 starts 30 px above centre, and each button is 25 px high,
        // leaving 5 px gaps.
        int y = ((Screen.height / 2) - (total * (altura_botao / 2))) + (posicao * altura_botao);

        return new Rect((float) x, (float) y, (float) lar, (float) (altura_botao - espacamento_botao));
    }

    /// <summary>
    /// Places a 32x32 close button 35 px inside the right edge of a box of width lar_box, 3 px
    /// below the box top.
    /// </summary>
    public static Rect pos_button_close(int lar_box, int registros)
    {
        return new Rect((float) (((Screen.width / 2) + (lar_box / 2)) - 35), (float) ((((Screen.height / 2) - (registros * (altura_botao / 2))) - (altura_titulo / 3)) + 3), 32f, 32f);
    }

    public static void definir_local(string local)
    {
        PlayerPrefs.SetString("local", local);
    }

    public static void definir_predio(int predio)
    {
        PlayerPrefs.SetInt("pred", predio);
    }
}
