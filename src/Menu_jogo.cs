/*
 * Draws the in-tour menu in the bottom-right corner. With exibe_detalhes at 0 it shows three
 * things: an accessibility toggle that flips Config.acessibilidade and calls
 * acessibilidade.mostrar_pontos, a legend button and legend box offered only while accessibility
 * is on, and a logo button that opens the tour menu. With exibe_detalhes at 1 it shows a centred
 * box whose buttons load the map scene, close the box or load the Abertura scene. Once carregar
 * starts a load, carregando makes every later OnGUI call draw only the loading picture.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menu_jogo : MonoBehaviour
{
    public int exibe_detalhes;
    public bool carregando;
    public int menu_legenda;
    /// <summary>
    /// Keeps the return value of acessibilidade.mostrar_pontos; nothing in this file reads it.
    /// </summary>
    public static int aux_ace;
    public static int logo;

    public Menu_jogo()
    {
    }

    public virtual IEnumerator carregar(string sena_name)
    {
        // Set before the load starts so that the next OnGUI call already draws the loading
        // picture; the loop then polls once per frame until isDone.
        carregando = true;
        AsyncOperation car_sena = Application.LoadLevelAsync(sena_name);

        while (!car_sena.isDone)
        {
            print("%: " + car_sena.progress);
            yield return null;
        }
    }

    public virtual void OnGUI()
    {
        if (carregando)
        {
            logo = Loading.logo();
        }
        else if (exibe_detalhes == 0)
        {
            // Resources.Load is called for each of these textures on every OnGUI call.
            Texture2D tour_virtual_logo = (Texture2D) Resources.Load("imagens/tour_virtual_logo", typeof(Texture2D));
            Texture2D acessibilidade_ligada = (Texture2D) Resources.Load("imagens/bt_acessibilidade", typeof(Texture2D));
            Texture2D acessibilidade_desligada = (Texture2D) Resources.Load("imagens/bt_acessibilidade1", typeof(Texture2D));
            Texture2D bt_legenda = (Texture2D) Resources.Load("imagens/bt_legenda1", typeof(Texture2D));

            // The toggle shows acessibilidade_desligada while accessibility is off and
            // acessibilidade_ligada while it is on.
            // "pc" uses larger 70x60 buttons placed 72 px from the bottom, while other platforms
            // use 60x40 buttons placed 52 px from the bottom.
            if (Config.acessibilidade == 0)
            {
                if (Config.plataforma == "pc")
                {
                    if (GUI.Button(new Rect((float) (Screen.width - 150), (float) (Screen.height - 72), 70f, 60f), acessibilidade_desligada))
                    {
                        // The off-state button has already been drawn in this pass, so the
                        // on-state layout with the legend button appears from the next OnGUI call.
                        Config.acessibilidade = 1;
                        aux_ace = acessibilidade.mostrar_pontos();
                    }
                }
                else if (GUI.Button(new Rect((float) (Screen.width - 125), (float) (Screen.height - 52), 60f, 40f), acessibilidade_desligada))
                {
                    Config.acessibilidade = 1;
                    aux_ace = acessibilidade.mostrar_pontos();
                }
            }
            else if (Config.plataforma == "pc")
            {
                if (GUI.Button(new Rect((float) (Screen.width - 150), (float) (Screen.height - 72), 70f, 60f), acessibilidade_ligada))
                {
                    Config.acessibilidade = 0;
                    aux_ace = acessibilidade.mostrar_pontos();
                }

                // Rechecking acessibilidade hides the legend button in the same pass in which the
                // toggle above turns accessibility off. On "pc" the legend button sits 78 px left
                // of the toggle (width - 228 against width - 150).
                if ((menu_legenda == 0) && (Config.acessibilidade == 1))
                {
                    if (GUI.Button(new Rect((float) (Screen.width - 228), (float) (Screen.height - 72), 70f, 60f), bt_legenda))
                    {
                        menu_legenda = 1;
                    }
                }
            }
            else
            {
                if (GUI.Button(new Rect((float) (Screen.width - 125), (float) (Screen.height - 52), 60f, 40f), acessibilidade_ligada))
                {
                    Config.acessibilidade = 0;
                    aux_ace = acessibilidade.mostrar_pontos();
                }

                // Same rule as the "pc" branch with the smaller layout: the legend button sits 63
                // px left of the toggle (width - 188 against width - 125) and 52 px above the
                // bottom.
                if ((menu_legenda == 0) && (Config.acessibilidade == 1) && GUI.Button(new Rect((float) (Screen.width - 188), (float) (Screen.height - 52), 60f, 40f), bt_legenda))
                {
                    menu_legenda = 1;
                }
            }

            if (Config.plataforma == "pc")
            {
                if (GUI.Button(new Rect((float) (Screen.width - 72), (float) (Screen.height - 72), 70f, 60f), tour_virtual_logo))
                {
                    // Opening the tour menu also clears menu_legenda, so the legend box stays
                    // closed after returning from the tour menu.
                    exibe_detalhes = 1;
                    menu_legenda = 0;
                }
            }
            else if (GUI.Button(new Rect((float) (Screen.width - 62), (float) (Screen.height - 52), 60f, 40f), tour_virtual_logo))
            {
                exibe_detalhes = 1;
                menu_legenda = 0;
            }

            // Turning accessibility off hides this box without clearing menu_legenda, so the box
            // reappears when accessibility is turned on again.
            if ((menu_legenda == 1) && (Config.acessibilidade == 1))
            {
                // The box is 350 px wide, centred, with its top 150 px above screen centre. The
                // four legend rows start at centre - 100 and are 35 px apart, each with a 32 px
                // colour icon and a 300 px label.
                GUI.Box(new Rect((float) ((Screen.width / 2) - 175), (float) ((Screen.height / 2) - 150), 350f, 205f), new GUIContent(" \n ACESSIBILIDADE - LEGENDA \n", string.Empty));
                Texture2D fechar = (Texture2D) Resources.Load("imagens/icons/fechar", typeof(Texture2D));

                if (GUI.Button(new Rect((float) ((Screen.width / 2) + 130), (float) ((Screen.height / 2) - 140), 32f, 32f), fechar))
                {
                    menu_legenda = 0;
                }

                Texture2D azul = (Texture2D) Resources.Load("imagens/legenda/azul", typeof(Texture2D));
                Texture2D vermelho = (Texture2D) Resources.Load("imagens/legenda/vermelho", typeof(Texture2D));
                Texture2D verde = (Texture2D) Resources.Load("imagens/legenda/verde", typeof(Texture2D));
                Texture2D laranja = (Texture2D) Resources.Load("imagens/legenda/laranja", typeof(Texture2D));
                // Icons and labels are drawn as buttons for display only; their clicks are
                // ignored.
                GUI.Button(new Rect((float) ((Screen.width / 2) - 170), (float) ((Screen.height / 2) - 100), 32f, 32f), laranja);
                GUI.Button(new Rect((float) ((Screen.width / 2) - 135), (float) ((Screen.height / 2) - 100), 300f, 32f), "\n ELEVADORES \n");
                GUI.Button(new Rect((float) ((Screen.width / 2) - 170), (float) ((Screen.height / 2) - 65), 32f, 32f), verde);
                GUI.Button(new Rect((float) ((Screen.width / 2) - 135), (float) ((Screen.height / 2) - 65), 300f, 32f), "\n ESTACIONAMENTO PARA DEFICIENTES \n");
                GUI.Button(new Rect((float) ((Screen.width / 2) - 170), (float) ((Screen.height / 2) - 30), 32f, 32f), azul);
                GUI.Button(new Rect((float) ((Screen.width / 2) - 135), (float) ((Screen.height / 2) - 30), 300f, 32f), "\n RAMPAS \n");
                GUI.Button(new Rect((float) ((Screen.width / 2) - 170), (float) ((Screen.height / 2) + 5), 32f, 32f), vermelho);
                GUI.Button(new Rect((float) ((Screen.width / 2) - 135), (float) ((Screen.height / 2) + 5), 300f, 32f), "\n TELEFONES P\x00daBLICOS \n");
            }
        }
        else if (exibe_detalhes == 1)
        {
            GUI.Box(new Rect((float) ((Screen.width / 2) - 150), (float) ((Screen.height / 2) - 150), 300f, 180f), new GUIContent(" \n TOUR-VIRTUAL SELDATEC \n", string.Empty));
            Texture2D fechar = (Texture2D) Resources.Load("imagens/icons/fechar", typeof(Texture2D));

            if (GUI.Button(new Rect((float) ((Screen.width / 2) + 110), (float) ((Screen.height / 2) - 140), 32f, 32f), fechar))
            {
                exibe_detalhes = 0;
            }

            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 140), (float) ((Screen.height / 2) - 100), 280f, 30f), "\n MENU/MAPA \n"))
            {
                StartCoroutine_Auto(carregar("Menu"));
            }

            // CANCELAR has the same effect as the close icon above.
            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 140), (float) ((Screen.height / 2) - 60), 280f, 30f), "\n CANCELAR \n"))
            {
                exibe_detalhes = 0;
            }

            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 140), (float) ((Screen.height / 2) - 20), 280f, 30f), "\n SAIR \n"))
            {
                StartCoroutine_Auto(carregar("Abertura"));
            }
        }
    }
}
