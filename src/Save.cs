/*
 * Every frame while enemyScore is 1, it overwrites data.dt in the persistent data folder with the
 * best score.
 */
using UnityEngine;
using System.IO;

public class Save : MonoBehaviour
{
	void Update ()
	{
		if(MasterBall.enemyScore == 1)
		{
            StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/data.dt");
            writer.WriteLine(MasterBall.record);
            writer.Close();
		}
	}
}
