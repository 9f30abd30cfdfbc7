/*
 * Shows a two-button room menu while the player is within 6 units of this object, and each button
 * opens a web page for one room. Update decides whether the menu is visible and OnGUI draws it.
 * The two share menu and fechou, and fechou keeps a closed menu hidden until the player walks
 * away.
 */
using UnityEngine;

[System.Serializable]
public class menu_lab_ginasio : MonoBehaviour
{
    public Transform Player;
    public int menu = 0,fechou = 0,aux = 0;
	public static int
		aux1 = 0;
 
   void  Update (){
		float distCamera = Vector3.Distance(Player.position, transform.position);
		if(distCamera < 6f )
		{
			// fechou latches a closed menu shut, and only leaving range clears it, so the menu
			// comes back on the next approach.
			if(fechou == 0){
                menu = 1;
				}
		}
		else
		{
			menu = 0;
			fechou = 0;
		}
    }
	
    void OnGUI ()
	{
		
	   if(menu == 1){
		int qtsim = 2;
		aux = Util.gui_center_box((("Salas do Ginásio de Arena")), 320, qtsim);
		
			Texture2D fechar = null;
            fechar = (Texture2D)Resources.Load("imagens/icons/fechar",typeof(Texture2D));
            if( GUI.Button(Util.pos_button_close(300, qtsim), fechar))
            {
                fechou = 1;
                menu = 0;
				Debug.Log("fechou conf");
            }
		
		if(GUI.Button(Util.pos_button(300,1,qtsim),("\n Ginástica \n"))){
             if(Config.plataforma == "web")Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/46','_blank')");
             if(Config.plataforma == "pc")Application.OpenURL ("http://www.campus.example/tourvirtual/laboratorio/46");
			
		}

		if(GUI.Button(Util.pos_button(300,2,qtsim),("\n Ginástica II \n"))){
             if(Config.plataforma == "web")Application.ExternalEval("window.open('http://www.campus.example/tourvirtual/laboratorio/47','_blank')");
             if(Config.plataforma == "pc")Application.OpenURL ("http://www.campus.example/tourvirtual/laboratorio/47");
			
		}		
	   }
	}
}
