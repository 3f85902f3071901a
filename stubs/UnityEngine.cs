// Stand-in for the Unity engine: only what src/, the example and the tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
	/// <summary>
	/// Unity defers destruction to the end of the frame and also sends OnDestroy; this stub removes
	/// the object at once and sends only OnDisable.
	/// </summary>
	public static void Destroy( GameObject gameObject ) {
		foreach( Component component in gameObject.components )
			component.Send( "OnDisable" );
		GameObject.scene.Remove( gameObject );
	}
	// Nothing is unloaded.
	public static void DontDestroyOnLoad( Object obj ) {
	}
}

public class GameObject : Object {
	internal static List<GameObject> scene = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string name, tag;
	public Transform transform;
	public GameObject( string name ) {
		this.name = name;
		scene.Add( this );
		transform = AddComponent<Transform>();
	}
	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add( component );
		component.Send( "Awake" );
		if( scene.Contains( this ) )
			component.Send( "OnEnable" );
		return component;
	}
	public static GameObject FindGameObjectWithTag( string tag ) {
		return scene.Find( o => o.tag == tag );
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public T GetComponent<T>() where T : Component {
		return gameObject.components.Find( c => c is T ) as T;
	}
	// Unity's messages are private methods, called by name.
	internal object Send( string message ) {
		// Only non-public methods are found here, so a public Start or Update is never called,
		// unlike Unity.
		return GetType().GetMethod( message, BindingFlags.Instance | BindingFlags.NonPublic )?.Invoke( this, null );
	}
}

public class Transform : Component {
	public Transform parent;
	public Transform Find( string name ) {
		return GameObject.scene.Find( o => o.transform.parent == this && o.name == name )?.transform;
	}
}

public class MonoBehaviour : Component {
	bool started;
	IEnumerator coroutine;
	// The player loop.
	public static void Frame( float deltaTime ) {
		Time.deltaTime = deltaTime;
		foreach( GameObject gameObject in GameObject.scene.ToArray() )
			foreach( MonoBehaviour behaviour in gameObject.components.FindAll( c => c is MonoBehaviour ) )
				behaviour.Step();
	}
	void Step() {
		if( !started ) {
			started = true;
			coroutine = Send( "Start" ) as IEnumerator;
		}
		if( coroutine != null && !coroutine.MoveNext() )
			coroutine = null;
		Send( "Update" );
	}
}

public class Texture2D : Object { }

public class AsyncOperation { }

public class SerializeField : Attribute { }

public static class Time {
	public static float deltaTime;
}

public static class Debug {
	public static void Log( object message ) {
		Console.WriteLine( message );
	}
}

public static class Application {
	public static int loadedLevel;
	public static AsyncOperation LoadLevelAsync( int index ) {
		loadedLevel = index;
		return new AsyncOperation();
	}
}
