using System.IO;
using UnityEngine;

public class WriteFileTool : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	//创建一个文件在指定的路径下 写入文件
	private void CreateFile(string path,string name,string info)
	{
		StreamWriter sw;
		FileInfo file =new FileInfo (path+"//"+name);
		// An existing file is appended to rather than overwritten. Each call adds one line.
		if(!file.Exists)
		{
			sw = file.CreateText();
		}
		else
		{
			sw = file.AppendText();
		}
		sw.WriteLine (info);
		sw.Close();
		sw.Dispose();
	}
}
