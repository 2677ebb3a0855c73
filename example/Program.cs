// The start: does the engine's part for the game's scripts. It builds scene 0 as the Unity scene
// would hold it (placeholders, no art), then reads one command a line from standard input.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;

public static class Juego
{
    /// <summary>
    /// Reads commands until standard input ends or a script calls Application.Quit. A
    /// FormatException from a bad number is reported and the loop goes on, while any other
    /// exception leaves Main.
    /// </summary>
    public static void Main(string[] args)
    {
        Iniciar(args.Length > 0 ? args[0] : Application.persistentDataPath);
        Console.WriteLine("commands: frames N | call OBJECT METHOD [NUMBER] | touch A B | part A B | joystick X | show [OBJECT]");
        string linea;
        while (!Application.quitRequested && (linea = Console.ReadLine()) != null)
        {
            try { Ejecutar(linea); }
            catch (FormatException) { Console.WriteLine("not a number: " + linea); }
        }
    }

    /// <summary>Points the saved data at a folder, builds scene 0 and runs its first frame, as Unity does before any input.</summary>
    public static void Iniciar(string carpeta)
    {
        // Set before Build, because CargarYGuardar builds its file path in Awake, and Build is
        // what triggers Awake.
        Application.persistentDataPath = carpeta;
        // Registering the builder lets SceneManager.LoadScene(0) run Escena again through
        // Engine.LoadScene, after it removes every root object that is not kept.
        Engine.Scenes[0] = Escena;
        Engine.Build(Escena);
        // Build only awakes the objects. This first Frame runs every Start, then one FixedUpdate
        // and one Update, before any command is read.
        Engine.Frame();
    }

    /// <summary>
    /// Only objects still in Engine.Objects and active in the hierarchy match, so prefabs and
    /// hidden objects are never found. When names repeat, the earliest created object wins.
    /// </summary>
    static GameObject Buscar(string nombre) => Engine.Objects.FirstOrDefault(g => g.name == nombre && g.activeInHierarchy);

