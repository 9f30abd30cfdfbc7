/*
 * Shows a proximity menu for the pool building. While the player stands within 6 units, OnGUI
 * draws a box with five buttons, and each one opens the page of one room. Update controls
 * visibility through menu and fechou. Pressing close sets fechou so the menu stays hidden until
 * the player moves out of range, which clears it.
 */
using UnityEngine;

[System.Serializable]
public class menu_lab_piscinas : MonoBehaviour
{
    public Transform Player;
    public int menu = 0, fechou = 0, aux = 0;
    public static int aux1 = 0;
    void Update()
    {
        float distCamera = Vector3.Distance(Player.position, transform.position);
        // At 6 units or more both flags reset, so the menu reappears on the next approach.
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
            // qtsim is the button total given to each layout call, and the indices 1 to 5 passed
            // to pos_button set each button's slot.
            int qtsim = 5;
            aux = Util.gui_center_box((("Salas do Ginásio das Piscinas")), 320, qtsim);
            Texture2D fechar = null;
            fechar = (Texture2D)Resources.Load("imagens/icons/fechar", typeof(Texture2D));
            // Close hides the menu and sets fechou so Update will not reopen it while the player
            // stays in range.
            if (GUI.Button(Util.pos_button_close(300, qtsim), fechar))
            {
                fechou = 1;
                menu = 0;
                Debug.Log("fechou conf");
            }
            // The labels are padded with newlines, which gives each button a taller block of text.
            if (GUI.Button(Util.pos_button(300, 1, qtsim), ("\n Departamento de Hidroterapia \n")))
            {
                // On web the page opens in a new tab through JavaScript and on pc through OpenURL,
                // while for any other plataforma value the button does nothing.
                if (Config.plataforma == "web") Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/54','_blank')");
                if (Config.plataforma == "pc") Application.OpenURL("http://www.campus.example/tourvirtual/laboratorio/54");
            }
            if (GUI.Button(Util.pos_button(300, 2, qtsim), ("\n Piscinas \n")))
            {
                if (Config.plataforma == "web") Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/43','_blank')");
                if (Config.plataforma == "pc") Application.OpenURL("http://www.campus.example/tourvirtual/laboratorio/43");
            }
            if (GUI.Button(Util.pos_button(300, 3, qtsim), ("\n Piscinas II \n")))
            {
                if (Config.plataforma == "web") Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/44','_blank')");
                if (Config.plataforma == "pc") Application.OpenURL("http://www.campus.example/tourvirtual/laboratorio/44");
            }
            if (GUI.Button(Util.pos_button(300, 4, qtsim), ("\n Piscinas III \n")))
            {
                if (Config.plataforma == "web") Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/45','_blank')");
                if (Config.plataforma == "pc") Application.OpenURL("http://www.campus.example/tourvirtual/laboratorio/45");
            }
            if (GUI.Button(Util.pos_button(300, 5, qtsim), ("\n Sala de Cinesioterapia \n")))
            {
                if (Config.plataforma == "web") Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/53','_blank')");
                if (Config.plataforma == "pc") Application.OpenURL("http://www.campus.example/tourvirtual/laboratorio/53");
            }
        }
    }
}
