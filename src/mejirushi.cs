/*
 * Shows its child Cube only while its number equals atack.goal_kausu, marking the next goal to
 * reach; Start also copies the number into a shared static.
 */
using UnityEngine;

public class mejirushi : MonoBehaviour {
	public int mejirushiNo;
	//object型で変数を作る
	public static object mejirushiNoS;

	void Start (){

		mejirushiNoS = mejirushiNo;
	}

	void Update () {
		//子供のCubeを取得
		GameObject child = transform.FindChild("Cube").gameObject;

		if (mejirushiNo == atack.goal_kausu ){
		child.SetActiveRecursively(true);
		
		}
		else child.SetActiveRecursively(false);

	}
}
