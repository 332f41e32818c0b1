/*
 * Logs the first 32-bit integer of the save file at startup, creating an empty file if none
 * exists.
 */
using UnityEngine;
using System.IO;

public class NewBehaviourScript : MonoBehaviour {

	void Awake (){
		var st = new FileStream("test-js.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
		var dataReader = new BinaryReader(st);

		int l;


		st.Seek(0, SeekOrigin.Begin);
		l=dataReader.ReadInt32();

		Debug.Log("Integer: " + l);
		st.Close();

	}
}
