// A parte do anfitrião: no motor, as cenas criavam os objetos e os scripts; aqui cada cena é
// montada em código, com os componentes reais do projeto, e registrada pelo nome que os scripts
// carregam.
using UnityEngine;

public static class Cenas
{
    public const string Campus = "16_complexo_taltezo_new";

    public static void Registrar()
    {
        Engine.RegisterScene("Abertura", () =>
        {
            Engine.Create("Loading", null, new Loading());
            Engine.Create("Menu_inicial", null, new Menu_inicial());
        });

        Engine.RegisterScene("Menu", () =>
        {
            Engine.Create("Loading", null, new Loading());
            Engine.Create("Abertura_help", null, new Abertura_help());
            foreach (string predio in new[] { "predio_16", "piscinas", "campo", "quadra", "ginastica" })
            {
                Engine.Create(predio, null, new Mause_menu());
            }
        });

        Engine.RegisterScene(Campus, () =>
        {
            Engine.Create("Loading", null, new Loading());
            Transform jogador = Engine.Create("Player", "Player").transform;
            Engine.Create("Posiciona_player", null, new Posiciona_player());
            Engine.Create("Menu_jogo", null, new Menu_jogo());
            Engine.Create("acessibilidade", null, new acessibilidade());
            Objeto("elevador_predio_16", "acessibilidade", 36495f, 85251f, 30690f);
            Objeto("rampa_piscinas", "acessibilidade", 36220f, 85249f, 30770f);
            Objeto("estacionamento_campo", "acessibilidade", 36170f, 85240f, 30980f);
            // Cada menu fica a 10 unidades do ponto de chegada de um prédio: anda-se até ele.
            Objeto("menu_lab_16", null, 36510.86f, 85251.42f, 30682.39f, new menu_lab_16 { Player = jogador });
            Objeto("menu_lab_piscinas", null, 36223.77f, 85249.73f, 30764.14f, new menu_lab_piscinas { Player = jogador });
            Objeto("menu_lab_ginasio", null, 36166.16f, 85239.28f, 30756.88f, new menu_lab_ginasio { Player = jogador });
            Objeto("menu_lab_ginastica", null, 35906.05f, 85238.74f, 30863.32f, new menu_lab_ginastica { Player = jogador });
            Objeto("pular_sena", null, 36187.88f, 85240.64f, 30986.4f, new pular_sena { Player = jogador, nome_sena = Campus, local = "predio_16" });
            Objeto("bandeira", null, 36505f, 85260f, 30700f, new rotacionar());
        });
    }

    static void Objeto(string nome, string tag, float x, float y, float z, params MonoBehaviour[] scripts)
    {
        Engine.Create(nome, tag, scripts).transform.position = new Vector3(x, y, z);
    }
}
