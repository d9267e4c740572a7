/*
 * On Awake, reads the first line of data.dt under persistentDataPath and parses it as a float. The
 * value is truncated to an int and stored in MasterBall.record, so "12.7" gives 12.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class Load : MonoBehaviour
{
	public int r;
	
	public virtual void Awake()
	{
		StreamReader reader = new System.IO.StreamReader(Boo.Lang.Runtime.RuntimeServices.op_Addition(Application.persistentDataPath, "/data.dt"));
		r = (int)Convert.ToSingle(reader.ReadLine());
		reader.Close();
		MasterBall.@record = r;
	}
	
	public virtual void Update()
	{
	}
}
