/*
 * Draws a help icon in the screen's bottom-right corner. Clicking it sets exibe_detalhes to 1,
 * which swaps the icon for a 200x100 box telling the user to click the building they want to
 * visit. The box's close button sets exibe_detalhes back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Abertura_help : MonoBehaviour
{
    public int exibe_detalhes;

    public Abertura_help()
    {
    }

    public virtual void OnGUI()
    {
        Texture2D ajuda = (Texture2D) Resources.Load("imagens/icons/help", typeof(Texture2D));

        if ((exibe_detalhes == 0) && GUI.Button(new Rect((float) (Screen.width - 52), (float) (Screen.height - 52), 50f, 50f), ajuda))
        {
            exibe_detalhes = 1;
        }

        if (exibe_detalhes == 1)
        {
            GUI.Box(new Rect((float) (Screen.width - 205), (float) (Screen.height - 105), 200f, 100f), new GUIContent(" \n CLIQUE SOBRE\n O PR\x00c9DIO QUE \nDESEJA VISITAR", string.Empty));
            Texture2D fechar = (Texture2D) Resources.Load("imagens/icons/fechar", typeof(Texture2D));

            if (GUI.Button(new Rect((float) (Screen.width - 40), (float) (Screen.height - 102), 32f, 32f), fechar))
            {
                exibe_detalhes = 0;
            }
        }
    }
}
