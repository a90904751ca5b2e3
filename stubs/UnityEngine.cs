// Stand-in for the engine parts that src/ calls; the engine itself is not rebuilt.
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {
	public class GameObject {
		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value){
			activeSelf = value;
		}
	}
	public class MonoBehaviour {
		public void SendMessage(string methodName){
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method == null){
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
			else{
				method.Invoke(this, null);
			}
		}
		/// <summary>
		/// Runs the method on a thread-pool task after the delay, unlike Unity, which calls it on
		/// the main thread.
		/// </summary>
		public void Invoke(string methodName, float time){
			Task.Delay((int)(time * 1000)).ContinueWith(delay => SendMessage(methodName));
		}
	}
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key){
			return ints.GetValueOrDefault(key);
		}
		public static void SetInt(string key, int value){
			ints[key] = value;
		}
	}
	public static class Debug {
		public static void Log(object message){
			System.Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI {
	public class Text {
		public string text;
	}
}
