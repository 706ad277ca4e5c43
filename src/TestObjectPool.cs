using UnityEngine;
using StarSharp;

public class TestObjectPool : MonoBehaviour {

    public GameObject prefab;



    private GameObjectCache _pool;

    /// <summary>
    /// 最近从池中Spawn的游戏对象
    /// </summary>
    private GameObject _lastSpawnGameObject;


	// Use this for initialization
	void Start () 
    {
	    CreateSinglePool();
	}


    /// <summary>
    /// 创建单个对象池实例
    /// </summary>
    private void CreateSinglePool()
    {
        // Ten prefab instances are added up front so that Fetch has idle objects to hand out.
        _pool = new GameObjectCache("SinglePool", true);
        //Add(预建)
        for (int i = 0; i < 10;i++ )
        {
            _pool.Add((GameObject.Instantiate(prefab) as GameObject));
        }
    }

    /// <summary>
    /// 从对象池取一个对象实例
    /// </summary>
    private void SpawnFromPool()
    {
        //Fetch(取空闲池中的对象)
        _lastSpawnGameObject = _pool.Fetch();
    }
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update () 
    {
	    if(Input.GetKeyDown(KeyCode.C))
        {
            SpawnFromPool();
        }

        // Only the most recent spawn is tracked, so objects fetched earlier are never put back by
        // this key.
        if(Input.GetKeyDown(KeyCode.D))
        {
            //Release (把游戏对象放回池中)
            _pool.Add(_lastSpawnGameObject);
        }
	}
}
