using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes on the engine stand-in with the example's own commands.</summary>
public class Testes
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts with an empty writer that
    /// holds everything the engine wrote.
    /// </summary>
    readonly StringWriter saida = new StringWriter();

    public Testes()
    {
        Config.plataforma = "pc";
        Config.acessibilidade = 0;
        // Otherwise mostrar_pontos could keep points from an earlier test's scene while no point
        // of this scene can be found by its tag.
        acessibilidade.pontos = null;
        Engine.Out = saida;
        Cenas.Registrar();
    }

    static void Abrir(string cena)
    {
        Engine.Boot(cena, 1024, 768);
        // After one frame, Start and the first OnGUI have run, so Drawn shows the opening screen.
        Programa.Executar("espera 1");
    }

    /// <summary>
    /// Clicks the rect's centre: Rect(372, 354, 280, 25) becomes "clique 512 366.5". Invariant
    /// culture keeps the decimal point.
    /// </summary>
    static void Clicar(Rect r) => Programa.Executar(string.Format(CultureInfo.InvariantCulture, "clique {0} {1}", r.x + (r.width / 2), r.y + (r.height / 2)));

    /// <summary>Clicks the middle of the drawn button with this text or texture.</summary>
    static void Clicar(string botao) => Clicar(Engine.Drawn.First(c => c.Kind == "Button" && (c.Text?.Trim() == botao || c.Texture == botao)).Rect);

    /// <summary>
    /// Trimmed text is compared, so spaces around a label do not matter; a texture name matches as
    /// well.
    /// </summary>
    static bool Desenhou(string texto) => Engine.Drawn.Any(c => c.Text?.Trim() == texto || c.Texture == texto);

    static void Ir(string nome)
    {
        Vector3 p = Engine.Find(nome).transform.position;
        // Puts the player exactly on the object (distance 0), so any distance check passes in the
        // following frames.
        Programa.Executar(string.Format(CultureInfo.InvariantCulture, "anda {0} {1} {2}", p.x, p.y, p.z));
    }

    /// <summary>
    /// Reads Engine.Objects directly rather than FindGameObjectsWithTag, because that call skips
    /// the hidden points and they must be counted too.
    /// </summary>
    static bool[] Pontos() => Engine.Objects.Where(o => o.tag == "acessibilidade").Select(Engine.IsActive).ToArray();

    /// <summary>The last frame drew one of the loading pictures over the screen.</summary>
    static void MostrouCarregando() => Assert.Contains(Engine.Drawn, c => c.Kind == "DrawTexture" && c.Texture.StartsWith("carregando"));

    /// <summary>
    /// FindWithTag returns only an active object; if none is found, the call on null throws.
    /// </summary>
    static Vector3 Jogador() => GameObject.FindWithTag("Player").transform.position;

    [Fact]
    public void Menu_inicial_mostra_comandos_carrega_mapa_e_tour_e_sai()
    {
        Abrir("Abertura");
        // The third of four buttons opens the command help checked next.
        Clicar(Util.pos_button(280, 3, 4));
        Assert.True(Desenhou("COMANDOS:") && Desenhou("close"));
        Clicar("OK");
        Assert.True(Desenhou("MENU/MAPA") && !Desenhou("close"));

        // The default two frames let the requested load of Menu complete before Engine.Scene is
        // checked.
        Clicar(Util.pos_button(280, 1, 4));
        MostrouCarregando();
        Assert.Equal("Menu", Engine.Scene);

        Abrir("Abertura");
        Clicar(Util.pos_button(280, 2, 4));
        Assert.Equal("predio_16", PlayerPrefs.GetString("local"));
        Assert.Equal(Cenas.Campus, Engine.Scene);

        Abrir("Abertura");
        Clicar(Util.pos_button(280, 4, 4));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void Ajuda_do_mapa_abre_e_fecha_a_dica()
    {
        Abrir("Menu");
        Clicar("help");
        Assert.True(Desenhou("CLIQUE SOBRE\n O PRÉDIO QUE \nDESEJA VISITAR"));
        Clicar("fechar");
        Assert.False(Desenhou("CLIQUE SOBRE\n O PRÉDIO QUE \nDESEJA VISITAR"));
        Assert.True(Desenhou("help"));
    }

    [Fact]
    public void Predio_apontado_mostra_mao_e_nome_e_clicado_carrega_o_campus()
    {
        Abrir("Menu");
        // The click only places the mouse, at y = 768 - 200 = 568 from the bottom; the hand icon
        // asserted below is drawn at 288,190, that is 12 and 10 pixels up and left of the click.
        Programa.Executar("clique 300 200");
        Programa.Executar("mouse quadra");
        Assert.False(Screen.showCursor);
        Assert.Contains(Engine.Drawn, c => c.Texture == "hand-pointer-icon" && c.Rect.x == 288f && c.Rect.y == 190f);
        Assert.True(Desenhou("GINÁSIO DE ARENA"));

        // Pointing at nothing sends OnMouseExit to quadra, which brings the cursor back and hides
        // the name.
        Programa.Executar("mouse");
        Assert.True(Screen.showCursor);
        Assert.False(Desenhou("GINÁSIO DE ARENA"));

        Programa.Executar("clique campo");
        Assert.Equal("campo", PlayerPrefs.GetString("local"));
        MostrouCarregando();
        Assert.Equal(Cenas.Campus, Engine.Scene);
    }

    [Fact]
    public void Jogador_chega_ao_local_escolhido_no_mapa()
    {
        Abrir("Menu");
        // The extra frame lets Posiciona_player place the player. The expected x is 10 less than
        // menu_lab_piscinas' 36223.77, and the stored local is cleared afterwards.
        Programa.Executar("clique piscinas");
        Programa.Executar("espera 1");
        Assert.True(Vector3.Distance(new Vector3(36213.77f, 85249.73f, 30764.14f), Jogador()) < 0.01f);
        Assert.Equal(157.05, Engine.AngleY(GameObject.FindWithTag("Player").transform), 0.01);
        Assert.Equal("", PlayerPrefs.GetString("local"));
    }

    [Fact]
    public void Menu_do_jogo_alterna_acessibilidade_legenda_e_pausa()
    {
        Abrir(Cenas.Campus);
        Clicar("bt_acessibilidade1");
        Assert.Equal(1, Config.acessibilidade);
        Clicar("bt_legenda1");
        Assert.True(Desenhou("ACESSIBILIDADE - LEGENDA") && Desenhou("RAMPAS"));
        Clicar("fechar");
        Assert.False(Desenhou("ACESSIBILIDADE - LEGENDA"));

        Clicar("tour_virtual_logo");
        Clicar("CANCELAR");
        Assert.False(Desenhou("CANCELAR"));
        Clicar("tour_virtual_logo");
        Clicar("MENU/MAPA");
        Assert.Equal("Menu", Engine.Scene);

        // MENU/MAPA has left the campus, so it is booted again to reach SAIR.
        Abrir(Cenas.Campus);
        Clicar("tour_virtual_logo");
        Clicar("SAIR");
        Assert.Equal("Abertura", Engine.Scene);
    }

    [Fact]
    public void Pontos_de_acessibilidade_seguem_o_botao_tambem_na_cena_carregada_de_novo()
    {
        Abrir(Cenas.Campus);
        Assert.All(Pontos(), Assert.False);
        Clicar("bt_acessibilidade1");
        Assert.All(Pontos(), Assert.True);

        Clicar("tour_virtual_logo");
        Clicar("MENU/MAPA");
        // The campus is built again with new, visible points. They stay shown because
        // acessibilidade is still 1, and the button's texture is now bt_acessibilidade.
        Programa.Executar("clique predio_16");
        Programa.Executar("espera 1");
        Assert.All(Pontos(), Assert.True);
        Clicar("bt_acessibilidade");
        // Three tagged points exist: the elevator, the ramp and the parking spot built by Cenas.
        // Turning the option off hides the new ones.
        Assert.Equal(3, Pontos().Length);
        Assert.All(Pontos(), Assert.False);
    }

    [Fact]
    public void Menus_dos_laboratorios_abrem_perto_e_cada_botao_abre_a_sua_pagina()
    {
        var labs = new[]
        {
            ("menu_lab_16", "Laboratórios do Prédio 16", "Lab. de Estética Facial e Podologia", "http://www.campus-tour.example/tourvirtual/laboratorio/51"),
            ("menu_lab_piscinas", "Salas do Ginásio das Piscinas", "Piscinas III", "http://www.campus.example/tourvirtual/laboratorio/45"),
            ("menu_lab_ginasio", "Salas do Ginásio de Arena", "Ginástica II", "http://www.campus.example/tourvirtual/laboratorio/47"),
            ("menu_lab_ginastica", "Salas do Ginásio de Ginástica Artística", "Ginástica", "http://www.campus.example/tourvirtual/laboratorio/46"),
        };
        foreach (var (lab, titulo, botao, pagina) in labs)
        {
            Abrir(Cenas.Campus);
            Assert.False(Desenhou(titulo));
            Ir(lab);
            Assert.True(Desenhou(titulo));
            Clicar(botao);
            // EndsWith checks that this button's page was the last line written.
            Assert.EndsWith("Application.OpenURL: " + pagina + Environment.NewLine, saida.ToString());
        }
    }

    [Fact]
    public void Pular_cena_pergunta_e_sim_carrega_o_proximo_cenario_no_seu_local()
    {
        Abrir(Cenas.Campus);
        Ir("pular_sena");
        Assert.True(Desenhou("Carregar próximo cenário?"));
        Clicar("Não");
        Assert.False(Desenhou("Carregar próximo cenário?"));

        // Walking away first lets the question appear again after "Não".
        Programa.Executar("anda 0 0 0");
        Ir("pular_sena");
        Clicar("SIM");
        MostrouCarregando();
        Assert.Equal("predio_16", PlayerPrefs.GetString("local"));
        Assert.Contains("Scene loaded: " + Cenas.Campus, saida.ToString());
    }

    [Fact]
    public void Rotacionar_gira_15_graus_por_segundo_em_Y()
    {
        Abrir(Cenas.Campus);
        float antes = Engine.AngleY(Engine.Find("bandeira").transform);
        Programa.Executar("espera 10");
        // Ten frames of 0.1 s at 15 degrees per second give 15 degrees about Y.
        Assert.Equal(15.0 * 10 * Engine.FrameTime, Engine.AngleY(Engine.Find("bandeira").transform) - antes, 0.01);
    }

    [Fact]
    public void Arquivo_grava_uma_linha_e_le_de_volta_e_sem_arquivo_da_null()
    {
        // arquivo uses sena.txt in the current directory, which is process-wide, so a temporary
        // directory is used and the old one is restored in finally.
        string pasta = Directory.CreateTempSubdirectory().FullName;
        string antes = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(pasta);
        try
        {
            Assert.Null(new arquivo().lerArquivo());
            new arquivo().gravarArquivo("campo");
            Assert.Equal("campo", new arquivo().lerArquivo());
            Assert.Equal("campo" + Environment.NewLine, File.ReadAllText(Path.Combine(pasta, "sena.txt")));
        }
        finally
        {
            Directory.SetCurrentDirectory(antes);
            Directory.Delete(pasta, true);
        }
    }

    [Fact]
    public void Layout_de_caixa_botoes_e_escala()
    {
        Abrir("Abertura");
        // The box is centred horizontally: (1024 - 300) / 2 = 362, and a 280-wide button gives
        // (1024 - 280) / 2 = 372.
        Assert.Equal(new Rect(362, 311, 300, 165), Engine.Drawn[0].Rect);
        Assert.Equal(new Rect(372, 354, 280, 25), Util.pos_button(280, 1, 4));
        Assert.Equal(new Rect(627, 299, 32, 32), Util.pos_button_close(300, 5));
        // The scale is taken against a 960x640 base: 480 × 1024 / 960 = 512 and 320 × 768 / 640 =
        // 384.
        Assert.Equal(new Rect(512, 384, 1024, 768), ScaledRect.scaledRect(480, 320, 960, 640));
    }

    [Fact]
    public void Menu_de_laboratorio_fechado_so_reabre_depois_que_o_jogador_sai()
    {
        Abrir(Cenas.Campus);
        Ir("menu_lab_ginasio");
        Clicar("fechar");
        // Three frames near the closed menu do not reopen it; only leaving and coming back does.
        Programa.Executar("espera 3");
        Assert.False(Desenhou("Salas do Ginásio de Arena"));
        Programa.Executar("anda 0 0 0");
        Ir("menu_lab_ginasio");
        Assert.True(Desenhou("Salas do Ginásio de Arena"));
    }

    [Fact]
    public void Na_web_os_links_abrem_aba_e_sair_fecha_a_janela()
    {
        // On "web" the quit and the links go through ExternalEval, so QuitRequested stays false
        // and OpenURL is never written.
        Config.plataforma = "web";
        Abrir("Abertura");
        Clicar(Util.pos_button(280, 4, 4));
        Assert.False(Engine.QuitRequested);
        Assert.Contains("Application.ExternalEval: window.close(this)", saida.ToString());

        Abrir(Cenas.Campus);
        Ir("menu_lab_piscinas");
        Clicar("Piscinas");
        Assert.Contains("Application.ExternalEval: window.open('http://www.campus.example/tourvirtual/laboratorio/43','_blank')", saida.ToString());
        Assert.DoesNotContain("OpenURL", saida.ToString());
    }

    [Fact]
    public void Posiciona_player_ignora_local_vazio()
    {
        Abrir(Cenas.Campus);
        // Boot clears the prefs, so local is empty; the player stays at the origin and no LOCAL:
        // line is written.
        Assert.Equal(new Vector3(0f, 0f, 0f), Jogador());
        Assert.DoesNotContain("LOCAL:", saida.ToString());
    }
}
