// The scenes that Unity would load from its scene files, built in code: the objects, names, tags and
// fields that the scripts look up or bind, and the prefabs they instantiate. Art is blank placeholders.
using System.Linq;
using System.Reflection;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class scenes {

	public static void register(){
		engine.scenes ["main"] = main;
		engine.scenes ["Benchmark03"] = benchmark;
	}

	/// <summary>
	/// Each new GameObject starts as a scene root, and SetParent moves it from the roots into the
	/// parent's children. Passing false keeps it, and everything under it, out of walk(true), so it
	/// gets no Awake, Start or Update and the player cannot tap it until a script activates it.
	/// </summary>
	static GameObject obj(string name, GameObject parent, bool active = true){
		GameObject go = new GameObject (name);
		go.transform.SetParent (parent.transform);
		go.SetActive (active);
		return go;
	}

	static GameObject prefab(string name){
		// The constructor adds the object to the roots and engine.prefab takes it out again.
		// Children built under it are therefore never active in the hierarchy, until Instantiate
		// copies the whole tree into the scene.
		return engine.prefab (new GameObject (name));
	}

	/// <summary>
	/// A TMP text, with a Localize where a term is given ("" where its script sets the term).
	/// </summary>
	static TextMeshProUGUI text(string name, GameObject parent, string term = null){
		GameObject go = obj (name, parent);
		if (term != null) {
			// A non-null term makes Localize.Start translate it into the text component added on
			// the next line. Start runs in a later frame, so the order of the two AddComponent
			// calls does not matter.
			go.AddComponent<Localize> ().Term = term;
		}
		return go.AddComponent<TextMeshProUGUI> ();
	}

	static Image image(string name, GameObject parent, Sprite sprite = null){
		Image img = obj (name, parent).AddComponent<Image> ();
		img.sprite = sprite;
		return img;
	}

	static Sprite sprite(string name){
		// Sprites carry only a name, which the player prints in angle brackets.
		return new Sprite { name = name };
	}

	/// <summary>
	/// Sets a private [SerializeField] field, as Unity's serializer does.
	/// </summary>
	static void serialize(object component, string field, object value){
		// GetField without FlattenHierarchy returns only fields declared on the component's own
		// runtime type, not private fields of its base classes.
		component.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (component, value);
	}

	/// <summary>
	/// A video view: managevideo on a RectTransform with its media player.
	/// </summary>
	static GameObject video(string name, GameObject parent, GameObject session){
		GameObject go = obj (name, parent);
		managevideo v = go.AddComponent<managevideo> ();
		v.objme = go;
		// The tips copy gets a null session here; manageshowtipsvideo.goshow receives its session
		// later.
		v.objsession = session;
		serialize (v, "_mediaPlayer", obj ("mediaplayer", go).AddComponent<UniversalMediaPlayer> ());
		return go;
	}

	static void main(){
		GameObject welcome = prefab ("welcome");
		welcome.AddComponent<manageveryfirst> ().objme = welcome;

		GameObject form = prefab ("form");
		manageform f = form.AddComponent<manageform> ();
		f.objme = form;
		text ("txtsexslected", form, "Male");
		f.objsexnonslsctd = obj ("objsexnonslsctd", form, false);
		text ("txtsexnonselected", f.objsexnonslsctd, "Female");

		GameObject line = prefab ("linecalendar");
		// Clones keep the tag, because copy starts from MemberwiseClone. FindGameObjectsWithTag
		// then finds every instantiated line.
		line.tag = "linecalendar";
		managelinecalendar l = line.AddComponent<managelinecalendar> ();
		// Instantiate's remap matches these arrays as Object[] and gives each clone its own array
		// that points at its own cells. The sprites are not part of the prefab, so they stay
		// shared.
		l.txt = new TextMeshProUGUI[7];
		l.img = new Image[7];
		for (int i = 0; i < 7; i++) {
			l.txt [i] = text ("day" + i, line);
			l.img [i] = l.txt [i].gameObject.AddComponent<Image> ();
		}
		l.spryellow = sprite ("spryellow");
		l.sprblue = sprite ("sprblue");
		l.sprgreen = sprite ("sprgreen");

		GameObject reminder = prefab ("reminder");
		managereminder r = reminder.AddComponent<managereminder> ();
		r.objme = reminder;
		r.txtdate = text ("txtdate", reminder);
		r.fieldhour = obj ("fieldhour", reminder).AddComponent<InputField> ();
		r.fieldmin = obj ("fieldmin", reminder).AddComponent<InputField> ();

		GameObject entry = prefab ("entry");
		entry.tag = "linelistpos";
		manageentrylistposition e = entry.AddComponent<manageentrylistposition> ();
		e.title = text ("title", entry);
		e.time = text ("time", entry);
		e.img = image ("img", entry);

		GameObject more = prefab ("more");
		more.AddComponent<manageother> ().objme = more;

		GameObject over = prefab ("over");
		manageover o = over.AddComponent<manageover> ();
		// The six sprites are named over0 to over5.
		o.spr = Enumerable.Range (0, 6).Select (i => sprite ("over" + i)).ToArray ();
		o.img = image ("img", over);
		o.duration = text ("duration", over);
		o.diffi = text ("diffi", over);

		GameObject tips = prefab ("tips");
		manageshowtipsvideo t = tips.AddComponent<manageshowtipsvideo> ();
		t.objme = tips;
		t.objvideo = video ("objvideo", tips, null);

		GameObject session = prefab ("session");
		managersession s = session.AddComponent<managersession> ();
		// This source sits on the session object itself. The double bip sits on a child, so
		// GetComponent on the session finds this one.
		session.AddComponent<AudioSource> ();
		s.objme = session;
		s.prefabover = over;
		s.prefabtips = tips;
		s.txttitle = text ("txttitle", session);
		s.txttimer = text ("txttimer", session);
		s.txttimeleft = text ("txttimeleft", session);
		s.txtnextpos = text ("txtnextpos", session);
		s.imgpos = image ("imgpos", session);
		s.btninfo = obj ("btninfo", session).AddComponent<Button> ();
		s.soundon = sprite ("soundon");
		s.soundoff = sprite ("soundoff");
		s.imgsound = image ("imgsound", session, s.soundon);
		s.sounddoublebip = obj ("doublebip", session).AddComponent<AudioSource> ();
		s.objvideonow = video ("objvideonow", session, session);
		s.objpause = obj ("objpause", session, false);
		s.txtpausetime = text ("txtpausetime", s.objpause);
		s.objtransi = obj ("objtransi", session, false);
		// managetransi sits on an inactive object, so its Awake and Start wait for the first frame
		// in which objtransi is active.
		managetransi tr = s.objtransi.AddComponent<managetransi> ();
		tr.objmanager = session;
		tr.txttime = text ("txttime", s.objtransi);
		tr.background = image ("background", s.objtransi);
		tr.btnskip = obj ("btnskip", s.objtransi);
		tr.colstart = new Color (0.2f, 0.6f, 1f);
		tr.soundbip = obj ("bip", s.objtransi).AddComponent<AudioSource> ();
		s.objbreak = obj ("objbreak", session, false);
		managebreak b = s.objbreak.AddComponent<managebreak> ();
		b.objme = s.objbreak;
		b.objmanager = session;
		b.txt = text ("txtbreak", s.objbreak);

		GameObject menu = prefab ("menu");
		managemenu m = menu.AddComponent<managemenu> ();
		m.objme = menu;
		m.prefabmore = more;
		m.coltabsltcd = new Color (1f, 0.4f, 0f);
		m.coltabnonscltd = new Color (0.5f, 0.5f, 0.5f);
		// Both arrays share one index order: 0 is the calendar tab, 1 programs, 2 pro. The tab
		// scripts below are attached to the matching objtab entry.
		m.txttabs = new[] { text ("txtcalendar", menu), text ("txtprograms", menu), text ("txtpro", menu) };
		m.objtab = new[] { obj ("objhistory", menu), obj ("objprograms", menu), obj ("objpro", menu) };

		managecalendar c = m.objtab [0].AddComponent<managecalendar> ();
		c.monthbefore = text ("monthbefore", m.objtab [0], "");
		c.monthprogress = text ("monthprogress", m.objtab [0], "");
		c.monthafter = text ("monthafter", m.objtab [0], "");
		c.parentcalendar = obj ("parentcalendar", m.objtab [0]);
		c.prefablinecalendar = line;
		c.prefabreminder = reminder;

		manageobjprogram p = m.objtab [1].AddComponent<manageobjprogram> ();
		p.objwomen = obj ("objwomen", m.objtab [1], false);
		p.objmen = obj ("objmen", m.objtab [1], false);
		// Programs 0 to 2 go under objwomen and 3 to 5 under objmen. Both parents start inactive,
		// so no program shows until a script activates one.
		for (int i = 0; i < 6; i++) {
			obj ("program" + i, i < 3 ? p.objwomen : p.objmen);
		}

		m.objimagepronovide = image ("objimagepronovide", m.objtab [2], sprite ("imagepronovide")).gameObject;
		m.objimagepronovide.SetActive (false);
		GameObject idpro = obj ("objidpro", m.objtab [2]);
		idpro.AddComponent<removeidpro> ().objme = idpro;
		// The media player's Prepare only records a frame when Path is set. IsReady turns true on
		// the frame after that.
		UniversalMediaPlayer promo = obj ("mediaplayer", m.objtab [2]).AddComponent<UniversalMediaPlayer> ();
		promo.Path = "provideo";
		serialize (m, "_mediaPlayer", promo);

		// player.tap searches only active objects, so "objshowprogram ..." lines work only after a
		// script activates this panel.
		m.objshowprogram = obj ("objshowprogram", menu, false);
		manageshowprogram sp = m.objshowprogram.AddComponent<manageshowprogram> ();
		sp.objmenu = menu;
		sp.prefabsession = session;
		sp.prefablist = entry;
		sp.imgbanner = image ("imgbanner", m.objshowprogram);
		sp.titlesession = text ("titlesession", m.objshowprogram);
		sp.minutes = text ("minutes", m.objshowprogram);
		sp.tmpdiff = text ("tmpdiff", m.objshowprogram);
		sp.objderouldiff = obj ("objderouldiff", m.objshowprogram, false);
		for (int i = 0; i < 3; i++) {
			// These create the terms Difficulty0 to Difficulty2.
			text ("diff" + i, sp.objderouldiff, "Difficulty" + i);
		}
		sp.objparent = obj ("listpositions", m.objshowprogram);
		sp.vertscrollbar = obj ("scrollbar", m.objshowprogram).AddComponent<Scrollbar> ();

		// Unlike the prefabs, menumanager and the three objects below stay scene roots. They get
		// Awake and Start in the first frame and hold the prefab references from which the screens
		// are instantiated.
		menumanager mm = new GameObject ("menumanager").AddComponent<menumanager> ();
		mm.prefabveryfirst = welcome;
		mm.prefabform = form;
		mm.prefabmenu = menu;
		new GameObject ("content").AddComponent<content> ();
		new GameObject ("notif").AddComponent<notif> ();
		new GameObject ("lgmanager").AddComponent<lgmanager> ();
	}

	static void benchmark(){
		// A single root object. Its fields are set in code, and the font carries its own named
		// Material.
		TMPro.Examples.Benchmark03 b = new GameObject ("Benchmark03").AddComponent<TMPro.Examples.Benchmark03> ();
		b.NumberOfNPC = 12;
		b.SpawnType = 0;
		b.TheFont = new Font { name = "font", material = new Material { name = "font material" } };
	}
}
