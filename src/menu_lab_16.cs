/*
 * Shows a menu of five building-16 laboratories while the Player transform is within 6 world units
 * of this object. Update sets menu from that distance each frame, and OnGUI draws the box while
 * menu is 1. Each button opens the laboratory's page, in a new browser tab via JavaScript on "web"
 * or with Application.OpenURL on "pc". The close icon sets fechou, which keeps the menu hidden
 * until the player leaves range.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_lab_16 : MonoBehaviour
{
    public UnityEngine.Transform Player;
    public int menu;
    public int fechou;
    public int aux;
    public static int aux1;

    public menu_lab_16()
    {
    }

    public virtual void OnGUI()
    {
        if (menu == 1)
        {
            // cont is shared by the box, the close icon and the buttons so that all three use one
            // layout.
            int cont = 5;
            aux = Util.gui_center_box("Laboratórios do Prédio 16", 320, cont);
            Texture2D fechar = (Texture2D) Resources.Load("imagens/icons/fechar", typeof(Texture2D));

            // The close icon is placed for a 300-wide box, which puts it at centre + 115, 45 px
            // inside the right edge of this 320-wide box.
            if (GUI.Button(Util.pos_button_close(300, cont), fechar))
            {
                fechou = 1;
                menu = 0;
                Debug.Log("fechou conf");
            }

            // The five buttons differ only in their label and in the number at the end of the page
            // address.
            if (GUI.Button(Util.pos_button(300, 1, cont), "\n Lab. de Estética Capilar e Visagismo \n"))
            {
                // Any platform value other than "web" or "pc" makes the button do nothing.
                if (Config.plataforma == "web")
                {
                    Application.ExternalEval("window.open('http://www.campus-tour.example/tourvirtual/laboratorio/50','_blank')");
                }

                if (Config.plataforma == "pc")
                {
                    Application.OpenURL("http://www.campus-tour.example/tourvirtual/laboratorio/50");
                }
            }

            if (GUI.Button(Util.pos_button(300, 2, cont), "\n Lab. de Estética Corporal e Eletroterapia \n"))
            {
                if (Config.plataforma == "web")
                {
                    Application.ExternalEval("window.open('http://www.campus-tour.example/tourvirtual/laboratorio/49','_blank')");
                }

                if (Config.plataforma == "pc")
                {
                    Application.OpenURL("http://www.campus-tour.example/tourvirtual/laboratorio/49");
                }
            }

            if (GUI.Button(Util.pos_button(300, 3, cont), "\n Lab. de Estética Facial e Podologia \n"))
            {
                if (Config.plataforma == "web")
                {
                    Application.ExternalEval("window.open('http://www.campus-tour.example/tourvirtual/laboratorio/51','_blank')");
                }

                if (Config.plataforma == "pc")
                {
                    Application.OpenURL("http://www.campus-tour.example/tourvirtual/laboratorio/51");
                }
            }

            if (GUI.Button(Util.pos_button(300, 4, cont), "\n Lab. de SPAS \n"))
            {
                if (Config.plataforma == "web")
                {
                    Application.ExternalEval("window.open('http://www.campus-tour.example/tourvirtual/laboratorio/52','_blank')");
                }

                if (Config.plataforma == "pc")
                {
                    Application.OpenURL("http://www.campus-tour.example/tourvirtual/laboratorio/52");
                }
            }

            if (GUI.Button(Util.pos_button(300, 5, cont), "\n Sala de Estimulação Precoce \n"))
            {
                if (Config.plataforma == "web")
                {
                    Application.ExternalEval("window.open('http://www.campus-tour.example/tourvirtual/laboratorio/55','_blank')");
                }

                if (Config.plataforma == "pc")
                {
                    Application.OpenURL("http://www.campus-tour.example/tourvirtual/laboratorio/55");
                }
            }
        }
    }

    public virtual void Update()
    {
        // Player must be assigned before Update runs.
        float num = Vector3.Distance(Player.position, transform.position);

        if (num < 6f)
        {
            // At a distance of 5.9 the menu opens unless fechou is 1; at 6 or more both flags
            // reset, so the menu reopens on the next approach.
            if (fechou == 0)
            {
                menu = 1;
            }
        }
        else
        {
            menu = 0;
            fechou = 0;
        }
    }
}
