using UnityEngine;
using System.Collections.Generic;
using StarSharp;
using System.IO;
using System.Text;

/// <summary>
/// 创建类，用于系列化
/// </summary>
public class XMLData
{
    public int id { get; set; }
    public string name { get; set; }
    public string desc { get; set; }
}

public class TestReadData : MonoBehaviour {

    // Use this for initialization
	void Start () 
    {
        ReadXML();
        ReadTable();
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    /// <summary>
    /// 读取XML
    /// </summary>
    private void ReadXML()
    {
        List<XMLData> xmlData = Utils.LoadXML<XMLData>("xml");
        // Expects the xml resource to give at least one entry. An empty list throws here.
        Debug.Log("读取的内容:" + xmlData[0].desc);
    }

    /// <summary>
    /// 读取table
    /// </summary>
    private void ReadTable()
    {
        //table为无后缀名格式来保存 
        byte[] bytes = Resources.Load<TextAsset>("table").bytes;
        // The table asset is loaded as raw bytes and parsed as UTF-8 comma-separated text.
        DataTable tb = CsvFileReader.ReadAll(new MemoryStream(bytes), Encoding.UTF8, Separator.Comma);
        for(int i = 0;i < tb.rows.Count;i++)
        {
            // The column restarts at 0 for each line: key, then two values.
            // Missing cells give the empty default.
            int column = 0;
            string key = tb.GetString(i, column++, string.Empty);
            string val1 = tb.GetString(i, column++, string.Empty);
            string val2 = tb.GetString(i, column++, string.Empty);

            Debug.Log("key:" + key + ",val1:" + val1 + ",val2:" + val2);
        }
    }
}
