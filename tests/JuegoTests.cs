/*
 * Runs the game as a separate `dotnet` process for each scenario and checks what it prints. Each
 * test builds a temporary save folder, sends player commands one per line on standard input, and
 * asserts on the text the game writes to standard output. Full `show` output is cut into screens
 * at each "objects: " marker. Running the game again on the same folder checks what was saved. The
 * last test instead drives the game inside the test process, so it can set `Store.paid` and read
 * objects directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>Each test plays the start as a player would: its commands on standard input.</summary>
public class JuegoTests
{
    static readonly string[] Animales = { "Buho", "Cerdo", "Cocodrilo", "Conejo", "Gato", "Mapache", "Panda", "Perro", "Pinguino" };
    /// <summary>
    /// Touches the Player with ParedInvibleDeath, then runs 35 frames. The hurt test also waits 35
    /// frames before it expects PantallaMuerte, so the death screen should be up once this sequence
    /// ends.
    /// </summary>
    static readonly string[] Muerte = { "touch Player ParedInvibleDeath", "frames 35" };
    /// <summary>
    /// The same two-command pair repeated three times and flattened into six commands. Tests slice
    /// it with [..2] for one terrain trigger and [2..] for the other two.
    /// </summary>
    static readonly string[] TresTerrenos = Enumerable.Repeat(new[] { "touch TriggerBorrarSpawnGrid GeneradorTerreno(Clone)", "frames 1" }, 3).SelectMany(c => c).ToArray();

    /// <summary>
    /// Creates a fresh temporary subdirectory and writes each (file, json) pair into it. With no
    /// arguments the folder is empty, so the game starts with no saves. If a file name repeats, the
    /// later write replaces the earlier one.
    /// </summary>
    static string Carpeta(params (string archivo, string json)[] datos)
    {
        string carpeta = Directory.CreateTempSubdirectory("rata").FullName;
        foreach (var (archivo, json) in datos) File.WriteAllText(Path.Combine(carpeta, archivo), json);
        return carpeta;
    }

    /// <summary>
    /// Runs one game session on `carpeta` and returns everything it printed. Every test that passes
    /// the same folder to a second `Jugar` call is checking what the first run saved.
    /// </summary>
    static string Jugar(string carpeta, params object[] comandos)
    {
        // Only stdin and stdout are redirected. Anything the game writes to stderr is not
        // captured.
        var inicio = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
        inicio.ArgumentList.Add(typeof(Juego).Assembly.Location);
        inicio.ArgumentList.Add(carpeta);
        using var proceso = Process.Start(inicio);
        // Flattens the command tree. A string is written as one line, and any other value is cast
        // to `IEnumerable` and walked recursively. This lets tests pass arrays of arrays, such as
        // `muertes` or `jarras`. A string is matched first, so it is never walked character by
        // character. An element that is neither type throws `InvalidCastException`.
        void Escribir(object c)
        {
            if (c is string linea) proceso.StandardInput.WriteLine(linea);
            else foreach (var parte in (System.Collections.IEnumerable)c) Escribir(parte);
        }
        // `comandos` is itself an `object[]`, so the whole argument list goes through the
        // enumerable branch.
        Escribir(comandos);
        // Closing stdin tells the game there are no more commands, so it can finish and
        // `ReadToEnd` can return.
        proceso.StandardInput.Close();
        // Output is read to the end before `WaitForExit`. If the process filled the pipe and the
        // test were already waiting for it to exit, both would block.
        string salida = proceso.StandardOutput.ReadToEnd();
        proceso.WaitForExit();
        // Any command the game reports with "error:" fails the test, even if the later asserts
        // would pass.
        Assert.DoesNotContain("error:", salida);
        return salida;
    }

    /// <summary>
    /// The `{0}` placeholder takes the clone name. For example, "call {0} DanoEnemy 3" becomes
    /// "call Buho(Clone) DanoEnemy 3".
    /// </summary>
    static string[] TodosLosAnimales(string comando) => Animales.Select(a => string.Format(comando, a + "(Clone)")).ToArray();

    /// <summary>The screens that `show` printed, in order: objects and texts.</summary>
    static string[] Pantallas(string salida) => salida.Split("objects: ").Skip(1).ToArray();

    /// <summary>
    /// Parses the first capture group of the first match using the invariant culture, so "." is the
    /// decimal point. If nothing matches, the group is empty and the parse throws, which fails the
    /// test.
    /// </summary>
    static float Numero(string texto, string patron) => float.Parse(Regex.Match(texto, patron).Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);

    [Fact]
    public void LaunchShowsSavedCoinsRecordPurchasesAndHearts()
    {
        // Saved values come from three separate files. The 10 frames give the menu time to load
        // before the screen is printed.
        string pantalla = Jugar(Carpeta(("PlayerPrefs.json", "{\"MonedaText\":120}"), ("partida.json", "{\"DistanciaRecord\":5.5}"),
            ("tienda.json", "{\"UltimaSkinSeleccionada\":2,\"Skin2Comprada\":true}")), "frames 10", "show", "show Player");
        Assert.Contains("text MonedasActualesTextMenuPrincipal: 120", pantalla);
        // The saved 5.5 is expected with two decimals.
        Assert.Contains("text DistanciaRecordText: 5.50", pantalla);
        Assert.Contains("text ComprarSkin2Text: Comprada", pantalla);
        Assert.Contains("text ComprarSkin1Text: 100", pantalla);
        Assert.Contains("[Skin, 2]", pantalla);
        // The trailing comma keeps "Corazon3" from matching a longer name. Together with the next
        // check, this means three hearts by default.
        Assert.Contains("Corazon3,", pantalla);
        Assert.DoesNotContain("Corazon4", pantalla);
    }

    [Fact]
    public void RunCountsDistanceAfterTheWallsIntroAndPauseFreezesIt()
    {
        // Three `DistanciaText` readings are taken: after 140 frames, after 50 paused frames, and
        // after 50 more frames once the game continues.
        string salida = Jugar(Carpeta(), "frames 140", "show ParedPincho", "show DistanciaText", "call GameManager PausarJuego", "frames 50",
            "show DistanciaText", "call GameManager ContinuarJuego", "frames 50", "show DistanciaText");
        Assert.Contains("state=Avanza", salida);
        float[] d = Regex.Matches(salida, @"text=([\d.]+)").Select(m => float.Parse(m.Groups[1].Value)).ToArray();
        Assert.True(d[0] > 0);
        Assert.Equal(d[0], d[1]);
        // The third argument is the precision in decimal places, so 50 running frames must add 1
        // to the distance when rounded to two decimals.
        Assert.Equal(d[1] + 1, d[2], 2);
    }

    [Fact]
    public void DeathShowsScreenPhraseAndNewRecordThatSurvivesRestartAndRelaunch()
    {
        string carpeta = Carpeta();
        // One session: start, die, show (p[0]); restart, run 140 frames, show (p[1]); die again,
        // show (p[2]).
        string[] p = Pantallas(Jugar(carpeta, "call GameManager ComenzarJuego", "frames 100", Muerte, "show",
            "call GameManager ReiniciarNivel", "frames 140", "show", Muerte, "show"));
        // `(.+)` captures the rest of the record line.
        string record = Regex.Match(p[0], "text NuevoRecordText: (.+)").Groups[1].Value;
        Assert.Equal("2.60", record);
        Assert.Contains("text DistanciaRecordText: 2.60", p[0]);
        Assert.Matches("text DeathText: .+", p[0]);
        Assert.Contains("PantallaMuerte", p[0]);
        Assert.DoesNotContain("PantallaMuerte", p[1]);
        Assert.Contains("Joystick", p[1]);
        Assert.Contains("PantallaMuerte", p[2]);
        // The second run does not beat 2.60, so no new-record text is expected while the stored
        // record stays the same.
        Assert.DoesNotContain("NuevoRecord", p[2]);
        Assert.Contains("text DistanciaRecordText: 2.60", p[2]);
        // A fresh process on the same folder must still read the 2.60 record.
        Assert.Contains("text DistanciaRecordText: 2.60", Jugar(carpeta, "frames 1", "show"));
    }

    [Fact]
    public void DeathAdsWaitTwentySecondsAndNeverShowOnceAdsAreRemoved()
    {
        // Thirty copies of die, restart, run 2 frames. The frame commands add up to 37 frames per
        // cycle, 1110 in all.
        var muertes = Enumerable.Repeat(Muerte.Append("call GameManager ReiniciarNivel").Append("frames 2").ToArray(), 30).ToArray();
        // Between one and two ads are expected over that whole span.
        Assert.InRange(Regex.Matches(Jugar(Carpeta(), "frames 1", muertes), "ad shown").Count, 1, 2);
        // The same deaths with the saved flag set must show no ad.
        Assert.DoesNotContain("ad shown", Jugar(Carpeta(("tienda.json", "{\"AnunciosEliminadosComprado\":true}")), "frames 1", muertes));
    }

    [Fact]
    public void LinksOpenAndBorrarPartidaClearsRecordAndNoAds()
    {
        // Starts with a saved record and a saved no-ads flag. The next run must clear both.
        string carpeta = Carpeta(("partida.json", "{\"DistanciaRecord\":5.5}"), ("tienda.json", "{\"AnunciosEliminadosComprado\":true}"));
        string salida = Jugar(carpeta, "call GameManager AbrirURL", "call GameManager TrucoPoliticas", "call GameManager ComprarQuitarAnuncios",
            "call GameManager BorrarPartida", "show");
        Assert.Contains("open url: https://channel.example/subscribe", salida);
        Assert.Contains("open url: https://policies.example/privacy.pdf", salida);
        // The store is not marked paid here, so the purchase is reported as not paid.
        Assert.Contains("store: no_ads not paid", salida);
        // After `BorrarPartida`, the final `show` is expected to print no screen at all.
        Assert.Empty(Pantallas(salida));
        Assert.False(File.Exists(Path.Combine(carpeta, "partida.json")));
        // Relaunching on the same folder shows the reset values: record 0.00, ads not removed, and
        // the watch-ad button back.
        salida = Jugar(carpeta, "frames 2", "show", "show GameManager");
        Assert.Contains("text DistanciaRecordText: 0.00", salida);
        Assert.Contains("AnunciosEliminados=False", salida);
        Assert.Contains("BotonVerAnuncio", salida);
    }

    [Fact]
    public void PlayerMovesTurnsAndJumpsOnlyFromTheGround()
    {
        // Move left and show; jump from the ground and show; leave the ground (`part Player
        // Suelo`), wait 30 frames, try to jump again, and show the full screen.
        string salida = Jugar(Carpeta(), "frames 10", "joystick -1", "frames 10", "show Player", "call Player Saltar", "frames 1", "show Player",
            "part Player Suelo", "frames 30", "call Player Saltar", "frames 1", "show");
        // The x position after walking left is expected below 2.
        Assert.True(Numero(salida, @"position=\(([-\d.]+)") < 2);
        Assert.Contains("scale=(-1, 1)", salida);
        Assert.Contains("velocity=(-5, 10)", salida);
        // Exactly one jump sound exists, so the second jump, made off the ground, produced none.
        Assert.Single(Regex.Matches(Pantallas(salida)[0], @"SonidoSaltar\(Clone\)"));
    }

    [Fact]
    public void EquippedGunFiresABurstWhileHeld()
    {
        // Weapon 5 is expected to be the Uzi. It fires for 50 frames, stops, then 50 more frames
        // pass before the screen is captured.
        string pantalla = Pantallas(Jugar(Carpeta(), "frames 2", "call PlayerWeapons SeleccionarArma 5", "call Player Disparar", "frames 50",
            "call Player DetenerRafaga", "frames 50", "show", "show Bala(Clone)"))[0];
        Assert.Contains(", Uzi,", pantalla);
        Assert.DoesNotContain(", Revolver,", pantalla);
        // The burst must leave between 9 and 12 bullets.
        Assert.InRange(Regex.Matches(pantalla, @"Bala\(Clone\)").Count, 9, 12);
        Assert.Contains("direction=(1, 0)", pantalla);
    }

    [Fact]
    public void HurtHidesHeartsAndNoHeartsEndsTheRun()
    {
        // Damage 1 should leave hearts up to Corazon2. Damage 2 more should end the run after 35
        // frames.
        string[] p = Pantallas(Jugar(Carpeta(), "frames 10", "call Player DanoHurt 1", "frames 10", "show", "call Player DanoHurt 2", "frames 35", "show"));
        Assert.Contains("Corazon2,", p[0]);
        Assert.DoesNotContain("Corazon3", p[0]);
        Assert.Contains("PantallaMuerte", p[1]);
    }

    [Fact]
    public void BrokenJarsDropCoinsAndHeartsThatThePlayerPicksUp()
    {
        // Each of the 60 cycles spawns terrain, breaks a Tarro and a Vasija, and runs 20 frames.
        // Afterwards a heart and a coin must both exist for the two touches that follow.
        var jarras = Enumerable.Repeat(new[] { "touch TriggerBorrarSpawnGrid GeneradorTerreno(Clone)", "frames 1",
            "call Tarro(Clone) DanoEnemy 1", "call Vasija(Clone) DanoEnemy 1", "frames 20" }, 60).ToArray();
        string salida = Jugar(Carpeta(), "frames 10", jarras, "touch Player Corazon(Clone)", "touch Player Coin(Clone)", "frames 10", "show", "show Player");
        Assert.Contains("text MonedasActualesTextMenuPrincipal: 1", salida);
        // One picked-up heart should give Vida=4, and one coin should give 1.
        Assert.Contains("Vida=4", salida);
        Assert.Contains("SonidoCorazon(Clone)", salida);
        Assert.Contains("SonidoMoneda(Clone)", salida);
    }

    [Fact]
    public void DeadEnemyDropsElevenCoinsWorth53ThatStaySaved()
    {
        string carpeta = Carpeta();
        // 160 frames let an enemy spawn. Every possible enemy clone takes 3 damage, then 11 coin
        // touches collect the drops.
        string salida = Jugar(carpeta, "frames 160", TodosLosAnimales("call {0} DanoEnemy 3"), "frames 2",
            Enumerable.Repeat("touch Player Coin(Clone)", 11).ToArray(), "show");
        // The 11 coins total 53. The next check shows none are left, and the relaunch shows the
        // total was saved.
        Assert.Contains("text MonedasActualesTextMenuPrincipal: 53", salida);
        Assert.DoesNotContain("Coin(Clone)", salida);
        Assert.Contains("text MonedasActualesTextMenuPrincipal: 53", Jugar(carpeta, "frames 1", "show"));
    }

    [Fact]
    public void EnemyWalksTurnsAndShootsThePlayerWithItsGunsCooldown()
    {
        string[] mostrar = TodosLosAnimales("show {0}");
        // The output is split at "Clone) tag=". The indices assume one enemy is printed per round.
        // p[1] to p[3] are its three rounds. p[4] starts at the enemy bullet and includes `Arma`.
        // p[5] is the enemy again, followed by the Player after it is hit.
        string[] p = Jugar(Carpeta(), "frames 160", mostrar, "frames 25", mostrar, "touch EnemyFlipDetection Player", "frames 100", mostrar,
            "touch Suelo DetectionBoxes", "frames 5", "show", "touch Player DetectionBoxes", "frames 2", "show BalaEnemigo(Clone)", "show Arma", mostrar,
            "touch BalaEnemigo(Clone) Player", "frames 1", "show Player").Split("Clone) tag=");
        // Walking moves the enemy right between the first two rounds. After the flip detection
        // touch it faces left and moves left.
        Assert.True(Numero(p[2], @"position=\(([-\d.]+)") > Numero(p[1], @"position=\(([-\d.]+)"));
        Assert.Contains("scale=(-1, 1)", p[3]);
        Assert.True(Numero(p[3], @"position=\(([-\d.]+)") < Numero(p[2], @"position=\(([-\d.]+)"));
        Assert.DoesNotContain("BalaEnemigo(Clone)", p[3]);
        Assert.Contains("direction=(-1, 0)", p[4]);
        // Fire intervals indexed by the enemy's `NumeroArmaRandom`. For example, 1 gives 0.2,
        // which `Arma` must report as `TiempoParaDispara`.
        float[] cadencias = { 1f, 0.2f, 2f };
        Assert.Equal(cadencias[(int)Numero(p[5], @"NumeroArmaRandom=(\d)")], Numero(p[4], @"TiempoParaDispara=([\d.]+)"));
        Assert.Contains("EsDeRafaga=True", p[4]);
        Assert.Contains("Vida=2", p[5]);
    }

    [Fact]
    public void TerrainGrowsAtTheEndAndTheBossChunkHaltsWallAndBackground()
    {
        // p[0] runs from the first `show` through the `GeneradorTerreno`, `ParedPincho` and
        // `BackGroundAnim` outputs. p[1] is the final `show`, after the trigger with
        // `DestruirTerrenoActivador`.
        string[] p = Pantallas(Jugar(Carpeta(), "frames 2", TresTerrenos[..2], "show", "show GeneradorTerreno(Clone)", TresTerrenos[2..],
            "touch TriggerBorrarSpawnGrid TerrenoJefe(Clone)", "show ParedPincho", "show BackGroundAnim", "touch DestruirTerreno DestruirTerrenoActivador", "show"));
        Assert.Matches(@"Terreno([2-9]|10)\(Clone\)", p[0]);
        // The first line of the screen holds the object list, and exactly one generator must be in
        // it.
        Assert.Single(Regex.Matches(p[0].Split('\n')[0], @"GeneradorTerreno\(Clone\)"));
        Assert.DoesNotContain("TerrenoJefe", p[0]);
        Assert.Contains("position=(40, 0)", p[0]);
        // After the boss chunk trigger, the wall and background animators are both expected to be
        // disabled.
        Assert.Equal(2, Regex.Matches(p[0], "Animator: .* enabled=False").Count);
        Assert.Contains("TerrenoJefe(Clone)", p[1]);
        Assert.DoesNotContain("Terreno1,", p[1]);
    }

    [Fact]
    public void BossShootsArrowsDiesDropsCoinsAndComesNoMore()
    {
        // p[0] covers the arrows and `show Jefe` after one bullet hit. p[1] is 5 frames after the
        // killing damage, plus the wall and spawn state. p[2] is after 100 more frames and one
        // more terrain trigger.
        string[] p = Pantallas(Jugar(Carpeta(), "frames 2", TresTerrenos, "touch TriggerBorrarSpawnGrid TerrenoJefe(Clone)", "call Arco DispararFlechas",
            "frames 1", "show", "call Player Disparar", "frames 1", "call Player DetenerRafaga", "touch Bala(Clone) Jefe", "show Jefe",
            "call Jefe DanoEnemy 19", "frames 5", "show", "frames 100", "show ParedPincho", "show SpawnTerreno",
            "touch TriggerBorrarSpawnGrid GeneradorTerreno(Clone)", "frames 1", "show"));
        // Between 2 and 4 arrows are expected. The hit bullet should leave the boss at 19.
        Assert.InRange(Regex.Matches(p[0], @"Flecha\d").Count, 2, 4);
        Assert.Contains("Vida=19", p[0]);
        Assert.DoesNotContain("Coin(Clone)", p[1]);
        // Coins appear only after the wait: none in p[1], ten in p[2].
        Assert.Equal(10, Regex.Matches(p[2], @"Coin\(Clone\)").Count);
        Assert.Contains("state=Avanza parameters= enabled=True", p[1]);
        Assert.Contains("JefeDerrotado=True", p[1]);
        Assert.Single(Regex.Matches(p[2], @"TerrenoJefe\(Clone\)"));
        Assert.Matches(@"TerrenoJefe\(Clone\).*Terreno([2-9]|10)\(Clone\)", p[2]);
    }

    [Fact]
    public void ChestButtonShowsNearItAndWeaponIsChargedOnlyWhenCoinsCoverIt()
    {
        // Starts with 25 coins. Weapon 4 must be refused with an error sound. Weapon 3 must drop
        // the coins to 5, so it costs 20.
        string[] p = Pantallas(Jugar(Carpeta(("PlayerPrefs.json", "{\"MonedaText\":25}")), "frames 2", "touch Player Cofre", "frames 1", "show",
            "part Player Cofre", "frames 1", "show", "call BotonAbrirCofre AbrirCofre", "call ArmasCofre SeleccionarArma 4", "frames 1", "show",
            "call ArmasCofre SeleccionarArma 3", "frames 1", "show", "call BotonAbrirCofre CerrarCofre", "show"));
        Assert.Contains("BotonAbrir,", p[0]);
        Assert.DoesNotContain("BotonAbrir,", p[1]);
        Assert.Contains("ErrorSound(Clone)", p[2]);
        Assert.Contains("text MonedasActualesTextCofre: 25", p[2]);
        // The price label's name also contains "EscopetaRecortada", so it is removed before
        // checking that the weapon itself was not equipped.
        Assert.DoesNotContain("EscopetaRecortada", p[2].Replace("ValorEscopetaRecortada", ""));
        Assert.Contains("text MonedasActualesTextCofre: 5", p[3]);
        Assert.Contains(", Escopeta, FirePoint,", p[3]);
        Assert.Contains("EscopetaEquipado", p[3]);
        Assert.Contains("EquiparArmaSound(Clone)", p[3]);
        Assert.DoesNotContain("ArmasCofre", p[4]);
        Assert.Contains("Joystick", p[4]);
    }

    [Fact]
    public void ShopBuysChoosesAndKeepsSkinsAndHeartsAndTheStoreLeavesAds()
    {
        string carpeta = Carpeta(("PlayerPrefs.json", "{\"MonedaText\":160}"));
        // Starts with 160 coins. Buys skin 2 twice, then skin 3, hearts and no-ads, without the
        // store marked paid.
        string[] p = Pantallas(Jugar(carpeta, "frames 2", "call Tienda ComprarSkin 2", "call Tienda ComprarSkin 2", "call Tienda ComprarSkin 3",
            "call Tienda ComprarCorazones", "call Tienda ComprarQuitarAnuncios", "frames 2", "show", "show Player"));
        Assert.Contains("text ComprarSkin2Text: Comprada", p[0]);
        Assert.Contains("text ComprarSkin3Text: 100", p[0]);
        // 160 minus the 100 for skin 2 leaves 60. Ending at 10 means the hearts took 50 and skin 3
        // was not charged.
        Assert.Contains("text MonedasActualesTextMenuPrincipal: 10", p[0]);
        Assert.Contains("BotonSound(Clone), ErrorSound(Clone)", p[0]);
        Assert.Contains("text TextCorazonComprado: Corazones comprados", p[0]);
        Assert.Contains("Vida=6", p[0]);
        Assert.Contains("text AnunciosEliminadosText: Compra no realizada", p[0]);
        Assert.Contains("BotonVerAnuncio", p[0]);
        Assert.DoesNotContain("BotonMinigun", p[0]);
        // A relaunch must keep skin 2 chosen and bought. `Tienda.BorrarPartida` must reset its
        // price to 100, and a further relaunch must still show 100.
        p = Pantallas(Jugar(carpeta, "frames 2", "show", "show Player", "call Tienda BorrarPartida", "frames 1", "show"));
        Assert.Contains("[Skin, 2]", p[0]);
        Assert.Contains("text ComprarSkin2Text: Comprada", p[0]);
        Assert.Contains("text ComprarSkin2Text: 100", p[1]);
        Assert.Contains("text ComprarSkin2Text: 100", Jugar(carpeta, "frames 2", "show"));
    }

    [Fact]
    public void PaidNoAdsRemovesAdsUnlocksMinigunAndIsSaved()
    {
        string carpeta = Carpeta();
        // Runs in-process so the static `Store.paid` can be set before the purchase, and so
        // `GameManager` and `Engine.Objects` can be read directly.
        Juego.Iniciar(carpeta);
        Store.paid = true;
        foreach (var c in new[] { "frames 2", "call Tienda ComprarQuitarAnuncios", "frames 2" }) Juego.Ejecutar(c);
        // `First` throws if no object has that name, which fails the test.
        GameObject Objeto(string nombre) => Engine.Objects.First(g => g.name == nombre);
        Assert.True(GameManager.AnunciosEliminados);
        Assert.Equal("Anuncios eliminados", Objeto("AnunciosEliminadosText").GetComponent<TextMeshProUGUI>().text);
        Assert.False(Objeto("BotonVerAnuncio").activeSelf);
        Assert.True(Objeto("BotonMinigun").activeSelf);
        Assert.Contains("\"AnunciosEliminadosComprado\":true", File.ReadAllText(Path.Combine(carpeta, "tienda.json")));
    }
}
