// Stand-in for the Unity engine (namespace UnityEngine), which cannot run here. It holds only the
// members that the game's scripts call, and what playing Unity's part (building a scene, calling
// Awake and Start) needs. PlayerPrefs does the real work and saves to a plain text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform
	{
		public Vector3 localPosition;
	}

	public class GameObject
	{
		private static List<GameObject> listScene = new List<GameObject>();
		private List<MonoBehaviour> listComponent = new List<MonoBehaviour>();
		public string name;
		public Transform transform = new Transform();

		public GameObject( string name )
		{
			this.name = name;
			listScene.Add( this );
		}

		public static GameObject Find( string name )
		{
			return listScene.Find( go => go.name == name );
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			listComponent.Add( component );
			return component;
		}

		public T GetComponent<T>() where T : MonoBehaviour
		{
			return (T)listComponent.Find( component => component is T );
		}

		// Calls the named method, private ones and those of base classes too, on every component.
		public void SendMessage( string methodName )
		{
			foreach( MonoBehaviour component in listComponent )
			{
				for( Type type = component.GetType(); type != null; type = type.BaseType )
				{
					MethodInfo method = type.GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null );
					if( method != null )
					{
						method.Invoke( component, null );
						break;
					}
				}
			}
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : MonoBehaviour
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class AudioSource
	{
	}

	[AttributeUsage( AttributeTargets.Field )]
	public class HideInInspector : Attribute
	{
	}

	// Keeps each value as text under its key; Save writes "key=value" lines to PlayerPrefs.txt in
	// the current folder, which is read back at first use.
	public static class PlayerPrefs
	{
		private const string strFilePath = "PlayerPrefs.txt";
		private static Dictionary<string, string> dicPrefs = null;

		private static Dictionary<string, string> getPrefs()
		{
			if( dicPrefs == null )
			{
				dicPrefs = new Dictionary<string, string>();
				if( File.Exists( strFilePath ) )
				{
					foreach( string strLine in File.ReadAllLines( strFilePath ) )
					{
						int iSep = strLine.IndexOf( '=' );
						if( iSep > 0 ){ dicPrefs[strLine.Substring( 0, iSep )] = strLine.Substring( iSep + 1 ); }
					}
				}
			}
			return dicPrefs;
		}

		public static int GetInt( string key, int defaultValue )
		{
			string strValue;
			int iValue;
			return getPrefs().TryGetValue( key, out strValue ) && int.TryParse( strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue ) ? iValue : defaultValue;
		}

		public static void SetInt( string key, int value )
		{
			getPrefs()[key] = value.ToString( CultureInfo.InvariantCulture );
		}

		public static float GetFloat( string key, float defaultValue )
		{
			string strValue;
			float fValue;
			return getPrefs().TryGetValue( key, out strValue ) && float.TryParse( strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue ) ? fValue : defaultValue;
		}

		public static void SetFloat( string key, float value )
		{
			getPrefs()[key] = value.ToString( "R", CultureInfo.InvariantCulture );
		}

		public static string GetString( string key, string defaultValue = "" )
		{
			string strValue;
			return getPrefs().TryGetValue( key, out strValue ) ? strValue : defaultValue;
		}

		public static void SetString( string key, string value )
		{
			getPrefs()[key] = value;
		}

		public static void DeleteAll()
		{
			getPrefs().Clear();
		}

		public static void Save()
		{
			List<string> listLine = new List<string>();
			foreach( KeyValuePair<string, string> kvp in getPrefs() ){ listLine.Add( kvp.Key + "=" + kvp.Value ); }
			File.WriteAllLines( strFilePath, listLine );
		}
	}
}
