/*
 * Offers to load another scene when the player comes within 6 units. A yes/no box appears, and yes
 * records local through Util and then loads nome_sena asynchronously while a loading logo is
 * drawn. Update and OnGUI share menu and fechou as a show/close latch that resets once the player
 * leaves range.
 */
using UnityEngine;

[System.Serializable]
public class pular_sena : MonoBehaviour
{
	public string nome_sena, local;
	public Transform Player;
	public int menu = 0, fechou = 0, aux = 0;
    public static int logo = 0, aux1 = 0;
	public bool carregando = false;
	
    void Update()
	{
		float distCamera = Vector3.Distance(Player.position, transform.position);
		if(distCamera < 6f )
		{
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
		// This runs before the menu check, so the logo keeps drawing for the whole load even
		// though the menu is hidden.
		if(carregando)logo = Loading.logo();
	   if(menu == 1){
		int qtsim = 2;
		aux = Util.gui_center_box((("Carregar próximo cenário?")), 320, qtsim);
		
			Texture2D fechar = null;
            fechar = (Texture2D)Resources.Load("imagens/icons/fechar",typeof(Texture2D));
            if( GUI.Button(Util.pos_button_close(300, qtsim), fechar))
            {
                fechou = 1;
                menu = 0;
            }
		
		if(GUI.Button(Util.pos_button(300,1,qtsim),("\n SIM \n"))){
             // local is handed to Util before the load starts, and the menu is closed in the same
             // click.
             Util.definir_local(local);
             StartCoroutine(carregar());
             fechou = 1;
             menu = 0;
		}
		
		if(GUI.Button(Util.pos_button(300,2,qtsim),("\n Não \n"))){
             fechou = 1;
             menu = 0;
		}		
	   }
	}
	
	public virtual System.Collections.IEnumerator carregar (){
		carregando = true;
        AsyncOperation car_sena = Application.LoadLevelAsync (nome_sena);
        // this value stores the loading percentage of the new scene
       while (!car_sena.isDone) {
           print("%: "+car_sena.progress);
           yield return null;
       }
	}
}
