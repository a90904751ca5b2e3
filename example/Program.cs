// Plays the scene's part: wires the store's fields to objects, sends Start, then each typed button and Update.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Each object starts hidden, so only what the store switches on prints as on.
	/// </summary>
	static GameObject[] Hidden(int count){
		GameObject[] objects = new GameObject[count];
		for(int i = 0; i < count; i++){
			objects[i] = new GameObject();
			objects[i].SetActive(false);
		}
		return objects;
	}
	/// <summary>
	/// The array sizes fix how many objects each field holds; for example, Powerstwo gets three.
	/// Coins text stays null until the store writes it.
	/// </summary>
	public static StoreCharacter Scene(){
		StoreCharacter store = new StoreCharacter();
		store.Powersone = Hidden(1);
		store.Powerstwo = Hidden(3);
		store.Powersthree = Hidden(3);
		store.Powersfour = Hidden(3);
		store.THREEfirst = Hidden(2);
		store.THREEtwo = Hidden(2);
		store.THREEthree = Hidden(2);
		store.LevelUprade = Hidden(1)[0];
		store.InsufficientGerm = Hidden(1)[0];
		store.StorePanel = Hidden(1)[0];
		store.Coins = new Text();
		return store;
	}
	public static void Main(string[] args){
		// The coin balance is stored before Start runs; a missing or non-numeric first argument
		// throws here.
		PlayerPrefs.SetInt("coins", int.Parse(args[0]));
		StoreCharacter store = Scene();
		store.SendMessage("Start");
		string line;
		while((line = Console.ReadLine()) != null){
			// An empty line presses no button and only runs Update.
			if(line != string.Empty){
				store.SendMessage(line);
			}
			store.SendMessage("Update");
			Console.WriteLine("Coins " + store.Coins.text);
			foreach(FieldInfo field in typeof(StoreCharacter).GetFields()){
				object value = field.GetValue(store);
				// A single GameObject field is wrapped as a one-element array; Text and null
				// fields give null and print nothing.
				GameObject[] objects = value as GameObject[] ?? (value is GameObject single ? new[] { single } : null);
				if(objects != null){
					Console.WriteLine(field.Name + string.Concat(objects.Select(shown => shown.activeSelf ? " on" : " off")));
				}
			}
		}
	}
}
