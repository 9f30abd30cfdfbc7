/*
 * Works like the arena gym menu. Within 6 units of the player it shows a box with two buttons that
 * open room pages. The close button hides the box until the player leaves range and returns.
 */
using UnityEngine;

[System.Serializable]
public class menu_lab_ginastica : MonoBehaviour
{
    public Transform Player;
    public int menu = 0, fechou = 0, aux = 0;
    void Update()
    {
        float distCamera = Vector3.Distance(Player.position, transform.position);
        // The distance from Player to this object is measured every frame, and at exactly 6 units
        // or more the menu and its latch are reset.
        if (distCamera < 6f)
        {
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
    void OnGUI()
    {
        if (menu == 1)
        {
            // qtsim is the button total, passed to every layout helper call along with each
            // button's 1-based index.
            int qtsim = 2;
            aux = Util.gui_center_box((("Salas do Ginásio de Ginástica Artística")), 320, qtsim);
            Texture2D fechar = null;
            fechar = (Texture2D)Resources.Load("imagens/icons/fechar", typeof(Texture2D));
            if (GUI.Button(Util.pos_button_close(300, qtsim), fechar))
            {
                fechou = 1;
                menu = 0;
                Debug.Log("fechou conf");
            }
            if (GUI.Button(Util.pos_button(300, 1, qtsim), ("\n Ginástica \n")))
            {
                // Web builds open the page in a new browser tab through JavaScript and pc builds
                // use OpenURL, while any other plataforma value does nothing.
                if (Config.plataforma == "web") Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/46','_blank')");
                if (Config.plataforma == "pc") Application.OpenURL("http://www.campus.example/tourvirtual/laboratorio/46");
            }
            if (GUI.Button(Util.pos_button(300, 2, qtsim), ("\n Ginástica II \n")))
            {
                if (Config.plataforma == "web") Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/47','_blank')");
                if (Config.plataforma == "pc") Application.OpenURL("http://www.campus.example/tourvirtual/laboratorio/47");
            }
        }
    }
}
