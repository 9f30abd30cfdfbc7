/*
 * Each OnGUI call draws the start menu in one of three states: the loading picture once carregar
 * has run, a controls box while exibe_comandos is set, or otherwise a centred box of four buttons.
 * The four buttons load the map scene, store predio_16 and load the tour scene, open the controls
 * box, or quit. Quitting closes the browser window on "web" and calls Application.Quit on "pc".
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menu_inicial : MonoBehaviour
{
    public bool exibe_comandos;
    public bool carregando;
    public int aux;
    public int logo;

    public Menu_inicial()
    {
    }

    /// <summary>
    /// Sets carregando first so OnGUI draws the loading picture on the next frame.
    /// </summary>
    public virtual IEnumerator carregar(string sena_name)
    {
        carregando = true;
        AsyncOperation car_sena = Application.LoadLevelAsync(sena_name);

        // Polls once per frame until the load reports isDone.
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
        else if (exibe_comandos)
        {
            GUI.Box(new Rect((float) ((Screen.width / 2) - 150), 100f, 300f, 260f), new GUIContent(" \n COMANDOS: \n", string.Empty));
            GUI.Button(new Rect((float) ((Screen.width / 2) - 140), 165f, 140f, 30f), "\n CÂMERA: \n");
            Texture2D comandos_mouse = (Texture2D) Resources.Load("imagens/comandos_mouse", typeof(Texture2D));
            GUI.Label(new Rect((float) ((Screen.width / 2) + 30), 150f, 58f, 93f), comandos_mouse);
            GUI.Button(new Rect((float) ((Screen.width / 2) - 140), 235f, 140f, 30f), "\n MOVIMENTAÇÃO: \n");
            Texture2D comandos_teclado = (Texture2D) Resources.Load("imagens/comandos_teclado", typeof(Texture2D));
            GUI.Label(new Rect((float) ((Screen.width / 2) + 25), 220f, 98f, 77f), comandos_teclado);
            if (GUI.Button(new Rect((float) ((Screen.width / 2) - 50), 300f, 100f, 30f), "\n OK \n"))
            {
                exibe_comandos = false;
            }
        }
        else
        {
            // The record count 4 must equal cont so that pos_button places the buttons inside the
            // box. On a 768 px high screen the box spans y 311 to 476, and buttons 1 to 4 start at
            // 354, 384, 414 and 444, each 25 px high.
            aux = Util.gui_center_box("TOUR VIRTUAL SELDATEC", 300, 4);
            int cont = 4;

            if (GUI.Button(Util.pos_button(280, 1, cont), "\n MENU/MAPA \n"))
            {
                StartCoroutine_Auto(carregar("Menu"));
            }

            if (GUI.Button(Util.pos_button(280, 2, cont), "\n INICIAR O TOUR VIRTUAL \n"))
            {
                Util.definir_local("predio_16");
                StartCoroutine_Auto(carregar("16_complexo_taltezo_new"));
            }

            if (GUI.Button(Util.pos_button(280, 3, cont), "\n COMANDOS \n"))
            {
                exibe_comandos = true;
            }

            if (GUI.Button(Util.pos_button(280, 4, cont), "\n SAIR \n"))
            {
                // Any platform value other than "web" or "pc" makes this button do nothing.
                if (Config.plataforma == "web")
                {
                    Application.ExternalEval("window.close(this)");
                }

                if (Config.plataforma == "pc")
                {
                    Application.Quit();
                }
            }
        }

        // This check comes after the state branch, so the image is drawn over the controls box;
        // its click is ignored, and only OK closes the box.
        if (exibe_comandos)
        {
            Texture2D close = (Texture2D) Resources.Load("imagens/close", typeof(Texture2D));
            GUI.Button(new Rect((float) (Screen.width - 40), (float) (Screen.height - 102), 32f, 32f), close);
        }
    }
}
