// Stand-in for the Unity engine (UnityEngine): the members that the scripts, the player and the
// tests call, and in the class engine the part that Unity itself runs (the scene, prefabs, the frame
// loop, scene loading). Left out: rendering, physics, input, sound output and the editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal Object copy(){
			return (Object)MemberwiseClone ();
		}

		/// <summary>
		/// Copies the prefab's hierarchy into the scene; references that pointed inside the prefab
		/// point at the copy, the others (prefabs, sprites) stay shared.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object {
			var map = new Dictionary<Object, Object> ();
			GameObject clone = ((GameObject)(Object)original).copy (map);
			foreach (Component c in map.Values.OfType<Component> ()) {
				c.remap (map);
			}
			clone.name = original.name + "(Clone)";
			engine.roots.Add (clone);
			return (T)(Object)clone;
		}

		public static void Destroy(Object obj){
			engine.destroys.Add (obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject() : this ("New Game Object") {
		}

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<RectTransform> ();
			engine.roots.Add (this);
		}

		public bool activeSelf { get { return active; } }

		/// <summary>
		/// Active when it and all its parents are and its root is in the scene, so a prefab never is.
		/// </summary>
		public bool activeInHierarchy {
			get {
				Transform parent = transform.parent;
				return active && (parent == null ? engine.roots.Contains (this) : parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value){
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			c.added ();
			return c;
		}

		public T GetComponent<T>(){
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find(string name){
			return engine.walk (true).Find (g => g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag){
			return engine.walk (true).Where (g => g.tag == tag).ToArray ();
		}

		/// <summary>
		/// Calls the method on every component that has it, as a button's click does; the value is
		/// converted to the parameter's type.
		/// </summary>
		public void SendMessage(string methodName, object value = null){
			bool found = false;
			foreach (Component c in components.ToList ()) {
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null) {
					continue;
				}
				found = true;
				ParameterInfo[] p = m.GetParameters ();
				m.Invoke (c, p.Length == 0 ? null : new[] { Convert.ChangeType (value, p [0].ParameterType) });
			}
			if (!found) {
				throw new MissingMethodException (name, methodName);
			}
		}

		internal GameObject copy(Dictionary<Object, Object> map){
			GameObject go = (GameObject)base.copy ();
			map [this] = go;
			go.components = new List<Component> ();
			foreach (Component c in components) {
				Component k = (Component)c.copy ();
				k.started = false;
				map [c] = k;
				go.components.Add (k);
			}
			go.transform = (Transform)map [transform];
			go.transform.children = new List<Transform> ();
			foreach (Transform child in transform.children) {
				Transform t = child.gameObject.copy (map).transform;
				go.transform.children.Add (t);
			}
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T> ();
		}

		internal virtual void added(){
		}

		/// <summary>
		/// Points every field and array element that holds a copied object at its copy.
		/// </summary>
		internal void remap(Dictionary<Object, Object> map){
			for (Type t = GetType (); t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue (this);
					Object n;
					if (v is Object o && map.TryGetValue (o, out n)) {
						f.SetValue (this, n);
					} else if (v is Object[] a) {
						Object[] b = (Object[])a.Clone ();
						for (int i = 0; i < b.Length; i++) {
							if (b [i] != null && map.TryGetValue (b [i], out n)) {
								b [i] = n;
							}
						}
						f.SetValue (this, b);
					}
				}
			}
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine){
			engine.start (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent { get; internal set; }
		internal List<Transform> children = new List<Transform> ();

		public void SetParent(Transform p){
			if (parent != null) {
				parent.children.Remove (this);
			} else {
				engine.roots.Remove (gameObject);
			}
			parent = p;
			p.children.Add (this);
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c){
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain){
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY){
		}

		public void Apply(){
		}
	}

	public class Material : Object
	{
	}

	public class Font : Object
	{
		public Material material;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public enum TextAnchor { MiddleCenter }

	/// <summary>
	/// Comes with the Renderer that draws it, as in Unity.
	/// </summary>
	public class TextMesh : Component
	{
		public string text;
		public Font font;
		public TextAnchor anchor;
		public int fontSize;
		public Color color;

		internal override void added(){
			gameObject.AddComponent<Renderer> ();
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying;

		public void Play(){
			isPlaying = true;
		}

		public void Pause(){
			isPlaying = false;
		}

		public void Stop(){
			isPlaying = false;
		}
	}

	/// <summary>
	/// Kept in a file in the working directory, so that a second start sees the first's keys.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> keys;

		static Dictionary<string, int> all {
			get {
				if (keys == null) {
					keys = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();
				}
				return keys;
			}
		}

		static void save(){
			File.WriteAllLines (file, all.Select (p => p.Key + "\t" + p.Value));
		}

		public static bool HasKey(string key){
			return all.ContainsKey (key);
		}

		public static int GetInt(string key){
			int value;
			return all.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value){
			all [key] = value;
			save ();
		}

		public static void DeleteAll(){
			all.Clear ();
			save ();
		}
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1f;

		public static float time { get { return (float)now; } }

		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message){
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Loads a Sprite named after the file where Resources/path.png stands beside the program.
	/// </summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object {
			bool found = File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png"));
			return found ? new Sprite { name = Path.GetFileName (path) } as T : null;
		}
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static void OpenURL(string url){
			Console.WriteLine ("open " + url);
		}

		public static void LoadLevel(string name){
			engine.load (name);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range(int min, int max){
			return random.Next (min, max);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	/// <summary>
	/// The engine's own part, called by the player and the tests: the scene's roots, the scenes that
	/// Application.LoadLevel builds, and the frame loop.
	/// </summary>
	public static class engine
	{
		class routine
		{
			public MonoBehaviour owner;
			public IEnumerator it;
			public int frame;
			public float resumeat;
			public bool endofframe;
		}

		public static List<GameObject> roots = new List<GameObject> ();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static List<Object> destroys = new List<Object> ();
		static List<routine> routines = new List<routine> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>
		/// Keeps the object outside the scene, as a prefab: not found, not updated.
		/// </summary>
		public static GameObject prefab(GameObject go){
			roots.Remove (go);
			return go;
		}

		/// <summary>
		/// The scene's objects in hierarchy order, only those active in the hierarchy when active is set.
		/// </summary>
		public static List<GameObject> walk(bool active){
			var list = new List<GameObject> ();
			foreach (GameObject g in roots.ToList ()) {
				add (list, g, active);
			}
			return list;
		}

		static void add(List<GameObject> list, GameObject g, bool active){
			if (active && !g.activeSelf) {
				return;
			}
			list.Add (g);
			foreach (Transform child in g.transform.children) {
				add (list, child.gameObject, active);
			}
		}

		internal static void load(string name){
			roots.Clear ();
			destroys.Clear ();
			routines.Clear ();
			scenes [name] ();
		}

		static List<MonoBehaviour> behaviours(){
			return walk (true).SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
		}

		/// <summary>
		/// One frame: Awake and Start on what has not started (also what those create), Update,
		/// coroutines, the frame's Destroys, then time moves on by step times Time.timeScale.
		/// </summary>
		public static void frame(float step){
			Time.frameCount++;
			List<MonoBehaviour> list;
			while ((list = behaviours ().Where (b => !b.started).ToList ()).Count > 0) {
				foreach (MonoBehaviour b in list) {
					if (b.gameObject.activeInHierarchy) {
						b.started = true;
						call (b, "Awake");
						call (b, "Start");
					}
				}
			}
			foreach (MonoBehaviour b in behaviours ()) {
				if (b.gameObject.activeInHierarchy) {
					call (b, "Update");
				}
			}
			foreach (routine r in routines.ToList ()) {
				if (!r.owner.gameObject.activeInHierarchy) {
					routines.Remove (r);
				} else if (!r.endofframe && r.frame < Time.frameCount && Time.time >= r.resumeat) {
					advance (r);
				}
			}
			foreach (routine r in routines.ToList ()) {
				if (r.endofframe) {
					advance (r);
				}
			}
			foreach (Object o in destroys.ToList ()) {
				GameObject g = o as GameObject;
				if (g != null && g.transform.parent != null) {
					g.transform.parent.children.Remove (g.transform);
				} else if (g != null) {
					roots.Remove (g);
				}
			}
			destroys.Clear ();
			Time.now += step * Time.timeScale;
		}

		static void call(MonoBehaviour b, string name){
			Type type = b.GetType ();
			MethodInfo m;
			if (!methods.TryGetValue (type.FullName + "." + name, out m)) {
				m = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods [type.FullName + "." + name] = m;
			}
			try {
				m?.Invoke (b, null);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}

		internal static void start(MonoBehaviour owner, IEnumerator it){
			var r = new routine { owner = owner, it = it };
			routines.Add (r);
			advance (r);
		}

		/// <summary>
		/// Runs the coroutine to its next yield and notes when it resumes.
		/// </summary>
		static void advance(routine r){
			bool more = false;
			try {
				more = r.it.MoveNext ();
			} catch (Exception e) {
				Console.WriteLine (e);
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.it.Current as WaitForSeconds;
			r.frame = Time.frameCount;
			r.endofframe = r.it.Current is WaitForEndOfFrame;
			r.resumeat = Time.time + (wait == null ? 0 : wait.seconds);
		}
	}
}