    public static void Ejecutar(string linea)
    {
        string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return;
        // Without a count, one frame runs. A count of 0 or less runs none, and a non-number
        // reaches the FormatException handler in Main.
        if (p[0] == "frames") { for (int i = int.Parse(p.Length > 1 ? p[1] : "1"); i > 0; i--) Engine.Frame(); return; }
        if (p[0] == "show") { Mostrar(p.Length > 1 ? p[1] : null); return; }
        // Only the first active Joystick is set. It sits under Controles in Canvas, so it is not
        // found while either is hidden. The value is read with '.' as the decimal point and then
        // clamped: 3 gives 1, and -0.5 stays -0.5.
        if (p[0] == "joystick" && p.Length == 2)
        {
            Joystick joystick = UnityEngine.Object.FindObjectOfType<Joystick>();
            if (joystick == null) Console.WriteLine("no joystick on screen");
            else joystick.Horizontal = Math.Clamp(float.Parse(p[1], CultureInfo.InvariantCulture), -1f, 1f);
            return;
        }
        if (p[0] == "call" && p.Length >= 3)
        {
            // Takes the first MonoBehaviour, across all active objects of that name, whose type
            // has an instance method of that name, public or not.
            var script = Engine.Objects.Where(g => g.name == p[1] && g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
                .FirstOrDefault(m => Engine.Method(m.GetType(), p[2]) != null);
            if (script == null) { Console.WriteLine($"no active {p[1]} with {p[2]}"); return; }
            var parametros = Engine.Method(script.GetType(), p[2]).GetParameters();
            // A number is passed only to a one-parameter method. It is parsed as a double and
            // converted to the parameter's type: for an int parameter, 2.7 becomes 3 and 2.5
            // becomes 2, since Convert rounds halves to even. A number given to a method without
            // parameters is dropped.
            object[] valores = parametros.Length == 1 && p.Length > 3 ? new[] { Convert.ChangeType(double.Parse(p[3], CultureInfo.InvariantCulture), parametros[0].ParameterType) } : new object[0];
            if (valores.Length != parametros.Length) { Console.WriteLine($"{p[2]} takes {parametros.Length} number(s)"); return; }
            // Send does nothing if the script is disabled or destroyed. EndOfFrame, with no time
            // elapsed, then removes only objects whose Destroy asked for no delay, so they are
            // gone before the next command.
            Engine.Send(script, p[2], valores);
            Engine.EndOfFrame();
            return;
        }
        if ((p[0] == "touch" || p[0] == "part") && p.Length == 3)
        {
            // GetComponent<Collider2D> also finds the BoxCollider2D that Cuerpo adds. A missing
            // object and an object without a collider give the same message, naming the first of
            // the two that failed.
            Collider2D a = Buscar(p[1])?.GetComponent<Collider2D>(), b = Buscar(p[2])?.GetComponent<Collider2D>();
            if (a == null || b == null) { Console.WriteLine($"no active {(a == null ? p[1] : p[2])} with a collider"); return; }
            // touch also lists the pair in Engine.Touching, so every later frame sends
            // OnTriggerStay2D until part removes it. Touching the same pair twice lists it twice,
            // and part removes both copies.
            if (p[0] == "touch") Engine.Touch(a, b); else Engine.Part(a, b);
            Engine.EndOfFrame();
            return;
        }
        Console.WriteLine("unknown command: " + linea);
    }

    /// <summary>
    /// Case order matters here. Component comes before UnityEngine.Object, so a component prints as
    /// its object's name. string comes before IEnumerable, so text is not split into characters.
    /// Destroyed objects print null through the implicit bool, and lists print their items joined
    /// by commas.
    /// </summary>
    static string Valor(object v) => v switch
    {
        null => "null",
        Component c => c ? c.gameObject.name : "null",
        UnityEngine.Object o => o ? o.name : "null",
        string s => s,
        IEnumerable e => string.Join(", ", e.Cast<object>().Select(Valor)),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };

    static void Mostrar(string nombre)
    {
        if (nombre == null)
        {
            Console.WriteLine("objects: " + string.Join(", ", Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.name)));
            foreach (var t in Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<TextMeshProUGUI>()).Where(t => t != null))
                Console.WriteLine($"text {t.gameObject.name}: {t.text}");
            return;
        }
        GameObject g = Buscar(nombre);
        if (g == null) { Console.WriteLine($"no active {nombre}"); return; }
        Console.WriteLine($"{g.name} tag={g.tag} position={g.transform.position} scale={g.transform.localScale}");
        // Prints the public fields of each component except the Transform, whose position and
        // scale are already shown. Inherited instance fields such as enabled are included, and
        // static fields declared on the component's own type are read without an instance.
        foreach (var c in g.components.Where(c => !(c is Transform)))
            Console.WriteLine($"  {c.GetType().Name}: " + string.Join(" ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Where(f => f.Name != "gameObject" && f.Name != "name").Select(f => $"{f.Name}={Valor(f.GetValue(f.IsStatic ? null : c))}")));
    }

    // ---- scene 0 ----

    static GameObject O(string nombre, GameObject padre = null, float x = 0, float y = 0, string tag = "Untagged", bool activo = true)
    {
        // activeSelf is set directly rather than through SetActive, so nothing awakes while the
        // scene is built. The GameObject constructor has already added the object to
        // Engine.Objects.
        var g = new GameObject(nombre) { tag = tag, activeSelf = activo };
        if (padre != null) g.transform.parent = padre.transform;
        // Set after the parent, so x and y are relative to it: O("FirePoint", arma, 1) sits one
        // unit right of arma.
        g.transform.localPosition = new Vector3(x, y);
        return g;
    }

    static T C<T>(GameObject g) where T : Component => g.AddComponent<T>();

    /// <summary>Sets a field by name, as the scene file does for the fields of a list.</summary>
    static void F(object c, string campo, object valor) =>
        c.GetType().GetField(campo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(c, valor);

    static TextMeshProUGUI Texto(string nombre, GameObject padre, string texto = "")
    {
        var t = C<TextMeshProUGUI>(O(nombre, padre));
        t.text = texto;
        return t;
    }

    static GameObject Sonido(string nombre)
    {
        var g = O(nombre);
        C<AudioSource>(g);
        C<DestruirObjetoScript>(g).TiempoParaDestruir = 1;
        // Prefab takes the object out of Engine.Objects, so it never awakes, updates or matches a
        // command; only its Instantiate copies do.
        return Engine.Prefab(g);
    }

    /// <summary>A body that can touch: a collider and the given components.</summary>
    static GameObject Cuerpo(GameObject g, params Type[] componentes)
    {
        C<BoxCollider2D>(g);
        foreach (var t in componentes) g.AddComponent(t);
        return g;
    }

    /// <summary>
    /// Runs inside Engine.Build: objects are made and wired here. Once it returns, each root left
    /// in Engine.Objects awakes with its children in creation order, and Start in the first frame
    /// follows that order too.
    /// </summary>
    static void Escena()
    {
        // Prefabs
        var moneda = Cuerpo(O("Coin"), typeof(SpriteRenderer));
        var cs = C<CoinScript>(moneda); cs.ValorMoneda = 1; cs.Sonido = Sonido("SonidoMoneda");
        var corazon = Cuerpo(O("Corazon"), typeof(SpriteRenderer));
        var rc = C<RorazonRecuperaScript>(corazon); rc.CuentoRecupera = 1; rc.Sound = Sonido("SonidoCorazon");
        var bala = Cuerpo(O("Bala"), typeof(Rigidbody2D), typeof(SpriteRenderer));
        var b = C<Bullet>(bala); b.Dano = 1; b.SonidoArma = Sonido("SonidoArma"); b.EfectoExplo = Sonido("Explosion");
        var balaEnemigo = Cuerpo(O("BalaEnemigo"), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(AudioSource));
        var be = C<BulletEnemyScript>(balaEnemigo); be.Damage = 1; be.speed = 8; be.livingTime = 3;
        var sonidoDisparo = Sonido("SonidoDisparo");
        // The four bodies are wired first and then taken out of the scene, so the fields set below
        // hold the prefabs that Instantiate copies.
        foreach (var g in new[] { moneda, corazon, bala, balaEnemigo }) Engine.Prefab(g);

        GameObject Jarra(string nombre)
        {
            var g = Cuerpo(O(nombre, tag: "Enemy"), typeof(Animator), typeof(AudioSource));
            var t = C<TarroScript>(g); t.Vida = 1; t.Coin = moneda; t.Corazon = corazon;
            return Engine.Prefab(g);
        }
        var tarro = Jarra("Tarro");
        var vasija = Jarra("Vasija");

        // In an Instantiate copy of this prefab, fields that point at its own parts, such as
        // shooter and Enemy set to e, are remapped to the copy's parts. bulletPrefab and
        // CoinPrefab still point at the prefabs, because Clone remaps only objects inside the
        // copy.
        GameObject Animal(string nombre)
        {
            var e = Cuerpo(O(nombre, tag: "Enemy"), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource));
            var ec = C<EnemyControllerScript>(e); ec.Vida = 3; ec.Velocidad = 3; ec.CoinPrefab = moneda;
            ec.Arma = O("Arma", e);
            var w = C<EnemyWeaponScript>(ec.Arma); w.bulletPrefab = balaEnemigo; w.shooter = e; w.shootSound = sonidoDisparo; w.TiempoParaDispara = 1;
            w._firePoint = O("FirePoint", ec.Arma, 1).transform;
            ec.Pistola = O("Pistola", e); ec.Ak47 = O("Ak47", e); ec.Escopeta = O("Escopeta", e);
            ec.EnemyFlipDetection = Cuerpo(O("EnemyFlipDetection", e));
            C<EnemyFlipDetectionScript>(ec.EnemyFlipDetection).Enemy = e;
            ec.DetectionBoxes = Cuerpo(O("DetectionBoxes", e));
            var d = C<EnemyDetectionBoxScript>(ec.DetectionBoxes);
            d.Enemy = e; d.Arma = ec.Arma; d.Pistola = ec.Pistola; d.Ak47 = ec.Ak47; d.Escopeta = ec.Escopeta;
            d.directionParaMandarLeft = Vector2.left; d.directionParaMandarRight = Vector2.right;
            ec.CoinPoint = O("CoinPoint", e, 0, 1).transform;
            return Engine.Prefab(e);
        }
        // Each name must match a field of SpawnEnemyScript, since F looks the field up by name and
        // throws when none exists. Index i pairs each name with enemigos[i].
        string[] animales = { "Buho", "Cerdo", "Cocodrilo", "Conejo", "Gato", "Mapache", "Panda", "Perro", "Pinguino" };
        var enemigos = animales.Select(Animal).ToArray();

        var generador = Engine.Prefab(Cuerpo(O("GeneradorTerreno", tag: "GeneradorTerreno")));

        GameObject Terreno(string nombre, bool jefe)
        {
            // A boss chunk is tagged TerrenoJefe and gets Jefe in place of SpawnEnemy. Both kinds
            // share the floor at x 10, the jar spawner at x 8, and the spawn point and destroy
            // trigger at x 20.
            var t = Cuerpo(O(nombre, tag: jefe ? "TerrenoJefe" : "Untagged"));
            var grid = C<GridScript>(t); grid.GeneradorTerreno = generador; grid.SpawnPoint = O("SpawnPoint", t, 20).transform;
            // Layer 8 is the one in the player's GroundLayer mask (1 << 8 = 256), so
            // IsTouchingLayers counts this floor once a touch lists it.
            Cuerpo(O("SueloTerreno", t, 10, -1, "floor")).layer = 8;
            C<DestruirTerrenoActivador>(Cuerpo(O("DestruirTerrenoActivador", t, 20))).ObjetoPadre = t;
            var jarras = C<TarroVasijaSpawnerScript>(O("TarroVasijaSpawner", t, 8)); jarras.Tarro = tarro; jarras.Vasija = vasija;
            if (!jefe)
            {
                var s = C<SpawnEnemyScript>(O("SpawnEnemy", t, 15));
                s.TiempoParaAparecer = 3; s.SpawnPointEnemy = s.transform; s.Alerta = O("Alerta", s.gameObject, 0, 2, activo: false);
                s.TiempoDeJuegoParaVidaEnemy = 60; s.NuevaVidaEnemy = 6;
                for (int i = 0; i < 9; i++) F(s, animales[i], enemigos[i]);
                return t;
            }
            var jefeObj = Cuerpo(O("Jefe", t, 15, 0, "Enemy"), typeof(Animator), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(AudioSource));
            var js = C<JefeScript>(jefeObj); js.Vida = 20; js.CoinPrefab = moneda; js.CoinPoint = O("CoinPoint", jefeObj, 0, 1).transform;
            js.Arco = O("Arco", jefeObj);
            C<Animator>(js.Arco); C<AudioSource>(js.Arco);
            var arco = C<JefeArma>(js.Arco); arco.SpawnPoint = O("SpawnPoint", js.Arco).transform;
            // Six arrows, Flecha1 to Flecha6, at x -1 to -6 under the bow fill FlechaPrefab and
            // then FlechaPrefab2 to FlechaPrefab6. As children of the chunk, they are copied with
            // it and remapped to the copy's own arrows.
            for (int i = 1; i <= 6; i++)
            {
                var flecha = Cuerpo(O("Flecha" + i, js.Arco, -i), typeof(Animator), typeof(Rigidbody2D), typeof(SpriteRenderer));
                C<FlechaScritp>(flecha);
                F(arco, i == 1 ? "FlechaPrefab" : "FlechaPrefab" + i, flecha);
            }
            return t;
        }

        // SpawnTerreno comes first, so that it starts before the chunk in the scene hands it its end.
        var st = C<SpawnTerreno>(O("SpawnTerreno"));
        st.NumeroAparecerJefe = 3;
        for (int i = 2; i <= 10; i++) F(st, "Terreno" + i, Engine.Prefab(Terreno("Terreno" + i, false)));
        st.TerrenoJefe = Engine.Prefab(Terreno("TerrenoJefe", true));
        // Terreno1 stays in the scene and is made after SpawnTerreno. Its spawn point, at x 20, is
        // handed to SpawnTerreno.
        var primero = Terreno("Terreno1", false);
        st.SpawnPoint = primero.GetComponent<GridScript>().SpawnPoint;
        C<TriggerCofreScript>(Cuerpo(O("Cofre", primero, 5)));

        // GameManager and what it shows
        var gmObj = O("GameManager");
        var gm = C<GameManager>(gmObj);
        C<CargarYGuardar>(gmObj);
        gm.MainCamera = O("Main Camera");
        C<Interstitial>(gm.MainCamera); C<Advertisements>(gm.MainCamera);
        var canvas = O("Canvas");
        gm.DistanciaText = Texto("DistanciaText", canvas, "0.00");
        gm.DistanciaRecordText = Texto("DistanciaRecordText", canvas, "0.00");
        gm.NuevoRecord = O("NuevoRecord", canvas, activo: false);
        gm.NuevoRecordText = Texto("NuevoRecordText", gm.NuevoRecord);
        foreach (var campo in new[] { "MonedasText", "MonedasActualesText", "MonedasActualesTextCofre", "MonedasActualesTextMenuPrincipal" })
            F(gm, campo, Texto(campo, canvas, "0"));
        gm.PantallaMuerte = O("PantallaMuerte", canvas, activo: false);
        gm.DeathText = Texto("DeathText", gm.PantallaMuerte);
        gm.Controles = O("Controles", canvas);
        var joystick = C<Joystick>(O("Joystick", gm.Controles));

        // The hearts start before the player, who shows its Vida on them.
        var corazones = C<CorazonesGUIScript>(O("Corazones", canvas));
        for (int i = 1; i <= 9; i++) F(corazones, "Corazon" + i, O("Corazon" + i, corazones.gameObject));

        var sm = C<SoundManager>(O("SoundManager"));
        foreach (var campo in new[] { "BotonSound", "ErrorSound", "ComprarSound", "EquiparArmaSound", "RewardedSound" }) F(sm, campo, Sonido(campo));

        // The chest's button and weapons panel; a weapon's price is the value it shows.
        var botones = C<BotonAbrirCofre>(O("BotonAbrirCofre", canvas));
        botones.GUI = gm.Controles;
        botones.BotonAbrir = O("BotonAbrir", botones.gameObject, activo: false);
        botones.ArmasCofre = O("ArmasCofre", canvas, activo: false);
        var cofre = C<CofreScript>(botones.ArmasCofre);
        string[] armasCofre = { "Revolver", "Sniper", "Escopeta", "EscopetaRecortada", "Uzi", "Mp5", "M16", "Ak47", "RPG", "Minigun" };
        for (int i = 0; i < 10; i++)
        {
            F(cofre, armasCofre[i], O(armasCofre[i] + "Equipado", botones.ArmasCofre, activo: false));
            // Prices rise by ten in list order: Revolver 0, Sniper 10, and so on up to Minigun at
            // 90.
            F(cofre, "Valor" + armasCofre[i], Texto("Valor" + armasCofre[i], botones.ArmasCofre, (i * 10).ToString()));
        }

        var fondo = O("BackGroundAnim");
        C<Animator>(fondo);
        var pared = Cuerpo(O("ParedPincho", null, -8), typeof(Animator));
        var pp = C<ParedPinchoScript>(pared); pp.EsElPadrePincho = true; pp.SonidoContador = Sonido("SonidoContador"); pp.SonidoPincho = Sonido("SonidoPincho");
        C<DestruirTerreno>(Cuerpo(O("DestruirTerreno", pared, -2)));
        C<ParedInvibleDeath>(Cuerpo(O("ParedInvibleDeath", null, -10)));
        var suelo = Cuerpo(O("Suelo", null, 0, -1, "floor"));
        suelo.layer = 8;

        // The player, its guns and its triggers
        var player = Cuerpo(O("Player", null, 2, 0, "Player"), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource));
        var pc = C<PlayerController>(player);
        pc.Vida = 3; pc.speed = 5; pc.JumpForce = 10; pc._facingRight = true; pc.joystick = joystick; pc.SonidoSaltar = Sonido("SonidoSaltar");
        F(pc, "GroundLayer", (LayerMask)(1 << 8));
        C<PlayerGridPadre>(player).Player = player;
        pc.PlayerWeapons = O("PlayerWeapons", player);
        pc.DeteccionBox = O("DeteccionBox", player);
        var pw = C<PlayerWeaponsScript>(pc.PlayerWeapons);
        // These names must match PlayerWeaponsScript's fields, which F sets below. They differ
        // from the chest's names above, such as Rifle for Sniper and MP5 for Mp5.
        string[] armas = { "Revolver", "Rifle", "Escopeta", "EscopetaRecortada", "Uzi", "MP5", "M16", "Ak47", "RPG", "Minigun" };
        // Paired by index with armas: Revolver gets TiempoParaDispara 0.5, RPG 2 and Minigun 0.05.
        float[] cadencias = { 0.5f, 1.5f, 1f, 0.8f, 0.1f, 0.12f, 0.15f, 0.15f, 2f, 0.05f };
        for (int i = 0; i < 10; i++)
        {
            var arma = O(armas[i], pc.PlayerWeapons, activo: false);
            C<SpriteRenderer>(arma);
            var w = C<WeaponsScript>(arma); w.bulletPrefab = bala; w.shooter = player; w.TiempoParaDispara = cadencias[i];
            w._firePoint = O("FirePoint", arma, 1).transform;
            F(pw, armas[i], arma);
        }
        var trigger = C<TriggerBorrarSpawnGridScript>(Cuerpo(O("TriggerBorrarSpawnGrid", player)));
        trigger.BackGroundAnim = fondo; trigger.ParedPincho = pared;
        // The player starts on the floor. The pair is listed without sending OnTriggerEnter2D, so
        // IsTouchingLayers with layer 8 is true from the first frame, and OnTriggerStay2D is sent
        // every frame.
        Engine.Touching.Add((player.GetComponent<Collider2D>(), suelo.GetComponent<Collider2D>()));

        // The shop and its purchases
        var tiendaObj = O("Tienda", canvas);
        var tienda = C<TiendaScript>(tiendaObj);
        C<TiendaCargarYGuardar>(tiendaObj); C<Purchaser>(tiendaObj);
        tienda.Player = player;
        for (int i = 1; i <= 10; i++) F(tienda, $"ComprarSkin{i}Text", Texto($"ComprarSkin{i}Text", tiendaObj));
        tienda.AnunciosEliminadosText = Texto("AnunciosEliminadosText", tiendaObj);
        tienda.BotonVerAnuncio = O("BotonVerAnuncio", tiendaObj);
        tienda.BotonMinigun = O("BotonMinigun", tiendaObj, activo: false);
        tienda.Instrucciones = O("Instrucciones", tiendaObj);
        tienda.TextComprarCorazon = Texto("TextComprarCorazon", tiendaObj, "Comprar corazones").gameObject;
        tienda.TextCorazonComprado = Texto("TextCorazonComprado", tiendaObj, "Corazones comprados").gameObject;
        tienda.TextCorazonComprado.SetActive(false);
    }
}
