/*
 * Builds each scene's objects in code. Register maps every scene name to a builder. Each builder
 * creates objects with O, adds scripts to them, sets their fields and links them to one another.
 * Sprites fills sprite fields by reflection, and Text puts a text component on a new object.
 * Objects that are given to scripts as prefabs or templates (stopa, lod, woda) are built complete
 * and then removed from Player.Objects.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the editor's part: one builder per scene makes the objects the scene holds, with the scripts
/// on them and their inspector values and references, in the order their Start runs.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Player.Scenes["Splash"] = () => O("splash").AddComponent<SplashScreenController>();
        Player.Scenes["Start"] = SceneStart;
        Player.Scenes["Wybor"] = SceneWybor;
        // The tutorial scene is a single continue button whose stanKlawisza is 1.
        Player.Scenes["tutek"] = () => O("dalej").AddComponent<NowaGRa>().stanKlawisza = 1;
        Player.Scenes["Gra"] = SceneGra;
        Player.Scenes["koniecgry"] = SceneKoniecgry;
    }

    /// <summary>An object with a SpriteRenderer showing a blank sprite of its own name.</summary>
    static GameObject O(string name, string tag = "Untagged", bool rendered = true)
    {
        // Every object gets a tag and a SpriteRenderer; passing rendered as false creates the
        // renderer disabled.
        GameObject g = new GameObject(name) { tag = tag };
        SpriteRenderer renderer = g.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(name);
        renderer.enabled = rendered;
        return g;
    }

    /// <summary>Sets the script's sprite fields to blank sprites named after the object and field.</summary>
    static void Sprites(Component script, params string[] fields)
    {
        foreach (string field in fields)
            script.GetType().GetField(field).SetValue(script, new Sprite(script.gameObject.name + "." + field));
    }

    /// <summary>
    /// The new object carries both the SpriteRenderer from O and the component T; here T is GUIText
    /// or UnityEngine.UI.Text.
    /// </summary>
    static T Text<T>(string name) where T : Component, new()
    {
        return O(name).AddComponent<T>();
    }

    static void SceneStart()
    {
        GameObject muzyka = O("muzyka");
        Muzyka przelacznik = muzyka.AddComponent<Muzyka>();
        // The music toggle's AudioSource sits on the same object as its script, and it gets two
        // sprites, sprite0 and sprite1.
        przelacznik.audio = muzyka.AddComponent<AudioSource>();
        Sprites(przelacznik, "sprite0", "sprite1");
        O("graj").AddComponent<NowaGRa>().stanKlawisza = 4;
        O("postacie").AddComponent<NowaGRa>().stanKlawisza = 2;
        O("wyniki").AddComponent<ListaWynikow>();
        O("ocen").AddComponent<RateController>();
        O("wspomoz").AddComponent<DonateController>();
        // One share button per channel, named after the enum value in lower case: email, sms,
        // facebook, twitter. Only Facebook and Twitter get TGSSocial, which Udostepnij needs on
        // the same object.
        foreach (Udostepnij.RodzajUdostepnienia rodzaj in new[] { Udostepnij.RodzajUdostepnienia.Email, Udostepnij.RodzajUdostepnienia.SMS, Udostepnij.RodzajUdostepnienia.Facebook, Udostepnij.RodzajUdostepnienia.Twitter })
        {
            GameObject przycisk = O(rodzaj.ToString().ToLowerInvariant());
            przycisk.AddComponent<Udostepnij>().rodzajUdostepnienia = rodzaj;
            if (rodzaj == Udostepnij.RodzajUdostepnienia.Facebook || rodzaj == Udostepnij.RodzajUdostepnienia.Twitter)
                przycisk.AddComponent<TGSSocial>();
        }
        Text<GUIText>("best").gameObject.AddComponent<best>();
        Text<GUIText>("serwer").gameObject.AddComponent<www>();
        // The menu object holds the menu script together with the escape, notification,
        // app-exchange and ad controllers.
        GameObject menu = O("menu");
        menu.AddComponent<main>();
        menu.AddComponent<EscapeController>();
        menu.AddComponent<NotificationsController>();
        menu.AddComponent<AppExchangeController>().DefaultFrequency = AppExchangeController.Frequency.Medium;
        menu.AddComponent<AdGoogleController>();
    }

    static void SceneWybor()
    {
        // The three text objects are created first so that they exist when they are assigned to
        // the character chooser below.
        GUIText ilemam = Text<GUIText>("ilemam"), ilemusze = Text<GUIText>("ilemusze"), imie = Text<GUIText>("imie");
        NowaGRa2 wybierz = O("wybierz").AddComponent<NowaGRa2>();
        wybierz.stanKlawisza = 4;
        GameObject lubie = O("lubie");
        lubie.AddComponent<ButtonLikeController>();
        WyborPostaci postac = O("postac").AddComponent<WyborPostaci>();
        postac.gameObject.AddComponent<EscapeController>();
        // Twelve character sprites, postac.sprite1 to postac.sprite12.
        Sprites(postac, Enumerable.Range(1, 12).Select(i => "sprite" + i).ToArray());
        postac.textilemam = ilemam;
        postac.textilemusze = ilemusze;
        postac.textimie = imie;
        postac.BtnSelect = wybierz.gameObject;
        postac.BtnLike = lubie;
        // The select button and the chooser point at each other: the chooser holds the button as
        // BtnSelect, and the button holds the chooser as wybor.
        wybierz.wybor = postac;
        WyborPrzycisk wstecz = O("wstecz").AddComponent<WyborPrzycisk>(), dalej = O("dalej").AddComponent<WyborPrzycisk>();
        // Back gets direction 1 and next gets direction 2; both act on the same chooser.
        wstecz.kierunek = 1;
        wstecz.wybor = postac;
        dalej.kierunek = 2;
        dalej.wybor = postac;
        WyborTytul tytul = O("tytul").AddComponent<WyborTytul>();
        // The title sprites are numbered from 0 (tytul.sprite0 to tytul.sprite5), unlike the
        // character sprites, which start at 1.
        Sprites(tytul, Enumerable.Range(0, 6).Select(i => "sprite" + i).ToArray());
        tytul.wybor = postac;
        GameObject dom = O("dom");
        dom.AddComponent<NowaGRa>().stanKlawisza = 5;
        // The home button is its own homeButton for Wyrownaj.
        dom.AddComponent<Wyrownaj>().homeButton = dom;
        // The frame has no script, only the tag doukrycia and its renderer.
        O("ramka", "doukrycia");
    }

    static void SceneGra()
    {
        for (int i = 1; i <= 3; i++)
        {
            // Three buckets, w1 to w3, each tagged with its own name and numbered 1 to 3, each
            // with two state sprites and a Blink.
            GameObject w = O("w" + i, "w" + i);
            Wiadro wiadro = w.AddComponent<Wiadro>();
            wiadro.nrWiadra = i;
            Sprites(wiadro, "sprite1", "sprite2");
            w.AddComponent<Blink>();
        }
        foreach (string postac in new[] { "zbyszek", "pingwin", "bill", "angry", "house", "santa", "walenty" })
            O(postac, postac, false);
        GraWyborTla tlo = O("tlo").AddComponent<GraWyborTla>();
        // Seven backgrounds, tlo1 to tlo7.
        tlo.Tla = Enumerable.Range(1, 7).Select(i => new Sprite("tlo" + i)).ToArray();
        GameObject punkty = O("punkty");
        // The points object carries both a TextMesh and a GUIText next to TxtPkt.
        punkty.AddComponent<TextMesh>();
        punkty.AddComponent<GUIText>();
        TxtPkt txt = punkty.AddComponent<TxtPkt>();
        // The order of these names fixes which source becomes audio, audio2, audio3 and audio4
        // below: lapie, koniec, muzyka, muzyka_swieta.
        AudioSource[] audio = new[] { "lapie", "koniec", "muzyka", "muzyka_swieta" }.Select(n => O(n).AddComponent<AudioSource>()).ToArray();

        GameObject stopa = O("stopa", "Stopa");
        stopa.AddComponent<Animator>();
        stopa.AddComponent<Rigidbody2D>();
        stopa.AddComponent<Stopa>();
        stopa.AddComponent<Stopa2>();
        // The foot is built with all its components, taken out of Player.Objects, and handed to
        // Gra as prefab.
        Player.Objects.Remove(stopa);

        GameObject graObj = O("gra", "Graglowna");
        Gra gra = graObj.AddComponent<Gra>();
        gra.audio = audio[0];
        gra.audio2 = audio[1];
        gra.audio3 = audio[2];
        gra.audio4 = audio[3];
        gra.prefab = stopa;
        gra.txt = txt;
        // All three bucket states start at 1.
        gra.stanWiadra = gra.stanWiadra2 = gra.stanWiadra3 = 1;
        graObj.AddComponent<EscapeController>();
        gra.kamera = O("kamera").AddComponent<Kamera>();
        // The camera script and Gra reference each other.
        gra.kamera.gra = gra;
        O("nitro").AddComponent<Przyspiesz>().gra = gra;
        O("kolko").AddComponent<Kolko>();
        GameObject[] palce = new[] { "palec_lewy", "palec_srodek", "palec_prawy" }.Select(n => O(n)).ToArray();
        // The fingers start inactive and are listed left, middle, right, which matches FingerTap.
        // The tutorial controller shows one per lane and hides them all on the next tap.
        foreach (GameObject palec in palce)
            palec.SetActive(false);
        O("tutorial", "TutorialExtended").AddComponent<TutorialExtendedController>().Fingers = palce;
    }

    static void SceneKoniecgry()
    {
        // The redeem code controller gets this canvas as its UICanvas and the kod_tekst text as
        // its Code.
        Canvas dialog = O("dialog").AddComponent<Canvas>();
        UnityEngine.UI.Text kodTekst = Text<UnityEngine.UI.Text>("kod_tekst");
        RedeemCodeController kod = O("kod").AddComponent<RedeemCodeController>();
        kod.UICanvas = dialog;
        kod.Code = kodTekst;
        GameObject punkty = O("punkty"), rekord = O("rekord");
        // Each of the two objects gets its GUIText before its TxtKoniec script.
        punkty.AddComponent<GUIText>();
        rekord.AddComponent<GUIText>();
        TxtKoniec txt = punkty.AddComponent<TxtKoniec>();
        TxtKoniec2 txt2 = rekord.AddComponent<TxtKoniec2>();
        UnityEngine.UI.Text wynik = Text<UnityEngine.UI.Text>("wynik"), najlepszy = Text<UnityEngine.UI.Text>("najlepszy"), brakuje = Text<UnityEngine.UI.Text>("brakuje");
        GameObject odblokowana = O("odblokowana");
        // The unlock notice starts inactive and is handed to Koniec as UnlockCharacter.
        odblokowana.SetActive(false);
        GameObject dom = O("dom");
        dom.AddComponent<NowaGRa>().stanKlawisza = 5;
        // Home uses stanKlawisza 5, as it does in Wybor; play again uses 6.
        O("znowu").AddComponent<NowaGRa>().stanKlawisza = 6;
        GameObject koniecObj = O("koniec");
        Koniec koniec = koniecObj.AddComponent<Koniec>();
        koniec.txt = txt;
        koniec.txt2 = txt2;
        koniec.txtScore = wynik;
        koniec.txtBest = najlepszy;
        koniec.txtUnlock = brakuje;
        koniec.homeButton = dom;
        koniec.UnlockCharacter = odblokowana;
        koniec.RedeemCodeObj = kod;
        koniecObj.AddComponent<EscapeController>();
        O("wyniki").AddComponent<ListaWynikow>();
        O("ocen").AddComponent<RateController>();
        GameObject app42 = O("app42");
        // App42Wrapper shares one object with TablicaWynikowController; App42Wrapper.Instance
        // finds it by type.
        app42.AddComponent<App42Wrapper>();
        app42.AddComponent<TablicaWynikowController>();
        AudioSource plusk = O("plusk").AddComponent<AudioSource>(), pusto = O("pusto").AddComponent<AudioSource>();

        GameObject lod = O("lod"), woda = O("woda");
        lod.AddComponent<ZabijPrefaba>();
        woda.AddComponent<ZabijPrefaba>();
        // The ice and water objects get ZabijPrefaba, are taken out of Player.Objects, and are
        // handed to LeciLod below.
        Player.Objects.Remove(lod);
        Player.Objects.Remove(woda);

        GameObject oblej = O("oblej");
        LeciLod leci = oblej.AddComponent<LeciLod>();
        // The Animator sits on the same object as LeciLod.
        leci.Oblej = oblej.AddComponent<Animator>();
        leci.lod_spadaj = lod;
        leci.woda = woda;
        leci.audio = plusk;
        leci.audio2 = pusto;
        // The caption has no script, only the tag doukrycia.
        O("napis", "doukrycia");
    }
}
